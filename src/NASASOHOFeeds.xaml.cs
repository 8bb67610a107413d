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
    public partial class NASASOHOFeeds : PhoneApplicationPage
    {
        public NASASOHOFeeds()
        {
            InitializeComponent();
            // Each page load starts a new download, so returning to this page fetches the SOHO
            // feed again.
            Loaded += MainPage_Loaded;
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            WebClient wc = new WebClient();
            wc.DownloadStringCompleted += wc_DownloadStringCompleted;
            wc.DownloadStringAsync(new Uri("http://sohowww.nascom.nasa.gov/rss/SOHOrss.xml"));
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
            // The text block is hidden together with the progress bar, so it only shows while the
            // feed is still pending or after it failed.
            this.textBlock1.Visibility = Visibility.Collapsed;


            // parse the xml that is returned and output it to the list box using
            // a simple linq xml query
            XElement rss = XElement.Parse(e.Result);
            // Deferred LINQ means the elements are read while the list box binds. A missing
            // description, link, title or pubDate element throws a NullReferenceException at that
            // point.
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
