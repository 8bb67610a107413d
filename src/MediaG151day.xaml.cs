/*
 * Plays the page's media element through three app bar buttons, and offers a menu item that hands
 * a remote one-day movie to the system media player instead. The loading progress bar is hidden
 * once the media either opens or fails, and only on failure is the text block shown.
 */
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Space_Weather_Alerts
{
    public partial class MediaG151day
    {
        public MediaG151day()
        {
            InitializeComponent();
 
            // Initialize the MediaPlayerLauncher object.
            mediaPlayerLauncher = new MediaPlayerLauncher();
        }
        
        private void appbar_button1_Click(object sender, EventArgs e)
        {
            // Start playing media.
            mediaElement1.Play();
        }

        private void appbar_button2_Click(object sender, EventArgs e)
        {
            // Pause playing media.
            mediaElement1.Pause();
        }

        private void appbar_button3_Click(object sender, EventArgs e)
        {
            // Stop playing media.
            mediaElement1.Stop();
        }

        public MediaPlayerLauncher mediaPlayerLauncher { get; set; }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Show passes playback to the phone's own player, which streams this absolute URI
            // apart from mediaElement1, so the app bar buttons have no effect on it.
            mediaPlayerLauncher.Media = new Uri("http://satdat.ngdc.noaa.gov/sxi/archive/browse/special/sxi_g15_cs_latest_01day.mp4", UriKind.Absolute);
            mediaPlayerLauncher.Show();
        }
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void mediaElement1_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // Both outcomes hide the spinner, but only a failure reveals textBlock1.
            progressbar1.Visibility = Visibility.Collapsed;
            textBlock1.Visibility = Visibility.Visible;
        }

        private void mediaElement1_MediaOpened(object sender, RoutedEventArgs e)
        {
            progressbar1.Visibility = Visibility.Collapsed;
        }
    }
}
