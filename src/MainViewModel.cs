/*
 * Builds the start page's menu once. The constructor makes an empty list, and LoadData appends a
 * fixed set of entries, each a title and a page address, then sets IsDataLoaded. MainPage binds to
 * Items and opens an entry's Link when that entry is tapped. Nothing ever clears Items, so a
 * second LoadData call would add a second copy of every entry; callers check IsDataLoaded first.
 */
using System.Collections.ObjectModel;

namespace Space_Weather_Alerts
{
    /// <summary>
    /// The start page's menu: one entry per screen, its title and the page's address.
    /// </summary>
    public class MainViewModel
    {
        public MainViewModel()
        {
            // Items exists from construction, so a binding made before LoadData sees an empty
            // list, and the list raises a change notification for each Add that follows.
            Items = new ObservableCollection<RSSItem>();
        }

        public ObservableCollection<RSSItem> Items { get; private set; }

        /// <summary>
        /// Only LoadData sets it, and only after every entry is in place.
        /// </summary>
        public bool IsDataLoaded { get; private set; }

        /// <summary>
        /// Adds the entries; App and MainPage call it only while IsDataLoaded is false.
        /// </summary>
        public void LoadData()
        {
            // Each Link is a page address starting with a slash, which MainPage passes to Navigate
            // as a relative Uri; the list shows entries in the order they are added here.
            Items.Add(new RSSItem { Title = "dynamic plots", Link = "/PivotDynamicPlots.xaml" });
            Items.Add(new RSSItem { Title = "solar images", Link = "/PivotSolarImages.xaml" });
            Items.Add(new RSSItem { Title = "sky cams", Link = "/PivotSkyCams.xaml" });
            Items.Add(new RSSItem { Title = "satellites", Link = "/PivotSatellites.xaml" });
            Items.Add(new RSSItem { Title = "aurora ovals", Link = "/PivotAuroraOvals.xaml" });
            Items.Add(new RSSItem { Title = "uv index", Link = "/PivotUVIndex.xaml" });
            Items.Add(new RSSItem { Title = "indices", Link = "/PivotIndices.xaml" });
            Items.Add(new RSSItem { Title = "neos", Link = "/PivotNEOs.xaml" });
            Items.Add(new RSSItem { Title = "poes", Link = "/PivotPOES.xaml" });
            Items.Add(new RSSItem { Title = "meteosat", Link = "/PivotMETEOSAT.xaml" });
            Items.Add(new RSSItem { Title = "reports", Link = "/PivotReports.xaml" });
            Items.Add(new RSSItem { Title = "nasa news", Link = "/NASANews.xaml" });
            Items.Add(new RSSItem { Title = "nasa earth", Link = "/NASAEarth.xaml" });
            Items.Add(new RSSItem { Title = "nasa universe", Link = "/NASAUniverse.xaml" });
            Items.Add(new RSSItem { Title = "soho", Link = "/NASASOHOFeeds.xaml" });
            Items.Add(new RSSItem { Title = "noaa watch", Link = "/NOAAWatchFeeds.xaml" });
            Items.Add(new RSSItem { Title = "universe today", Link = "/UniverseToday.xaml" });
            Items.Add(new RSSItem { Title = "movies", Link = "/PivotSWMovies.xaml" });
            Items.Add(new RSSItem { Title = "goes-15 sxi 3 days", Link = "/MediaG153day.xaml" });
            Items.Add(new RSSItem { Title = "goes-15 sxi 14 days", Link = "/MediaG1514day.xaml" });
            Items.Add(new RSSItem { Title = "build info", Link = "/BuildInfo.xaml" });

            // Setting it last means a reader never sees it true while the list is only partly
            // filled.
            IsDataLoaded = true;
        }
    }
}
