using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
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
        /// Markup wires this handler to the movie button, so it has to exist even while it does
        /// nothing.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

    }
}
