/*
 * Loads an RSS feed when the page appears and binds its items to a list. Loaded starts an
 * asynchronous download, and its completion handler either reports the error or parses the XML
 * into RSSItem objects. The loading indicator stays until that handler runs.
 */
using System;
using System.Net;
using System.Windows;
using System.Xml.Linq;
using System.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Space_Weather_Alerts
{
    public partial class NASANews : PhoneApplicationPage
    {



        // Constructor
        public NASANews()
        {
            InitializeComponent();
            // The download is started from Loaded rather than here, so it begins only once the
            // page's controls are in place.
            Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            WebClient wc = new WebClient();
            wc.DownloadStringCompleted += new DownloadStringCompletedEventHandler(wc_DownloadStringCompleted);
            wc.DownloadStringAsync(new Uri("http://www.nasa.gov/rss/breaking_news.rss"));
        }

        private void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // On a download error the progress bar goes and the text block says the feed failed.
            if (e.Error != null)
            {
                progressBar1.Visibility = System.Windows.Visibility.Collapsed;
                textBlock1.Text = "The feed could not be loaded.";
                return;
            }
            // Success path: both the loading bar and the status text are collapsed before the list
            // is filled.
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
            textBlock1.Visibility = System.Windows.Visibility.Collapsed;
            // Parse throws if the downloaded text is not well-formed XML, and that exception is
            // not caught here.
            XElement rssfeed = XElement.Parse(e.Result);
            // The query is lazy, so RSSItem objects are built when the list enumerates it. Each
            // item element must have description, link, title and pubDate children, because
            // Element returns null for a missing child and reading Value on it throws.
            listBox1.ItemsSource =
                (from x in rssfeed.Descendants("item")
                select new RSSItem
                {
                    Description = x.Element("description").Value,
                    Link = x.Element("link").Value,
                    Title = x.Element("title").Value,
                    Date = x.Element("pubDate").Value
                });
        }

    }
}
