/*
 * Shows three remote images, each with its own loading bar and failure text. The constructor
 * starts all three downloads, and each image's opened or failed handler updates only its own pair
 * of controls. Pairing is neostorm with 1, Inner with 2 and Inner2 with 3.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Media.Imaging;

namespace Space_Weather_Alerts
{
    public partial class PivotNEOs : PhoneApplicationPage
    {
        public PivotNEOs()
        {
            InitializeComponent();
            // Each assignment starts a separate asynchronous fetch, so the three images can
            // complete or fail in any order.
            neostorm.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/neostorm.png"));
            Inner.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/Inner.png"));
            Inner2.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/Inner2.png"));
        }

        /// <summary>
        /// On failure the bar is collapsed and textBlock1 is shown for this image only.
        /// </summary>
        private void neostorm_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock1.Visibility = System.Windows.Visibility.Visible;
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// On success only the bar goes, and the text block stays as the markup set it.
        /// </summary>
        private void neostorm_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Inner_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock2.Visibility = System.Windows.Visibility.Visible;
            progressBar2.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Inner_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar2.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Inner2 uses the number-3 controls, not number 2, which belong to Inner.
        /// </summary>
        private void Inner2_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock3.Visibility = System.Windows.Visibility.Visible;
            progressBar3.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Last success handler; nothing tracks whether all three images have loaded.
        /// </summary>
        private void Inner2_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar3.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
}
