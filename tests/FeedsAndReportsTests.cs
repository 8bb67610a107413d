/*
 * Checks the feed and report pages against bodies given to Web.Serve. It covers items listed from
 * an RSS body, a missing feed reported, a feed fetched again on return, and each of four text
 * reports shown or reported missing. Feed builds the RSS text, and Listed and Visibility read a
 * page's named elements on the UI thread through Phone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Space_Weather_Alerts;
using Xunit;

namespace Tests
{
    public class FeedsAndReportsTests
    {
        /// <summary>
        /// Item i gets a link ending in "/i" and a pubDate whose day is "1" followed by i; for
        /// example, Flare, Storm and Aurora get links ending 0, 1 and 2 and days 10, 11 and 12.
        /// Titles go in unescaped, so they must be valid XML text.
        /// </summary>
        private static string Feed(params string[] titles)
        {
            return "<rss version=\"2.0\"><channel><title>feed</title>"
                + string.Concat(titles.Select((title, i) => "<item><title>" + title + "</title><link>http://example.org/" + i
                    + "</link><description>About " + title + "</description><pubDate>Fri, 1" + i + " Dec 2026 10:00:00 GMT</pubDate></item>"))
                + "</channel></rss>";
        }

        private static List<RSSItem> Listed(FrameworkElement page)
        {
            // A list with no ItemsSource counts as empty, which is what the missing-feed test
            // expects.
            return Phone.Read(() => Phone.Find<ListBox>(page, "listBox1").ItemsSource?.Cast<RSSItem>().ToList() ?? new List<RSSItem>());
        }

        /// <summary>
        /// This helper shares its name with System.Windows.Visibility, which is why the tests write
        /// the enum out in full.
        /// </summary>
        private static Visibility Visibility(FrameworkElement page, string name)
        {
            return Phone.Read(() => Phone.Find<UIElement>(page, name).Visibility);
        }

        [Theory]
        [InlineData("/NASANews.xaml", "http://www.nasa.gov/rss/breaking_news.rss")]
        [InlineData("/NASAEarth.xaml", "http://www.nasa.gov/rss/earth.rss")]
        [InlineData("/NASAUniverse.xaml", "http://www.nasa.gov/rss/universe.rss")]
        [InlineData("/NASASOHOFeeds.xaml", "http://sohowww.nascom.nasa.gov/rss/SOHOrss.xml")]
        [InlineData("/NOAAWatchFeeds.xaml", "http://www.noaawatch.gov/rss/spaceweather.xml")]
        [InlineData("/UniverseToday.xaml", "http://feeds.feedburner.com/universetoday/pYdq")]
        public void AFeedPageListsTheFeedsItems(string address, string feed)
        {
            // Only this one feed address is served, so the page must request exactly that address.
            Web.Serve((feed, Feed("Flare", "Storm", "Aurora")));
            var page = Phone.Open<FrameworkElement>(Phone.Launch(), address);

            var items = Listed(page);
            Assert.Equal(new[] { "Flare", "Storm", "Aurora" }, items.Select(i => i.Title));
            Assert.Equal(new[] { "http://example.org/0", "http://example.org/1", "http://example.org/2" }, items.Select(i => i.Link));
            Assert.Equal("About Storm", items[1].Description);
            // Date keeps the feed's pubDate text unchanged rather than a parsed value.
            Assert.Equal("Fri, 12 Dec 2026 10:00:00 GMT", items[2].Date);
            Assert.Equal(System.Windows.Visibility.Collapsed, Visibility(page, "progressBar1"));
            // textBlock1 is the error notice, so after a successful load both it and the spinner
            // are collapsed.
            Assert.Equal(System.Windows.Visibility.Collapsed, Visibility(page, "textBlock1"));
        }

        [Theory]
        [InlineData("/NASANews.xaml")]
        [InlineData("/UniverseToday.xaml")]
        public void AFeedTheServerDoesNotHaveStopsLoadingAndSaysSo(string address)
        {
            // Nothing is served, so the feed request gets a 404.
            Web.Serve();
            var page = Phone.Open<FrameworkElement>(Phone.Launch(), address);

            Assert.Empty(Listed(page));
            Assert.Equal(System.Windows.Visibility.Collapsed, Visibility(page, "progressBar1"));
            Assert.Equal(System.Windows.Visibility.Visible, Visibility(page, "textBlock1"));
            Assert.Equal("The feed could not be loaded.", Phone.Read(() => Phone.Find<TextBlock>(page, "textBlock1").Text));
        }

        [Fact]
        public void GoingBackToAFeedPageFetchesTheFeedAgain()
        {
            const string feed = "http://www.nasa.gov/rss/earth.rss";
            Web.Serve((feed, Feed("Old")));
            App app = Phone.Launch();
            var page = Phone.Open<NASAEarth>(app, "/NASAEarth.xaml");
            Assert.Equal("Old", Listed(page).Single().Title);

            // Moving away and changing the served feed before going back shows whether the page
            // fetches again on its return.
            Phone.Open<BuildInfo>(app, "/BuildInfo.xaml");
            Web.Serve((feed, Feed("New", "Newer")));
            Phone.Ui.Invoke(() => app.RootFrame.GoBack());
            Phone.Ui.WaitIdle();

            // The page is the same instance but has new items, so the fetch comes from navigating
            // back to it, not from building the page again.
            Assert.Same(page, Phone.Read(() => app.RootFrame.Content));
            Assert.Equal(new[] { "New", "Newer" }, Listed(page).Select(i => i.Title));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("SRS")]
        public void TheReportsPageShowsEachReportAndTellsOfAMissingOne(string missing)
        {
            // Element names follow each report's position n from 1: for example, SRS is n = 3,
            // with its text in SRStxt, its spinner in progressBar3 and its notice in textBlock3.
            string[] reports = { "RSGA", "AK", "SRS", "dayobs" };
            // A null missing serves all four reports; "SRS" leaves that one unserved.
            Web.Serve(reports.Where(r => r != missing)
                .Select(r => ("http://www.swpc.noaa.gov/ftpdir/latest/" + r + ".txt", ":Product: " + r + ".txt\nquiet")).ToArray());
            var page = Phone.Open<PivotReports>(Phone.Launch(), "/PivotReports.xaml");

            for (int n = 1; n <= 4; n++)
            {
                string report = reports[n - 1];
                // A missing report's text stays null, and a served one shows its body verbatim.
                Assert.Equal(report == missing ? null : ":Product: " + report + ".txt\nquiet",
                    Phone.Read(() => Phone.Find<TextBlock>(page, report + "txt").Text));
                Assert.Equal(System.Windows.Visibility.Collapsed, Visibility(page, "progressBar" + n));
                Assert.Equal(report == missing ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed,
                    Visibility(page, "textBlock" + n));
                // A loaded report's notice keeps "Loading..." but is collapsed, so only the
                // missing report's notice changes text.
                Assert.Equal(report == missing ? "The report could not be loaded." : "Loading...",
                    Phone.Read(() => Phone.Find<TextBlock>(page, "textBlock" + n).Text));
            }
        }
    }
}
