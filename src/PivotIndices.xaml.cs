/*
 * Shows four remote index charts, each with its own loading bar and failure text. The constructor
 * starts every image download at once. Each image then raises either ImageOpened or ImageFailed
 * independently, and the matching handler updates only that image's pair of controls. Controls
 * pair by number: kpi_img with 1, ki_img with 2, ai_img with 3 and bki_img with 4.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Media.Imaging;

namespace Space_Weather_Alerts
{
    public partial class PivotIndices : PhoneApplicationPage
    {
        public PivotIndices()
        {
            InitializeComponent();
            // Assigning a BitmapImage built from an absolute URI starts an asynchronous download.
            // Its outcome comes back later through that image's ImageOpened or ImageFailed handler
            // below.
            kpi_img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/Kp.png"));
            ki_img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/k-index.png"));
            ai_img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/a-index.png"));
            bki_img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/boulder_k_3d.png"));
        }

        /// <summary>
        /// The failure handler both ends the wait and reveals the message, so a failed chart shows
        /// text in place of a spinner.
        /// </summary>
        private void kpi_img_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock1.Visibility = System.Windows.Visibility.Visible;
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// On success only the bar is collapsed, and textBlock1 keeps whatever visibility the page
        /// markup gave it.
        /// </summary>
        private void kpi_img_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Same failure pattern for the second chart, touching only the number-2 controls.
        /// </summary>
        private void ki_img_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock2.Visibility = System.Windows.Visibility.Visible;
            progressBar2.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ki_img_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar2.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ai_img_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock3.Visibility = System.Windows.Visibility.Visible;
            progressBar3.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ai_img_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar3.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Same failure pattern for the fourth chart, touching only the number-4 controls.
        /// </summary>
        private void bki_img_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock4.Visibility = System.Windows.Visibility.Visible;
            progressBar4.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void bki_img_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            // The last success handler; each chart finishes on its own, so there is no point at
            // which all four are known to be done.
            progressBar4.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
