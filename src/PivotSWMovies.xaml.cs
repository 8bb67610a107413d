using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Space_Weather_Alerts
{
    public partial class PivotSWMovies
    {
        public PivotSWMovies()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Markup wires this handler to the movie button; it opens the 1-day GOES-15 SXI movie.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MediaG151day.xaml", UriKind.Relative));
        }

    }
}
