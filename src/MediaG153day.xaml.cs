/*
 * Hosts a video page: app bar buttons play, pause and stop the embedded media element, and a menu
 * item hands a fixed remote MP4 to the phone's own player instead. The page has one loading
 * indicator, which is hidden once the media opens or fails. On failure a text block is also shown.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System.Windows.Controls;

namespace Space_Weather_Alerts
{
    public partial class MediaG153day : PhoneApplicationPage
    {
        public MediaPlayerLauncher mediaPlayerLauncher { get; set; }

        public MediaG153day()
        {
            InitializeComponent();
            // Created once here and reused by every menu click, so repeated clicks reuse the same
            // launcher rather than building new ones.
            mediaPlayerLauncher = new MediaPlayerLauncher();
        }

        private void appbar_button4_Click(object sender, EventArgs e)
        {
            mediaElement2.Play();
        }

        private void appbar_button5_Click(object sender, EventArgs e)
        {
            mediaElement2.Pause();
        }

        private void appbar_button6_Click(object sender, EventArgs e)
        {
            mediaElement2.Stop();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Media is set before Show on each click, so the phone player always receives this
            // absolute address whatever the embedded element is doing.
            mediaPlayerLauncher.Media = new Uri("http://satdat.ngdc.noaa.gov/sxi/archive/browse/special/sxi_g15_cs_latest_03days.mp4", UriKind.Absolute);
            mediaPlayerLauncher.Show();
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void mediaElement2_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // Opened and failed both end the wait state, so the bar is collapsed in each; only
            // failure reveals textBlock2.
            progressbar2.Visibility = System.Windows.Visibility.Collapsed;
            textBlock2.Visibility = System.Windows.Visibility.Visible;
        }

        private void mediaElement2_MediaOpened(object sender, RoutedEventArgs e)
        {
            progressbar2.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
