/*
 * Plays one remote video two ways: an on-page media element driven by three app bar buttons, and
 * the system media player opened from a menu item. The element's opened and failed events end the
 * loading indicator, and a failure also reveals a message.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;


namespace Space_Weather_Alerts
{
    public partial class MediaG1514day : PhoneApplicationPage
    {

        public MediaPlayerLauncher mediaPlayerLauncher { get; set; }

        public MediaG1514day()
        {
            InitializeComponent();

            // Created once per page, so each menu click only has to replace its media URI before
            // showing it.
            mediaPlayerLauncher = new MediaPlayerLauncher();

        }

        private void appbar_button1_Click(object sender, EventArgs e)
        {
            mediaElement1.Play();

        }

        private void appbar_button2_Click(object sender, EventArgs e)
        {
            mediaElement1.Pause();
        }

        private void appbar_button3_Click(object sender, EventArgs e)
        {
            mediaElement1.Stop();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // play on system's MediaPlayer
            mediaPlayerLauncher.Media = new Uri("http://satdat.ngdc.noaa.gov/sxi/archive/browse/special/sxi_g15_cs_latest_14days.mp4", UriKind.Absolute);
          
            // Show hands playback to the phone's own player, which runs apart from mediaElement1
            // and its play, pause and stop state.
            mediaPlayerLauncher.Show(); 
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void mediaElement1_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // Success and failure both collapse the bar so it cannot spin forever, but only
            // failure reveals textBlock1.
            this.progressbar1.Visibility = Visibility.Collapsed;
            this.textBlock1.Visibility = Visibility.Visible;
        }

        private void mediaElement1_MediaOpened(object sender, RoutedEventArgs e)
        {
            this.progressbar1.Visibility = Visibility.Collapsed;
        }

    }
}
