/*
 * Checks the movie pages. The movies page's only button opens the one-day movie. Each movie page
 * plays its served file, its app bar buttons pause, stop and play it, and its menu item hands the
 * movie address to SystemMediaPlayer. Movies is the shared address prefix to which each test
 * appends a file name.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using Space_Weather_Alerts;
using Xunit;

namespace Tests
{
    public class MoviesTests
    {
        private const string Movies = "http://satdat.ngdc.noaa.gov/sxi/archive/browse/special/sxi_g15_cs_latest_";

        /// <summary>
        /// The body served for each movie file in the playing tests.
        /// </summary>
        private static readonly byte[] Mp4 = { 0, 0, 0, 16, (byte)'f', (byte)'t', (byte)'y', (byte)'p', (byte)'i', (byte)'s', (byte)'o', (byte)'m', 0, 0, 0, 0 };

        [Fact]
        public void TheMoviesButtonOpensTheOneDayMovie()
        {
            Web.Serve();
            App app = Phone.Launch();
            var page = Phone.Open<PivotSWMovies>(app, "/PivotSWMovies.xaml");

            // Single requires the page to show exactly one Button.
            Phone.Ui.Invoke(() => Phone.All<Button>(page).Single().RaiseClick());
            Phone.Ui.WaitIdle();

            Assert.IsType<MediaG151day>(Phone.Read(() => app.RootFrame.Content));
        }

        [Theory]
        [InlineData("/MediaG151day.xaml", "01day.mp4", "mediaElement1", "1")]
        [InlineData("/MediaG153day.xaml", "03days.mp4", "mediaElement2", "2")]
        [InlineData("/MediaG1514day.xaml", "14days.mp4", "mediaElement1", "1")]
        public void AMoviePagePlaysItsMovieAndHandsItToTheSystemPlayer(string address, string movie, string element, string n)
        {
            Web.Serve(new[] { new System.Collections.Generic.KeyValuePair<string, byte[]>(Movies + movie, Mp4) });
            var page = Phone.Open<PhoneApplicationPage>(Phone.Launch(), address);
            // The suffixes differ by page: the three-day page uses mediaElement2, progressbar2 and
            // textBlock2, and the others use 1.
            var media = Phone.Find<MediaElement>(page, element);

            Assert.Equal(MediaElementState.Playing, Phone.Read(() => media.CurrentState));
            Assert.Equal(Visibility.Collapsed, Phone.Read(() => Phone.Find<ProgressBar>(page, "progressbar" + n).Visibility));
            Assert.Equal(Visibility.Collapsed, Phone.Read(() => Phone.Find<TextBlock>(page, "textBlock" + n).Visibility));

            var bar = Phone.Read(() => page.ApplicationBar);
            // Buttons are found by Text, and the state is read right after each click without
            // waiting for idle, so each change must take effect during the click itself.
            foreach (var (button, state) in new[] { ("pause", MediaElementState.Paused), ("stop", MediaElementState.Stopped), ("play", MediaElementState.Playing) })
            {
                Phone.Ui.Invoke(() => bar.Buttons.Cast<ApplicationBarIconButton>().Single(b => b.Text == button).RaiseClick());
                Assert.Equal(state, Phone.Read(() => media.CurrentState));
            }

            // The app bar must have exactly one menu item; after its click SystemMediaPlayer.Media
            // holds the full movie address.
            Phone.Ui.Invoke(() => bar.MenuItems.Cast<ApplicationBarMenuItem>().Single().RaiseClick());
            Assert.Equal(Movies + movie, Phone.Read(() => SystemMediaPlayer.Media.ToString()));
        }

        [Fact]
        public void AMovieThatIsNotServedShowsTheNotice()
        {
            // Nothing is served, so the three-day movie must show its notice with the spinner
            // collapsed.
            Web.Serve();
            var page = Phone.Open<MediaG153day>(Phone.Launch(), "/MediaG153day.xaml");

            Assert.Equal(Visibility.Visible, Phone.Read(() => Phone.Find<TextBlock>(page, "textBlock2").Visibility));
            Assert.Equal(Visibility.Collapsed, Phone.Read(() => Phone.Find<ProgressBar>(page, "progressbar2").Visibility));
        }
    }
}
