/*
 * Loads sixteen solar images from fixed web addresses into their own Image controls when the page
 * is built, and tracks each load with a numbered spinner and note. The constructor only sets each
 * control's source to a new BitmapImage and returns; the downloads finish later and report back
 * through a pair of handlers per image, ImageOpened on success and ImageFailed on failure. Those
 * handlers are not subscribed anywhere in this code, so they run only if the page markup wires
 * them to the matching controls. Each handler touches just its own spinner and note, so images can
 * finish in any order and one failure leaves the rest alone.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;

namespace Space_Weather_Alerts
{
    public partial class PivotSolarImages : PhoneApplicationPage
    {
        /// <summary>
        /// Returns before any image has arrived, so each spinner stays as the markup left it until
        /// its own handler runs.
        /// </summary>
        public PivotSolarImages()
        {
            // This must come first: the named Image, spinner and note fields are filled in by
            // InitializeComponent, and the assignments below need them.
            InitializeComponent();
            // Every address uses the same host and folder and changes only the file name, which
            // matches the name of the control it feeds; moving the images elsewhere means editing
            // all sixteen lines.
            latest_goes15.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_goes15.png", UriKind.Absolute));
            mdi_sunspots.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/mdi_sunspots.png", UriKind.Absolute));
            latest_mk4.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_mk4.png", UriKind.Absolute));
            euvi_195_heliographic.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/euvi_195_heliographic.png", UriKind.Absolute));
            behind_euvi_195_latest.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/behind_euvi_195_latest.png", UriKind.Absolute));
            ahead_euvi_195_latest.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/ahead_euvi_195_latest.png", UriKind.Absolute));
            latest_aia_171.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_aia_171.png", UriKind.Absolute));
            latest_aia_193.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_aia_193.png", UriKind.Absolute));
            latest_aia_211.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_aia_211.png", UriKind.Absolute));
            latest_aia_304.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_aia_304.png", UriKind.Absolute));
            latest_hmi_igram.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_hmi_igram.png", UriKind.Absolute));
            latest_K_line.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_K_line.png", UriKind.Absolute));
            latest_hmi_mgram.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_hmi_mgram.png", UriKind.Absolute));
            soho_c2.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/soho_c2.png", UriKind.Absolute));
            latest_xrt.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/latest_xrt.png", UriKind.Absolute));
            // Last of the sixteen; it pairs with progressBar16 and textBlock16, the highest
            // numbers in use.
            vsm_current_e1083_mr.Source = new BitmapImage(new Uri("http://www.solarmirror.example/images/stories/swpc/vsm_current_e1083_mr.png", UriKind.Absolute));
        }

        /// <summary>
        /// Failure hides the spinner and reveals the note; this code never changes the note's text,
        /// so it reads the same whatever the cause.
        /// </summary>
        private void latest_goes15_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock1.Visibility = Visibility.Visible;
            progressBar1.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Success only hides the spinner; the note keeps whatever visibility the markup gave it,
        /// since the failure handlers are the only code here that set it to Visible.
        /// </summary>
        private void latest_goes15_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar1.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// latest_mk4 uses the number-2 controls and mdi_sunspots the number-3 ones, although the
        /// constructor assigns mdi_sunspots first; the numbers follow these handlers, so check them
        /// before renumbering any control.
        /// </summary>
        private void latest_mk4_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock2.Visibility = Visibility.Visible;
            progressBar2.Visibility = Visibility.Collapsed;
        }

        private void latest_mk4_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar2.Visibility = Visibility.Collapsed;
        }

        private void mdi_sunspots_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock3.Visibility = Visibility.Visible;
            progressBar3.Visibility = Visibility.Collapsed;
        }

        private void mdi_sunspots_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar3.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// From euvi_195_heliographic on, the numbers 4 to 16 run in the same order as the
        /// constructor's assignments, one spinner and one note per image.
        /// </summary>
        private void euvi_195_heliographic_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock4.Visibility = Visibility.Visible;
            progressBar4.Visibility = Visibility.Collapsed;
        }

        private void euvi_195_heliographic_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar4.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// behind_euvi_195_latest and ahead_euvi_195_latest are separate images with separate
        /// controls, numbers 5 and 6, so one can fail while the other shows.
        /// </summary>
        private void behind_euvi_195_latest_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock5.Visibility = Visibility.Visible;
            progressBar5.Visibility = Visibility.Collapsed;
        }

        private void behind_euvi_195_latest_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar5.Visibility = Visibility.Collapsed;
        }

        private void ahead_euvi_195_latest_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock6.Visibility = Visibility.Visible;
            progressBar6.Visibility = Visibility.Collapsed;
        }

        private void ahead_euvi_195_latest_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar6.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The four latest_aia images take numbers 7 to 10 in the order 171, 193, 211, 304.
        /// </summary>
        private void latest_aia_171_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock7.Visibility = Visibility.Visible;
            progressBar7.Visibility = Visibility.Collapsed;
        }

        private void latest_aia_171_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar7.Visibility = Visibility.Collapsed;
        }

        private void latest_aia_193_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock8.Visibility = Visibility.Visible;
            progressBar8.Visibility = Visibility.Collapsed;
        }

        private void latest_aia_193_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar8.Visibility = Visibility.Collapsed;
        }

        private void latest_aia_211_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock9.Visibility = Visibility.Visible;
            progressBar9.Visibility = Visibility.Collapsed;
        }

        private void latest_aia_211_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar9.Visibility = Visibility.Collapsed;
        }

        private void latest_aia_304_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock10.Visibility = Visibility.Visible;
            progressBar10.Visibility = Visibility.Collapsed;
        }

        private void latest_aia_304_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar10.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// latest_hmi_igram and latest_hmi_mgram are not neighbours: latest_K_line sits between
        /// them as number 12, so the igram is 11 and the mgram 13.
        /// </summary>
        private void latest_hmi_igram_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock11.Visibility = Visibility.Visible;
            progressBar11.Visibility = Visibility.Collapsed;
        }

        private void latest_hmi_igram_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar11.Visibility = Visibility.Collapsed;
        }

        private void latest_K_line_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock12.Visibility = Visibility.Visible;
            progressBar12.Visibility = Visibility.Collapsed;
        }

        private void latest_K_line_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar12.Visibility = Visibility.Collapsed;
        }

        private void latest_hmi_mgram_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock13.Visibility = Visibility.Visible;
            progressBar13.Visibility = Visibility.Collapsed;
        }

        private void latest_hmi_mgram_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar13.Visibility = Visibility.Collapsed;
        }

        private void soho_c2_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock14.Visibility = Visibility.Visible;
            progressBar14.Visibility = Visibility.Collapsed;
        }

        private void soho_c2_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar14.Visibility = Visibility.Collapsed;
        }

        private void latest_xrt_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock15.Visibility = Visibility.Visible;
            // Collapsing the spinner here as well as in ImageOpened means it disappears whichever
            // way the load ends.
            progressBar15.Visibility = Visibility.Collapsed;
        }

        private void latest_xrt_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar15.Visibility = Visibility.Collapsed;
        }

        private void vsm_current_e1083_mr_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // Once shown, the note is not hidden again by this code for the life of the page
            // instance.
            textBlock16.Visibility = Visibility.Visible;
            progressBar16.Visibility = Visibility.Collapsed;
        }

        private void vsm_current_e1083_mr_ImageOpened(object sender, RoutedEventArgs e)
        {
            // Hides the last spinner; nothing here counts finished loads, so the page has no
            // single all-loaded state.
            progressBar16.Visibility = Visibility.Collapsed;
        }

    }
}
