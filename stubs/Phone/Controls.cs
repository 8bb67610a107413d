// Stand-in for the platform (Silverlight for Windows Phone): the controls that the app's markup and
// code use. An image or a movie downloads its source through the HTTP proxy setting and raises its
// opened or failed event on the UI thread; nothing is drawn or played.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public IList Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Control : FrameworkElement
    {
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        /// <summary>
        /// A tap on the button.
        /// </summary>
        public void RaiseClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class ProgressBar : Control
    {
    }

    public class ItemsControl : Control
    {
        public IList Items { get; } = new List<object>();

        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }
    }

    public class ListBox : ItemsControl
    {
        private object selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;

        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        /// <summary>
        /// The place of SelectedItem in ItemsSource, or -1; setting -1 clears the selection.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedItem == null ? -1 : (ItemsSource ?? Items).Cast<object>().ToList().IndexOf(selectedItem); }
            set { SelectedItem = value < 0 ? null : (ItemsSource ?? Items).Cast<object>().ElementAt(value); }
        }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public class Image : FrameworkElement
    {
        private ImageSource source;

        public event EventHandler<RoutedEventArgs> ImageOpened;

        public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;

        /// <summary>
        /// Null while the source loads, then whether it opened as a picture.
        /// </summary>
        public bool? IsOpened { get; private set; }

        /// <summary>
        /// Setting a BitmapImage downloads its UriSource; ImageOpened follows for a PNG, JPEG or GIF
        /// body, ImageFailed for an HTTP error, no connection or a body that is no picture.
        /// </summary>
        public ImageSource Source
        {
            get { return source; }
            set
            {
                source = value;
                IsOpened = null;
                if (value is BitmapImage bitmap)
                    Dispatcher.Main.Download(bitmap.UriSource, (body, error) =>
                    {
                        if (error == null && !IsPicture(body))
                            error = new InvalidOperationException("The body of " + bitmap.UriSource + " is no picture.");
                        IsOpened = error == null;
                        if (error == null)
                            ImageOpened?.Invoke(this, new RoutedEventArgs());
                        else
                            ImageFailed?.Invoke(this, new ExceptionRoutedEventArgs(error));
                    });
            }
        }

        private static bool IsPicture(byte[] body)
        {
            return body.AsSpan().StartsWith(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A })
                || body.AsSpan().StartsWith(new byte[] { 0xFF, 0xD8, 0xFF })
                || body.AsSpan().StartsWith("GIF8"u8);
        }
    }

    public class MediaElement : FrameworkElement
    {
        private Uri source;

        public event RoutedEventHandler MediaOpened;

        public event EventHandler<ExceptionRoutedEventArgs> MediaFailed;

        public MediaElementState CurrentState { get; private set; } = MediaElementState.Closed;

        /// <summary>
        /// Setting it downloads the movie; an MP4 body (an ftyp box) opens and plays, anything else
        /// raises MediaFailed.
        /// </summary>
        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                CurrentState = MediaElementState.Opening;
                Dispatcher.Main.Download(value, (body, error) =>
                {
                    if (error == null && (body.Length < 8 || Encoding.ASCII.GetString(body, 4, 4) != "ftyp"))
                        error = new InvalidOperationException("The body of " + value + " is no MP4 movie.");
                    if (error != null)
                    {
                        CurrentState = MediaElementState.Closed;
                        MediaFailed?.Invoke(this, new ExceptionRoutedEventArgs(error));
                        return;
                    }
                    CurrentState = MediaElementState.Playing;
                    MediaOpened?.Invoke(this, new RoutedEventArgs());
                });
            }
        }

        public void Play()
        {
            CurrentState = MediaElementState.Playing;
        }

        public void Pause()
        {
            CurrentState = MediaElementState.Paused;
        }

        public void Stop()
        {
            CurrentState = MediaElementState.Stopped;
        }
    }
}

namespace System.Windows.Media
{
    public class ImageSource : DependencyObject
    {
    }

    public enum MediaElementState
    {
        Closed,
        Opening,
        Playing,
        Paused,
        Stopped
    }

    /// <summary>
    /// The element tree: a panel's children, a content control's content, an items control's
    /// element items.
    /// </summary>
    public static class VisualTreeHelper
    {
        public static int GetChildrenCount(DependencyObject reference)
        {
            return Children(reference).Count;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            return Children(reference)[childIndex];
        }

        private static List<DependencyObject> Children(DependencyObject reference)
        {
            switch (reference)
            {
                case Controls.Panel panel:
                    return panel.Children.OfType<DependencyObject>().ToList();
                case Controls.ContentControl content:
                    return new[] { content.Content }.OfType<DependencyObject>().ToList();
                case Controls.ItemsControl items:
                    return items.Items.OfType<DependencyObject>().ToList();
                default:
                    return new List<DependencyObject>();
            }
        }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; private set; }
    }
}
