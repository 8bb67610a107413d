/*
 * Checks the app's start-up, its set of pages and its navigation by driving a new App on the UI
 * dispatcher through Phone. Where pages download, Web.Serve empties the served files first. The
 * page list comes from the .xaml resources embedded in App's assembly, so adding or removing a
 * page there changes what every test expects. Tests run one at a time because the assembly turns
 * parallelization off. Each test raises Launching before it navigates the RootFrame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Space_Weather_Alerts;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        /// <summary>
        /// The XAML namespace, used to read the x:Class attribute that names each page's
        /// code-behind type.
        /// </summary>
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// The address of every page whose markup the app's assembly holds.
        /// </summary>
        private static List<string> PageAddresses()
        {
            // Resource names become addresses as they stand, with a "/" in front. App.xaml is
            // dropped because it holds the application, not a page.
            return typeof(App).Assembly.GetManifestResourceNames()
                .Where(name => name.EndsWith(".xaml") && name != "App.xaml")
                .Select(name => "/" + name)
                .ToList();
        }

        [Fact]
        public void EveryPageOpensAsItsClassWithEveryNamedElement()
        {
            // With no files given, Serve clears everything served before, so each downloading page
            // meets 404 answers rather than files left by an earlier test.
            Web.Serve();
            App app = Phone.Launch();
            var failures = new List<NavigationFailedEventArgs>();
            // Failures are collected so the wait below can end on a failed navigation as well as
            // on the expected page type, and the assertion then reports that failure's exception.
            Phone.Ui.Invoke(() => app.RootFrame.NavigationFailed += (sender, e) => failures.Add(e));
            foreach (string address in PageAddresses())
            {
                using (Stream markup = typeof(App).Assembly.GetManifestResourceStream(address.Substring(1)))
                {
                    // The x:Class value is the full type name that the page reached at this
                    // address must have.
                    string type = (string)XDocument.Load(markup).Root.Attribute(X + "Class");
                    Phone.Ui.Invoke(() => app.RootFrame.Navigate(new Uri(address, UriKind.Relative)));
                    Phone.Ui.WaitIdle(() => failures.Count > 0 || app.RootFrame.Content?.GetType().FullName == type);
                    Assert.True(failures.Count == 0, address + ": " + failures.FirstOrDefault()?.Exception);
                    object page = Phone.Read(() => app.RootFrame.Content);
                    Assert.Equal(type, page.GetType().FullName);
                    // Every non-public instance field declared on the page class must be non-null
                    // once the page has loaded, which covers the fields for named elements. Fields
                    // whose names contain '<' are left out.
                    foreach (FieldInfo field in page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                                 .Where(f => !f.Name.Contains('<')))
                        Assert.True(field.GetValue(page) != null, address + " has no element " + field.Name);
                }
            }
        }

        /// <summary>
        /// Launched as the phone stand-in launches it, the app shows MainPage with one entry per
        /// page (all but the start page and the 1-day movie, which the movies page opens); with
        /// the page test above, every entry's address opens its page.
        /// </summary>
        [Fact]
        public void StartShowsTheMenuOfEveryScreen()
        {
            string manifest = Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml");
            // Single throws unless the manifest has exactly one DefaultTask, so the start page is
            // unambiguous.
            string first = (string)XDocument.Load(manifest).Descendants("DefaultTask").Single().Attribute("NavigationPage");
            App app = Phone.Launch();
            // Open asserts that the content is a MainPage, so a manifest naming any other start
            // page fails here.
            var page = Phone.Open<MainPage>(app, "/" + first);

            var entries = Phone.Read(() => Phone.Find<ListBox>(page, "MainListBox").ItemsSource.Cast<RSSItem>().ToList());
            // Both sides are sorted before comparing, so the menu's order does not matter, but a
            // duplicated or missing link fails.
            var expected = PageAddresses().Except(new[] { "/MainPage.xaml", "/MediaG151day.xaml" });
            Assert.Equal(expected.OrderBy(a => a), entries.Select(e => e.Link).OrderBy(a => a));
            Assert.All(entries, e => Assert.False(string.IsNullOrEmpty(e.Title)));
        }

        [Fact]
        public void TappingAnEntryOpensItsPageAndBackShowsTheMenuAgain()
        {
            Web.Serve();
            App app = Phone.Launch();
            var menu = Phone.Open<MainPage>(app, "/MainPage.xaml");
            int loaded = 0;
            // The menu has already loaded during Open, so only a load that happens after this
            // point is counted; the final assertion expects exactly one, on going back.
            Phone.Ui.Invoke(() => menu.Loaded += (sender, e) => loaded++);

            Phone.Ui.Invoke(() =>
            {
                var list = (ListBox)menu.FindName("MainListBox");
                // Setting SelectedItem acts as the tap. Single requires exactly one entry titled
                // "nasa news".
                list.SelectedItem = list.ItemsSource.Cast<RSSItem>().Single(e => e.Title == "nasa news");
            });
            Phone.Ui.WaitIdle();
            Assert.IsType<NASANews>(Phone.Read(() => app.RootFrame.Content));
            // After navigating, the menu's selection is back at -1, so choosing the same entry
            // again would raise a change.
            Assert.Equal(-1, Phone.Read(() => Phone.Find<ListBox>(menu, "MainListBox").SelectedIndex));

            Phone.Ui.Invoke(() => app.RootFrame.GoBack());
            Phone.Ui.WaitIdle();
            // Assert.Same shows that going back returns to the same MainPage instance rather than
            // a new one.
            Assert.Same(menu, Phone.Read(() => app.RootFrame.Content));
            Assert.Equal(1, loaded);
        }

        [Fact]
        public void LeavingAndReturningReloadsTheMenuOnlyWhenItWasLost()
        {
            App app = Phone.Launch();
            var page = Phone.Open<MainPage>(app, "/MainPage.xaml");
            var before = Phone.Read(() => App.ViewModel.Items.ToList());

            Phone.Ui.Invoke(() => PhoneApplicationService.Current.RaiseDeactivated());
            Phone.Ui.Invoke(() => PhoneApplicationService.Current.RaiseActivated());
            // Deactivating and reactivating while the view model still exists must leave the same
            // items.
            Assert.Equal(before, Phone.Read(() => App.ViewModel.Items.ToList()));

            // A view model lost while away is made and loaded again.
            typeof(App).GetField("viewModel", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Phone.Ui.Invoke(() => PhoneApplicationService.Current.RaiseActivated());
            // Only Links are compared, since the reloaded entries need not be the same objects.
            Assert.Equal(before.Select(e => e.Link), Phone.Read(() => App.ViewModel.Items.Select(e => e.Link).ToList()));
        }
    }
}
