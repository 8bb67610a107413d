/*
 * Loads three remote images into named image controls while the page is constructed. Each image is
 * paired with its own progress bar and text block. Its opened handler hides only that progress
 * bar, while its failed handler also shows that text block, so one image failing leaves the other
 * images' indicators untouched.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Space_Weather_Alerts
{
    public partial class PivotPOES
    {
        public PivotPOES()
        {
            InitializeComponent();
            // BitmapImage fetches the URI in the background, so the matching ImageOpened or
            // ImageFailed event arrives after the constructor returns.
            omniN.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/omniN.png"));
            omniS.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/omniS.png"));
            tigsample.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/tigsample.png"));
        }

        private void omniN_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // The control numbers encode the pairing: omniN uses textBlock1 and progressBar1,
            // omniS uses the 2s and tigsample uses the 3s.
            textBlock1.Visibility = Visibility.Visible;
            progressBar1.Visibility = Visibility.Collapsed;

        }

        private void omniN_ImageOpened(object sender, RoutedEventArgs e)
        {
            // On success the text block keeps its markup visibility, so only the spinner changes.
            progressBar1.Visibility = Visibility.Collapsed;
        }

        private void omniS_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock2.Visibility = Visibility.Visible;
            progressBar2.Visibility = Visibility.Collapsed;
        }

        private void omniS_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar2.Visibility = Visibility.Collapsed;
        }

        private void tigsample_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock3.Visibility = Visibility.Visible;
            progressBar3.Visibility = Visibility.Collapsed;
        }

        private void tigsample_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar3.Visibility = Visibility.Collapsed;
        }
    }
}
