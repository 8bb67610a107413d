/*
 * Downloads four plain-text space weather reports from fixed web addresses when the page is built
 * and shows each in its own text box. Each report has its own client, completion handler, spinner
 * and note, and they share no state, so the reports may finish in any order and one failing leaves
 * the others as they are.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.IO;

namespace Space_Weather_Alerts
{
    public partial class PivotReports : PhoneApplicationPage
    {
        /// <summary>
        /// Starts four independent text report downloads; each fills its own text box and hides its
        /// own spinner and note when it succeeds, or hides the spinner and notes the failure.
        /// </summary>
        public PivotReports()
        {
            // This must run first, because the handlers below write to the text boxes, spinners
            // and notes that InitializeComponent creates.
            InitializeComponent();

            // A separate WebClient per report lets the four downloads run side by side; this block
            // is the pattern the other three repeat with their own controls.
            WebClient RSGAclient = new WebClient();
            RSGAclient.OpenReadAsync(new Uri("http://www.swpc.noaa.gov/ftpdir/latest/RSGA.txt"));
            RSGAclient.OpenReadCompleted += (object sender, OpenReadCompletedEventArgs e) =>
            {
                // On error or cancel that report's spinner goes and its note tells of the failure.
                if (e.Error == null && !e.Cancelled)
                {
                    // e.Result is read only on success, because reading it after an error or
                    // cancel throws. Disposing the reader also closes the response stream, and
                    // ReadToEnd puts the whole report into the text box at once.
                    using (var reader = new StreamReader(e.Result))
                        RSGAtxt.Text = reader.ReadToEnd();
                    progressBar1.Visibility = Visibility.Collapsed;
                    // The note is collapsed only once the text has arrived, so it stays visible
                    // while loading and tells of a failure.
                    textBlock1.Visibility = Visibility.Collapsed;
                }
                else
                {
                    // The spinner is collapsed on both branches, so a failed request never leaves
                    // it showing.
                    progressBar1.Visibility = Visibility.Collapsed;
                    textBlock1.Text = "The report could not be loaded.";
                }
            };

            // Same steps as above, bound to AKtxt, progressBar2 and textBlock2.
            WebClient AKclient = new WebClient();
            AKclient.OpenReadAsync(new Uri("http://www.swpc.noaa.gov/ftpdir/latest/AK.txt"));
            AKclient.OpenReadCompleted += (object sender, OpenReadCompletedEventArgs e) =>
            {
                if (e.Error == null && !e.Cancelled)
                {
                    using (var reader = new StreamReader(e.Result))
                        AKtxt.Text = reader.ReadToEnd();
                    progressBar2.Visibility = Visibility.Collapsed;
                    textBlock2.Visibility = Visibility.Collapsed;
                }
                else
                {
                    progressBar2.Visibility = Visibility.Collapsed;
                    textBlock2.Text = "The report could not be loaded.";
                }
            };

            // Same steps again, bound to SRStxt, progressBar3 and textBlock3.
            WebClient SRSclient = new WebClient();
            SRSclient.OpenReadAsync(new Uri("http://www.swpc.noaa.gov/ftpdir/latest/SRS.txt"));
            SRSclient.OpenReadCompleted += (object sender, OpenReadCompletedEventArgs e) =>
            {
                if (e.Error == null && !e.Cancelled)
                {
                    using (var reader = new StreamReader(e.Result))
                        SRStxt.Text = reader.ReadToEnd();
                    progressBar3.Visibility = Visibility.Collapsed;
                    textBlock3.Visibility = Visibility.Collapsed;
                }
                else
                {
                    progressBar3.Visibility = Visibility.Collapsed;
                    textBlock3.Text = "The report could not be loaded.";
                }
            };

            // Last copy, bound to dayobstxt, progressBar4 and textBlock4.
            WebClient dayobsclient = new WebClient();
            dayobsclient.OpenReadAsync(new Uri("http://www.swpc.noaa.gov/ftpdir/latest/dayobs.txt"));
            dayobsclient.OpenReadCompleted += (object sender, OpenReadCompletedEventArgs e) =>
            {
                if (e.Error == null && !e.Cancelled)
                {
                    using (var reader = new StreamReader(e.Result))
                        dayobstxt.Text = reader.ReadToEnd();
                    progressBar4.Visibility = Visibility.Collapsed;
                    textBlock4.Visibility = Visibility.Collapsed;
                }
                else
                {
                    progressBar4.Visibility = Visibility.Collapsed;
                    // Nothing in this page retries, so this report stays empty for the rest of
                    // this page instance.
                    textBlock4.Text = "The report could not be loaded.";
                }
            };
        }
    }
}
