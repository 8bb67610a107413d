/*
 * Code-behind for a page whose constructor only builds the markup-defined UI; the class holds no
 * logic of its own.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Space_Weather_Alerts
{
    public partial class BuildInfo
    {
        // Constructor
        public BuildInfo()
        {
            InitializeComponent();
        }
    }
}
