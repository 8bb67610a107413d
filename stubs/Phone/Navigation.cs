// Stand-in for the platform (Silverlight for Windows Phone): pages, the frame and its navigation.
// Navigate finds the page's markup embedded in the app's assembly, creates its x:Class, shows it,
// raises Navigated and then the page's Loaded; GoBack shows the previous page instance again.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;
        private readonly Stack<object> backStack = new Stack<object>();

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack
        {
            get { return backStack.Count > 0; }
        }

        /// <summary>
        /// Starts the navigation to "/Page.xaml"; it completes on the UI thread.
        /// </summary>
        public bool Navigate(Uri source)
        {
            Dispatcher.Main.BeginInvoke(() =>
            {
                object page;
                try
                {
                    // The part after a question mark is dropped and kept nowhere, unlike the
                    // phone, where the opened page can read it from NavigationContext.QueryString.
                    string name = source.OriginalString.TrimStart('/').Split('?')[0];
                    var assembly = Application.Current.GetType().Assembly;
                    XElement markup = XamlLoader.Read(assembly, name)
                        ?? throw new InvalidOperationException("No page at " + source);
                    string type = (string)markup.Attribute(XamlLoader.X + "Class");
                    page = Activator.CreateInstance(assembly.GetType(type, true));
                }
                catch (Exception e)
                {
                    frame.RaiseNavigationFailed(new NavigationFailedEventArgs(e.InnerException ?? e));
                    return;
                }
                if (frame.Content != null)
                    backStack.Push(frame.Content);
                Show(page);
            });
            return true;
        }

        public void GoBack()
        {
            // With an empty back stack, Pop throws later on the UI thread and reaches the app's
            // UnhandledException, unlike the phone, whose GoBack throws InvalidOperationException
            // to the caller.
            Dispatcher.Main.BeginInvoke(() => Show(backStack.Pop()));
        }

        private void Show(object page)
        {
            if (page is Microsoft.Phone.Controls.PhoneApplicationPage phonePage)
                phonePage.NavigationService = this;
            frame.Content = page;
            frame.RaiseNavigated(new NavigationEventArgs());
            (page as FrameworkElement)?.RaiseLoaded();
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        private readonly NavigationService navigationService;

        public PhoneApplicationFrame()
        {
            navigationService = new NavigationService(this);
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack
        {
            get { return navigationService.CanGoBack; }
        }

        public bool Navigate(Uri source)
        {
            return navigationService.Navigate(source);
        }

        public void GoBack()
        {
            navigationService.GoBack();
        }

        internal void RaiseNavigated(NavigationEventArgs e)
        {
            Navigated?.Invoke(this, e);
        }

        internal void RaiseNavigationFailed(NavigationFailedEventArgs e)
        {
            NavigationFailed?.Invoke(this, e);
        }
    }

    public class Pivot : ItemsControl
    {
    }

    public class PivotItem : ContentControl
    {
    }
}
