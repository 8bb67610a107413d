namespace Space_Weather_Alerts
{
    /// <summary>
    /// One entry of a list: a feed's item as the feed pages read it, or a screen of the start
    /// page's menu, whose Link is the page's address.
    /// </summary>
    public class RSSItem
    {
        public string Title { get; set; }

        public string Link { get; set; }

        public string Description { get; set; }

        public string Date { get; set; }
    }
}
