/*
 * Points seven image controls at remote images while the page is constructed. Each image has its
 * own numbered progress bar and text block. An opened event hides just that image's progress bar,
 * and a failed event hides it and makes that image's text block visible, so each image reports its
 * own status.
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
    public partial class PivotSatellites
    {
        public PivotSatellites()
        {
            InitializeComponent();
            // The sources are fetched asynchronously, and results can come back in any order, so
            // each pair of handlers touches only its own numbered controls.
            where_is_stereo.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/where_is_stereo.png"));
            latest_MAG.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/latest_MAG.png"));
            latest_ORTHO.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/latest_ORTHO.png"));
            latest_SAT.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/latest_SAT.png"));
            x_y_plot.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/x_y_plot.png"));
            x_z_plot.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/x_z_plot.png"));
            y_z_plot.Source = new BitmapImage(new Uri("http://www.swpc-images.example/images/stories/swpc/y_z_plot.png"));
        }

        /// <summary>
        /// Numbers follow the constructor order: where_is_stereo is 1, latest_MAG 2, latest_ORTHO
        /// 3, latest_SAT 4, x_y_plot 5, x_z_plot 6 and y_z_plot 7.
        /// </summary>
        private void where_is_stereo_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock1.Visibility = Visibility.Visible;
            progressBar1.Visibility = Visibility.Collapsed;
        }

        private void where_is_stereo_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar1.Visibility = Visibility.Collapsed;
        }

        private void latest_MAG_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock2.Visibility = Visibility.Visible;
            progressBar2.Visibility = Visibility.Collapsed;
        }

        private void latest_MAG_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar2.Visibility = Visibility.Collapsed;
        }

        private void latest_ORTHO_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock3.Visibility = Visibility.Visible;
            progressBar3.Visibility = Visibility.Collapsed;
        }

        private void latest_ORTHO_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar3.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The plot handlers start at 5 because number 4 belongs to latest_SAT, whose handlers come
        /// last in the class.
        /// </summary>
        private void x_y_plot_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock5.Visibility = Visibility.Visible;
            progressBar5.Visibility = Visibility.Collapsed;
        }

        private void x_y_plot_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar5.Visibility = Visibility.Collapsed;
        }

        private void x_z_plot_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock6.Visibility = Visibility.Visible;
            progressBar6.Visibility = Visibility.Collapsed;
        }

        private void x_z_plot_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar6.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Changing this to a different number would make y_z_plot's failure show another image's
        /// notice.
        /// </summary>
        private void y_z_plot_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock7.Visibility = Visibility.Visible;
            progressBar7.Visibility = Visibility.Collapsed;
        }

        private void y_z_plot_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar7.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// latest_SAT keeps the fourth textBlock and progressBar even though its handlers are
        /// placed after the plots.
        /// </summary>
        private void latest_SAT_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock4.Visibility = Visibility.Visible;
            progressBar4.Visibility = Visibility.Collapsed;
        }

        private void latest_SAT_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar4.Visibility = Visibility.Collapsed;
        }

    }
}
