/*
 * Shows six remote images on one page, each paired by number with its own progress bar and text
 * block: pmapN with 1, pmapS with 2, aurvis with 3, je_north_latest_oval with 4,
 * je_south_latest_oval with 5 and globe with 6. The constructor starts all six downloads at once.
 * Each image's opened handler collapses its bar, and its failed handler also makes its text block
 * visible. The images load independently, so one failure leaves the other five untouched.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;


namespace Space_Weather_Alerts
{
    public partial class PivotAuroraOvals : PhoneApplicationPage
    {
        public PivotAuroraOvals()
        {
            InitializeComponent();

            // Sources are set after InitializeComponent because the named image controls exist
            // only once that call has run. Each BitmapImage with an absolute URI fetches over the
            // network on its own, so the constructor returns before any picture arrives.
            pmapN.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/pmapN.png", UriKind.Absolute));
            pmapS.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/pmapS.png", UriKind.Absolute));
            aurvis.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/aurvis.png", UriKind.Absolute));
            je_north_latest_oval.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/je_north_latest_oval.png", UriKind.Absolute));
            je_south_latest_oval.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/je_south_latest_oval.png", UriKind.Absolute));
            globe.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/globe.png", UriKind.Absolute));
        }

        /// <summary>
        /// A failed image swaps its spinner for its message, and textBlock1 belongs to pmapN only.
        /// </summary>
        private void pmapN_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock1.Visibility = Visibility.Visible;
            this.progressBar1.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Success hides only the bar and leaves the text block as it was.
        /// </summary>
        private void pmapN_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar1.Visibility = Visibility.Collapsed;
        }

        private void pmapS_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock2.Visibility = Visibility.Visible;
            this.progressBar2.Visibility = Visibility.Collapsed;
        }

        private void pmapS_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar2.Visibility = Visibility.Collapsed;
        }

        private void aurvis_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock3.Visibility = Visibility.Visible;
            this.progressBar3.Visibility = Visibility.Collapsed;
        }

        private void aurvis_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar3.Visibility = Visibility.Collapsed;
        }

        private void je_north_latest_oval_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock4.Visibility = Visibility.Visible;
            this.progressBar4.Visibility = Visibility.Collapsed;
        }

        private void je_north_latest_oval_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar4.Visibility = Visibility.Collapsed;
        }

        private void je_south_latest_oval_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock5.Visibility = Visibility.Visible;
            this.progressBar5.Visibility = Visibility.Collapsed;
        }

        private void je_south_latest_oval_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar5.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The last pair follows the same pattern, so a new image needs its own bar, its own text
        /// block and both handlers to match.
        /// </summary>
        private void globe_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock6.Visibility = Visibility.Visible;
            this.progressBar6.Visibility = Visibility.Collapsed;
        }

        private void globe_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar6.Visibility = Visibility.Collapsed;
        }

    }
}
