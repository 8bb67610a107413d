/*
 * Shows five remote UV index maps, each with its own loading bar and failure text. The constructor
 * starts all five downloads at once, and each map then raises its own ImageOpened or ImageFailed.
 * Each handler touches only its own numbered controls: uvi_map with 1, uv_alert_g211 with 2,
 * uvi_usa_f1_wmo with 3, uvief0_e with 4 and uvief0_w with 5. No shared state links the maps.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Space_Weather_Alerts
{
    public partial class PivotUVIndex : PhoneApplicationPage
    {
        public PivotUVIndex()
        {
            InitializeComponent();
            // Setting Source to a BitmapImage from an absolute URI begins an asynchronous fetch;
            // the outcome arrives through the handlers below.
            uvi_map.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/uvi_map.png"));
            uv_alert_g211.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/uv_alert_g211.png"));
            uvi_usa_f1_wmo.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/uvi_usa_f1_wmo.png"));
            uvief0_e.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/uvief0_e.png"));
            uvief0_w.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("http://www.swimages.example/images/stories/swpc/uvief0_w.png"));
        }
        /// <summary>
        /// Failure both collapses the bar and reveals textBlock1, so the map's area shows a message
        /// instead of a spinner.
        /// </summary>
        private void uvi_map_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock1.Visibility = System.Windows.Visibility.Visible;
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Success only collapses the bar, leaving textBlock1 as the markup set it.
        /// </summary>
        private void uvi_map_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Second map: the same pattern on the number-2 controls.
        /// </summary>
        private void uv_alert_g211_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock2.Visibility = System.Windows.Visibility.Visible;
            progressBar2.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void uv_alert_g211_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar2.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Third map: the same pattern on the number-3 controls.
        /// </summary>
        private void uvi_usa_f1_wmo_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock3.Visibility = System.Windows.Visibility.Visible;
            progressBar3.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void uvi_usa_f1_wmo_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar3.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Fourth map: uvief0_e uses the number-4 controls.
        /// </summary>
        private void uvief0_e_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock4.Visibility = System.Windows.Visibility.Visible;
            progressBar4.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void uvief0_e_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar4.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Fifth map: uvief0_w uses the number-5 controls, kept separate from uvief0_e so each map
        /// reports its own result.
        /// </summary>
        private void uvief0_w_ImageFailed(object sender, System.Windows.ExceptionRoutedEventArgs e)
        {
            textBlock5.Visibility = System.Windows.Visibility.Visible;
            progressBar5.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Each map ends independently, so a failure in one map never hides or changes another
        /// map's indicator.
        /// </summary>
        private void uvief0_w_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            progressBar5.Visibility = System.Windows.Visibility.Collapsed;
        }



    }
}
