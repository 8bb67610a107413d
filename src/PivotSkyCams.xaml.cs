/*
 * Loads nine remote PNG images into the page's Image controls when the page is built, and reports
 * each load's outcome. Each image is paired by position with a numbered progress bar and text
 * block, from current as 1 through wcam1_latest as 9. When an image loads, its ImageOpened handler
 * hides that progress bar. When it fails, its ImageFailed handler hides the bar and shows the text
 * block.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;

namespace Space_Weather_Alerts
{
    public partial class PivotSkyCams : PhoneApplicationPage
    {
        public PivotSkyCams()
        {
            // InitializeComponent must run first because it creates the named Image, ProgressBar
            // and TextBlock fields; before it they are null and the assignments below would throw.
            InitializeComponent();
          

            // The image is fetched asynchronously and the constructor does not wait; the outcome
            // arrives later through this image's ImageOpened or ImageFailed handler.
            current.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/current.png", UriKind.Absolute));

            // Every later line repeats the pattern with a different file name; a new image needs
            // its own numbered progress bar, text block and handler pair.
            PHOTO_juneau_northeast.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/PHOTO_juneau_northeast.png", UriKind.Absolute));

            ib.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/ib.png", UriKind.Absolute));

            potterwsmega.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/potterwsmega.png", UriKind.Absolute));

            mcgrath3.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/mcgrath3.png", UriKind.Absolute));

            mcgrath1.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/mcgrath1.png", UriKind.Absolute));

            netcam.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/netcam.png", UriKind.Absolute));

            video.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/video.png", UriKind.Absolute));

            wcam1_latest.Source = new BitmapImage(new Uri("http://www.skycams.example/images/stories/swpc/wcam1_latest.png", UriKind.Absolute));

        }

        /// <summary>
        /// The exception details in e are ignored; the user only sees the text block.
        /// </summary>
        private void current_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            //tell the user something went wrong loading the image
            this.textBlock1.Visibility = Visibility.Visible;
            this.progressBar1.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// textBlock1 is left unchanged here, so it only changes visibility on the failure path.
        /// </summary>
        private void current_ImageOpened(object sender, RoutedEventArgs e)
        {
            //Remove the loading message from screen once image has fully loaded
            this.progressBar1.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 2 uses textBlock2 and progressBar2; a mismatched number would update another
        /// image's indicators.
        /// </summary>
        private void PHOTO_juneau_northeast_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock2.Visibility = Visibility.Visible;
            this.progressBar2.Visibility = Visibility.Collapsed;
        }

        private void PHOTO_juneau_northeast_ImageOpened(object sender, RoutedEventArgs e)
        {
            // Loaded image 2: only its progress bar is hidden.
            this.progressBar2.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Failure for image 3: same two steps as every other ImageFailed handler.
        /// </summary>
        private void ib_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock3.Visibility = Visibility.Visible;
            this.progressBar3.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 3 loaded, so the loading indicator goes away.
        /// </summary>
        private void ib_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar3.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 4 failure pairs with textBlock4 and progressBar4.
        /// </summary>
        private void potterwsmega_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock4.Visibility = Visibility.Visible;
            this.progressBar4.Visibility = Visibility.Collapsed;
        }

        private void potterwsmega_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar4.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 5 failure path.
        /// </summary>
        private void mcgrath3_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock5.Visibility = Visibility.Visible;
            this.progressBar5.Visibility = Visibility.Collapsed;
        }

        private void mcgrath3_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar5.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 6 failure path.
        /// </summary>
        private void mcgrath1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock6.Visibility = Visibility.Visible;
            this.progressBar6.Visibility = Visibility.Collapsed;
        }

        private void mcgrath1_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar6.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 7 failure path.
        /// </summary>
        private void netcam_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock7.Visibility = Visibility.Visible;
            this.progressBar7.Visibility = Visibility.Collapsed;
        }

        private void netcam_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar7.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 8 failure path; despite its name, video is loaded as a PNG like the rest.
        /// </summary>
        private void video_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock8.Visibility = Visibility.Visible;
            this.progressBar8.Visibility = Visibility.Collapsed;
        }

        private void video_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar8.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Image 9, the last pair, uses textBlock9 and progressBar9.
        /// </summary>
        private void wcam1_latest_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock9.Visibility = Visibility.Visible;
            this.progressBar9.Visibility = Visibility.Collapsed;
        }

        private void wcam1_latest_ImageOpened(object sender, RoutedEventArgs e)
        {
            // Hiding an already collapsed bar has no effect, so this is harmless if it runs more
            // than once.
            this.progressBar9.Visibility = Visibility.Collapsed;
        }

    }
}
