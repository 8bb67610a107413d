/*
 * Builds a pivot page of 22 remote plot images and reports whether each one loaded. The
 * constructor gives every named Image a BitmapImage pointing at a PNG on one remote host, and each
 * download finishes after the constructor has returned. Each image has its own pair of handlers.
 * On success the pair collapses that image's progress bar; on failure it also reveals that image's
 * message text block. The pairs share no state, so each plot succeeds or fails independently of
 * the others.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;

namespace Space_Weather_Alerts
{
    public partial class PivotDynamicPlots : PhoneApplicationPage
    {
        /// <summary>
        /// Sets every plot's source as soon as the page is constructed, so each new instance of the
        /// page creates 22 fresh BitmapImage objects and requests every plot again.
        /// </summary>
        public PivotDynamicPlots()
        {
            // Must run first: InitializeComponent loads the XAML and assigns the named element
            // fields such as XrayBL and progressBar1. Setting a Source before it would dereference
            // a null field and throw.
            InitializeComponent();
            // An absolute http Uri makes the BitmapImage fetch the PNG asynchronously. Success or
            // failure surfaces later as the Image's ImageOpened or ImageFailed event rather than
            // as an exception from this line.
            XrayBL.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/XrayBL.png"));
            Bou_12h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Bou_12h.png"));
            GOEShp.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/GOEShp.png"));
            Proton.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Proton.png"));
            Mag_2h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Mag_2h.png"));
            Mag_24h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Mag_24h.png"));
            // The control named Mag_swe is given the Mag_swe_2h file, which pairs it with
            // Mag_swe_24h on the next line as the 2h and 24h plots; its handlers keep the shorter
            // Mag_swe prefix.
            Mag_swe.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Mag_swe_2h.png"));
            Mag_swe_24h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Mag_swe_24h.png"));
            Epam_e_2h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Epam_e_2h.png"));
            Epam_e_24h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Epam_e_24h.png"));
            Epam_p_2h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Epam_p_2h.png"));
            Epam_p_24h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Epam_p_24h.png"));
            Epam_2h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Epam_2h.png"));
            Epam_24h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Epam_24h.png"));
            TEC.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/TEC.png"));
            SatEnvBL.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/SatEnvBL.png"));
            f10.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/f10.png"));
            sunspot.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/sunspot.png"));
            Sis_2h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Sis_2h.png"));
            Sis_24h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Sis_24h.png"));
            wingkp_15m_12h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/wingkp_15m_12h.png"));
            Track_48h.Source = new BitmapImage(new Uri("http://www.plotmirror.example/images/stories/swpc/Track_48h.png"));
        }

        /// <summary>
        /// Failure path for the first plot: shows textBlock7 as the message and hides progressBar1,
        /// so the bar does not stay on screen after the download has ended. Across the class each
        /// message text block is numbered six above its progress bar. For example, Bou_12h uses
        /// textBlock8 with progressBar2, and Track_48h uses textBlock28 with progressBar22.
        /// </summary>
        private void XrayBL_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock7.Visibility = Visibility.Visible;
            progressBar1.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// The success path only hides the bar and leaves textBlock7 as it is, so the message stays
        /// hidden unless a failure handler has already made it visible. Nothing in this class ever
        /// hides a message or shows a bar again, so assigning a new Source later would not bring
        /// back the loading indicator.
        /// </summary>
        private void XrayBL_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar1.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Same shape as the XrayBL pair. The exception details in e are never read; the handler
        /// only changes the visibility of two controls and returns.
        /// </summary>
        private void Bou_12h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock8.Visibility = Visibility.Visible;
            progressBar2.Visibility = Visibility.Collapsed;
        }
        private void Bou_12h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar2.Visibility = Visibility.Collapsed;
        }
        private void GOEShp_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock9.Visibility = Visibility.Visible;
            progressBar3.Visibility = Visibility.Collapsed;
        }
        private void GOEShp_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar3.Visibility = Visibility.Collapsed;
        }
        private void Proton_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock10.Visibility = Visibility.Visible;
            progressBar4.Visibility = Visibility.Collapsed;
        }
        private void Proton_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar4.Visibility = Visibility.Collapsed;
        }
        private void Mag_2h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock11.Visibility = Visibility.Visible;
            progressBar5.Visibility = Visibility.Collapsed;
        }
        private void Mag_2h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar5.Visibility = Visibility.Collapsed;
        }
        private void Mag_24h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock12.Visibility = Visibility.Visible;
            progressBar6.Visibility = Visibility.Collapsed;
        }
        private void Mag_24h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar6.Visibility = Visibility.Collapsed;
        }
        private void Mag_swe_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock13.Visibility = Visibility.Visible;
            progressBar7.Visibility = Visibility.Collapsed;
        }
        private void Mag_swe_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar7.Visibility = Visibility.Collapsed;
        }
        private void Mag_swe_24h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock14.Visibility = Visibility.Visible;
            progressBar8.Visibility = Visibility.Collapsed;
        }
        private void Mag_swe_24h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar8.Visibility = Visibility.Collapsed;
        }
        private void Epam_e_2h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock15.Visibility = Visibility.Visible;
            progressBar9.Visibility = Visibility.Collapsed;
        }
        private void Epam_e_2h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar9.Visibility = Visibility.Collapsed;
        }
        private void Epam_e_24h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock16.Visibility = Visibility.Visible;
            progressBar10.Visibility = Visibility.Collapsed;
        }
        private void Epam_e_24h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar10.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// For Epam_p_2h the opened handler is declared before the failed one. Method order has no
        /// effect, and both handlers still target progressBar11.
        /// </summary>
        private void Epam_p_2h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar11.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Reveals textBlock17, the message that goes with progressBar11 under the plus-six
        /// numbering.
        /// </summary>
        private void Epam_p_2h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock17.Visibility = Visibility.Visible;
            progressBar11.Visibility = Visibility.Collapsed;
        }
        private void Epam_p_24h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock18.Visibility = Visibility.Visible;
            progressBar12.Visibility = Visibility.Collapsed;
        }
        private void Epam_p_24h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar12.Visibility = Visibility.Collapsed;
        }
        private void Epam_2h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock19.Visibility = Visibility.Visible;
            progressBar13.Visibility = Visibility.Collapsed;
        }
        private void Epam_2h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar13.Visibility = Visibility.Collapsed;
        }
        private void Epam_24h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock20.Visibility = Visibility.Visible;
            progressBar14.Visibility = Visibility.Collapsed;
        }
        private void Epam_24h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar14.Visibility = Visibility.Collapsed;
        }
        private void TEC_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock21.Visibility = Visibility.Visible;
            progressBar15.Visibility = Visibility.Collapsed;
        }
        private void TEC_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar15.Visibility = Visibility.Collapsed;
        }
        private void SatEnvBL_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock22.Visibility = Visibility.Visible;
            progressBar16.Visibility = Visibility.Collapsed;
        }
        private void SatEnvBL_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar16.Visibility = Visibility.Collapsed;
        }
        private void f10_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock23.Visibility = Visibility.Visible;
            progressBar17.Visibility = Visibility.Collapsed;
        }
        private void f10_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar17.Visibility = Visibility.Collapsed;
        }
        private void sunspot_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock24.Visibility = Visibility.Visible;
            progressBar18.Visibility = Visibility.Collapsed;
        }
        private void sunspot_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar18.Visibility = Visibility.Collapsed;
        }
        private void Sis_2h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock25.Visibility = Visibility.Visible;
            progressBar19.Visibility = Visibility.Collapsed;
        }
        private void Sis_2h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar19.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Uses the same reversed order as Epam_p_2h. progressBar20 is shared with the failure
        /// handler below, so renumbering this bar means changing both methods.
        /// </summary>
        private void Sis_24h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar20.Visibility = Visibility.Collapsed;
        }
        private void Sis_24h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock26.Visibility = Visibility.Visible;
            progressBar20.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Reveals textBlock27 and hides progressBar21. Both handlers collapse the bar, so it
        /// disappears whichever of the two events fires.
        /// </summary>
        private void wingkp_15m_12h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock27.Visibility = Visibility.Visible;
            progressBar21.Visibility = Visibility.Collapsed;
        }
        private void wingkp_15m_12h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar21.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Track_48h is the last pair, and textBlock28 and progressBar22 are the highest-numbered
        /// controls used. Under the same pattern, an added plot would need a Source line in the
        /// constructor, its own failed and opened handlers, and its own bar and message controls.
        /// </summary>
        private void Track_48h_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            textBlock28.Visibility = Visibility.Visible;
            progressBar22.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Like the other opened handlers, this one collapses progressBar22 and touches no text
        /// block.
        /// </summary>
        private void Track_48h_ImageOpened(object sender, RoutedEventArgs e)
        {
            progressBar22.Visibility = Visibility.Collapsed;
        }
    }
}
