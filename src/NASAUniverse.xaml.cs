/*
 * Fetches a remote RSS feed once the page has loaded and binds its items to a list box. When the
 * download completes with an error, the spinner is hidden and the loading text becomes a failure
 * notice. Otherwise both are hidden and the XML is parsed, and each item element becomes an
 * RSSItem built from its description, link, title and pubDate children.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System.Windows.Threading;

namespace Space_Weather_Alerts
{
    public partial class NASAUniverse
    {
        public NASAUniverse()
        {
            InitializeComponent();
            // The download is started from Loaded rather than here, so it runs again each time the
            // page raises Loaded.
            Loaded += new RoutedEventHandler(MainPage_Loaded);

        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            WebClient wc = new WebClient();
            wc.DownloadStringCompleted += new DownloadStringCompletedEventHandler(wc_DownloadStringCompleted);
            wc.DownloadStringAsync(new Uri("http://www.nasa.gov/rss/universe.rss"));
        }
        void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // On error the spinner goes and the Loading text turns into a failure notice.
            if (e.Error != null)
            {
                progressBar1.Visibility = Visibility.Collapsed;
                textBlock1.Text = "The feed could not be loaded.";
                return;
            }
            progressBar1.Visibility = Visibility.Collapsed;
            textBlock1.Visibility = Visibility.Collapsed;

            // Parse throws on malformed text; Descendants finds item elements at any depth, so no
            // channel path is spelled out.
            XElement xel = XElement.Parse(e.Result);

            // The query is deferred until the list box enumerates it, and each item needs all four
            // children, since Value is read directly from every Element result.
            listBox1.ItemsSource = from x in xel.Descendants("item")
                                   select new RSSItem {Description = x.Element("description").Value, Link = x.Element("link").Value, Title = x.Element("title").Value, Date = x.Element("pubDate").Value };
        }
    }
}
