using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.Xml.Linq;
using System.Linq;
using System.ComponentModel;

namespace Space_Weather_Alerts
{
    public partial class NASAEarth : PhoneApplicationPage
    {
        public NASAEarth()
        {
            InitializeComponent();
            // Each page load starts a new download, so navigating back to this page fetches the
            // feed again.
            Loaded += MainPage_Loaded;
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            WebClient wc = new WebClient();
            wc.DownloadStringCompleted += wc_DownloadStringCompleted;
            wc.DownloadStringAsync(new Uri("http://www.nasa.gov/rss/earth.rss"));
        }

        void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // if the download fails, stop the loading indicator and say so.
                this.progressBar1.Visibility = Visibility.Collapsed;
                this.textBlock1.Text = "The feed could not be loaded.";
                return;
            }

            // stop showing the loading indicator
            this.progressBar1.Visibility = Visibility.Collapsed;
            // Hiding the text block here means it only ever shows before the feed arrives, never
            // after a successful parse.
            this.textBlock1.Visibility = Visibility.Collapsed;


            // parse the xml that is returned and output it to the list box using
            // a simple linq xml query
            XElement rss = XElement.Parse(e.Result);
            // The query is deferred, so the items are built when the list box enumerates them. An
            // item without a description, link, title or pubDate child throws at that point.
            listBox1.ItemsSource =
                from x in rss.Descendants("item")
                select new RSSItem
                {
                    Description = x.Element("description").Value,
                    Link = x.Element("link").Value,
                    Title = x.Element("title").Value,
                    Date = x.Element("pubDate").Value
                };
        }
    }
}
