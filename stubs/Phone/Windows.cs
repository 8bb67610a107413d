// Stand-in for the platform (Silverlight for Windows Phone): the System.Windows core types that the
// app, its markup, the phone stand-in and the tests use. No rendering, layout, styles or themes.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void RaiseUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            UnhandledException?.Invoke(this, e);
        }

        /// <summary>
        /// Builds the markup embedded as resourceLocator ("/Assembly;component/File.xaml") onto
        /// component, from the component's own assembly.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            string name = path.Substring(path.IndexOf("component/", StringComparison.Ordinal) + "component/".Length);
            XamlLoader.Load(component, XamlLoader.Read(component.GetType().Assembly, name));
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class DependencyObject
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class UIElement : DependencyObject
    {
        public Visibility Visibility { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        private object dataContext;
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        internal readonly List<(PropertyInfo property, string path)> bindings = new List<(PropertyInfo, string)>();

        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        /// <summary>
        /// Setting it gives every {Binding} of this element and of the elements below it its value.
        /// </summary>
        public object DataContext
        {
            get { return dataContext; }
            set
            {
                dataContext = value;
                ApplyBindings(this, value);
            }
        }

        private static void ApplyBindings(DependencyObject element, object context)
        {
            if (element is FrameworkElement framework)
                foreach (var binding in framework.bindings)
                    binding.property.SetValue(framework, context?.GetType().GetProperty(binding.path)?.GetValue(context));
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
                ApplyBindings(VisualTreeHelper.GetChild(element, i), context);
        }

        /// <summary>
        /// Finds an element that the markup loaded onto this one named with x:Name.
        /// </summary>
        public object FindName(string name)
        {
            names.TryGetValue(name, out object found);
            return found;
        }

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ExceptionRoutedEventArgs : RoutedEventArgs
    {
        public ExceptionRoutedEventArgs(Exception errorException)
        {
            ErrorException = errorException;
        }

        public Exception ErrorException { get; private set; }
    }

    /// <summary>
    /// Keeps its markup; LoadContent builds a new element tree from it each time.
    /// </summary>
    public class DataTemplate : DependencyObject
    {
        internal XElement Markup { get; set; }

        public DependencyObject LoadContent()
        {
            return (DependencyObject)XamlLoader.Create(Markup, null);
        }
    }
}

namespace System.Windows.Ink
{
    // Named only in using lines of the app.
    internal static class NamespaceMarker
    {
    }
}

namespace System.Windows.Media.Animation
{
    // Named only in using lines of the app.
    internal static class NamespaceMarker
    {
    }
}
