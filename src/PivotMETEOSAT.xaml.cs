/*
 * Loads two remote images, GMIR and GMVS, each paired with the progress bar and text block of
 * matching number, 1 and 2. Each image's opened handler collapses its bar, and its failed handler
 * also shows its message.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using System.Windows.Media.Imaging;


namespace Space_Weather_Alerts
{
    public partial class PivotMETEOSAT : PhoneApplicationPage
    {
        public PivotMETEOSAT()
        {
            InitializeComponent();

            // Set after InitializeComponent so that the named Image controls exist; both downloads
            // start at once and may finish in either order.
            GMIR.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/GMIR.png", UriKind.Absolute));
            GMVS.Source = new BitmapImage(new Uri("http://www.garlevan.us/images/stories/swpc/GMVS.png", UriKind.Absolute));

        }

        private void GMIR_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock1.Visibility = Visibility.Visible;
            this.progressBar1.Visibility = Visibility.Collapsed;          
        }

        private void GMIR_ImageOpened(object sender, RoutedEventArgs e)
        {          
            this.progressBar1.Visibility = Visibility.Collapsed;
        }

        private void GMVS_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            this.textBlock2.Visibility = Visibility.Visible;
            this.progressBar2.Visibility = Visibility.Collapsed;          
        }

        private void GMVS_ImageOpened(object sender, RoutedEventArgs e)
        {
            this.progressBar2.Visibility = Visibility.Collapsed;
        }

    }
}
