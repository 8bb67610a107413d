/*
 * Checks the image pages, covering each image's spinner and notice when its body is served,
 * missing or not a picture. OpenServing opens a page once to collect its image addresses from the
 * BitmapImage sources. It then serves a body for each of those addresses and opens the page again
 * in the same app, so the second load meets them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Space_Weather_Alerts;
using Xunit;

namespace Tests
{
    public class ImagePagesTests
    {
        /// <summary>
        /// Opens the page once to learn the addresses of its images, then serves the given bodies
        /// there and opens it again.
        /// </summary>
        private static FrameworkElement OpenServing(string address, Func<string, byte[]> body)
        {
            // The first opening meets whatever was served last; only its image addresses are used.
            App app = Phone.Launch();
            var urls = Phone.All<Image>(Phone.Open<FrameworkElement>(app, address))
                .Select(image => Phone.Read(() => ((BitmapImage)image.Source).UriSource.ToString()))
                .ToList();
            // body is called twice for each address. A null body means nothing is served there, so
            // that image's request gets a 404.
            Web.Serve(urls.Where(url => body(url) != null).Select(url => new KeyValuePair<string, byte[]>(url, body(url))));
            return Phone.Open<FrameworkElement>(app, address);
        }

        /// <summary>
        /// Every spinner has gone and the one notice shown is the missing image's own.
        /// </summary>
        private static void AssertOnlyNotice(FrameworkElement page, string notice)
        {
            Assert.All(Phone.All<ProgressBar>(page), bar => Assert.Equal(Visibility.Collapsed, Phone.Read(() => bar.Visibility)));
            var shown = Phone.All<TextBlock>(page)
                .Where(text => Phone.Read(() => text.Visibility == Visibility.Visible && !string.IsNullOrEmpty(text.Text)));
            // Names are compared, so any other TextBlock that is visible and has text, even one
            // that is not a notice, fails this check.
            Assert.Equal(new[] { notice }, shown.Select(text => text.Name));
        }

        [Theory]
        [InlineData("/PivotDynamicPlots.xaml", "Mag_swe_2h.png", "textBlock13")]
        [InlineData("/PivotSolarImages.xaml", "mdi_sunspots.png", "textBlock3")]
        [InlineData("/PivotSkyCams.xaml", "wcam1_latest.png", "textBlock9")]
        [InlineData("/PivotSatellites.xaml", "latest_SAT.png", "textBlock4")]
        [InlineData("/PivotAuroraOvals.xaml", "je_south_latest_oval.png", "textBlock5")]
        [InlineData("/PivotUVIndex.xaml", "uvief0_w.png", "textBlock5")]
        [InlineData("/PivotIndices.xaml", "boulder_k_3d.png", "textBlock4")]
        [InlineData("/PivotNEOs.xaml", "Inner2.png", "textBlock3")]
        [InlineData("/PivotPOES.xaml", "tigsample.png", "textBlock3")]
        [InlineData("/PivotMETEOSAT.xaml", "GMVS.png", "textBlock2")]
        public void EveryImageLoadsAndAMissingOneShowsItsOwnNotice(string address, string missing, string notice)
        {
            // Every image except the one whose address ends in "/" plus missing gets the Web.Png
            // body.
            var page = OpenServing(address, url => url.EndsWith("/" + missing) ? null : Web.Png);

            AssertOnlyNotice(page, notice);
            var images = Phone.All<Image>(page);
            // Served images must report IsOpened true and the missing one false; a null, which
            // means still loading, matches neither.
            Assert.All(images, image => Assert.Equal(
                !((BitmapImage)image.Source).UriSource.ToString().EndsWith("/" + missing), Phone.Read(() => image.IsOpened)));
        }

        [Fact]
        public void ABodyThatIsNoPictureShowsTheImagesNotice()
        {
            // The HTML body sits under a .png name and must count as a failed image, so POES shows
            // textBlock2.
            var page = OpenServing("/PivotPOES.xaml", url => url.EndsWith("/omniS.png")
                ? System.Text.Encoding.UTF8.GetBytes("<html><body>Not here</body></html>")
                : Web.Png);

            AssertOnlyNotice(page, "textBlock2");
        }
    }
}
