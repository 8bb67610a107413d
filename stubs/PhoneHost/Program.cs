// Stand-in for the phone: launches the app as the phone does (the first page from the app's
// manifest, App created on the UI thread, Launching, the RootFrame navigated there), shows the
// current page as text after each step, and takes one command a line on standard input:
// tap TEXT, back, deactivate, activate, quit (also at end of input; raises Closing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using Space_Weather_Alerts;

var ui = Dispatcher.Main;
string manifest = Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml");
string firstPage = (string)XDocument.Load(manifest).Descendants("DefaultTask").First().Attribute("NavigationPage");
var app = ui.Invoke(() => new App());
ui.Invoke(() =>
{
    PhoneApplicationService.Current.RaiseLaunching();
    app.RootFrame.Navigate(new Uri("/" + firstPage, UriKind.Relative));
});
var taps = Show();

string line;
while ((line = Console.ReadLine()?.Trim()) != null && line != "quit")
{
    Console.WriteLine("> " + line);
    if (line.StartsWith("tap "))
    {
        string text = line.Substring(4).Trim();
        var tap = taps.FirstOrDefault(t => string.Equals(t.text, text, StringComparison.OrdinalIgnoreCase));
        if (tap.action == null)
        {
            Console.WriteLine("Nothing on the screen shows \"" + text + "\".");
            continue;
        }
        ui.Invoke(tap.action);
    }
    else if (line == "back")
    {
        // Back on the first page leaves the app, as on the phone.
        if (!ui.Invoke(() => app.RootFrame.CanGoBack))
            break;
        ui.Invoke(() => app.RootFrame.GoBack());
    }
    else if (line == "deactivate")
        ui.Invoke(() => PhoneApplicationService.Current.RaiseDeactivated());
    else if (line == "activate")
        ui.Invoke(() => PhoneApplicationService.Current.RaiseActivated());
    else
    {
        Console.WriteLine("Commands: tap TEXT, back, deactivate, activate, quit.");
        continue;
    }
    taps = Show();
}
ui.Invoke(() => PhoneApplicationService.Current.RaiseClosing());
Console.WriteLine("The app has closed.");

// Waits until the app is idle, prints the screen and returns what can be tapped on it.
List<(string text, Action action)> Show()
{
    ui.WaitIdle();
    return ui.Invoke(() =>
    {
        var lines = new List<string>();
        var targets = new List<(string, Action)>();
        object page = app.RootFrame.Content;
        lines.Add("=== " + page?.GetType().Name + " ===");
        Walk(page, lines, targets);
        if (page is PhoneApplicationPage phonePage && phonePage.ApplicationBar is ApplicationBar bar && bar.IsVisible)
        {
            var buttons = bar.Buttons.Cast<ApplicationBarMenuItem>().ToList();
            var items = bar.MenuItems.Cast<ApplicationBarMenuItem>().ToList();
            lines.Add("app bar: " + string.Join(" ", buttons.Select(b => "[" + b.Text + "]")));
            lines.Add("app bar menu: " + string.Join(" ", items.Select(i => "[" + i.Text + "]")));
            targets.AddRange(buttons.Concat(items).Select(b => (b.Text, (Action)b.RaiseClick)));
        }
        if (SystemMediaPlayer.Media != null)
            lines.Add("system player: " + SystemMediaPlayer.Media);
        Console.WriteLine(string.Join(Environment.NewLine, lines) + Environment.NewLine);
        return targets;
    });
}

// Every visible element in tree order, as a line of text.
void Walk(object element, List<string> lines, List<(string, Action)> targets)
{
    if (element is UIElement shown && shown.Visibility != Visibility.Visible)
        return;
    switch (element)
    {
        case TextBlock text when !string.IsNullOrEmpty(text.Text):
            lines.Add(text.Text);
            break;
        case Button button:
            lines.Add("[" + button.Content + "]");
            targets.Add((button.Content?.ToString(), button.RaiseClick));
            break;
        case ProgressBar:
            lines.Add("(loading)");
            break;
        case Image image:
            lines.Add("image " + (image.Source as BitmapImage)?.UriSource + ": "
                + (image.IsOpened == null ? "loading" : image.IsOpened == true ? "opened" : "failed"));
            break;
        case MediaElement media:
            lines.Add("movie " + media.Source + ": " + media.CurrentState);
            break;
        case ListBox list:
            foreach (object item in list.ItemsSource ?? list.Items)
            {
                var texts = new List<string>();
                if (list.ItemTemplate?.LoadContent() is FrameworkElement entry)
                {
                    entry.DataContext = item;
                    Walk(entry, texts, new List<(string, Action)>());
                }
                else
                    texts.Add(item.ToString());
                lines.Add("- " + string.Join(" | ", texts));
                targets.AddRange(texts.Select(t => (t, (Action)(() => list.SelectedItem = item))));
            }
            break;
    }
    if (element is DependencyObject node)
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(node); i++)
            Walk(VisualTreeHelper.GetChild(node, i), lines, targets);
}
