using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Phone.Shell;
using Space_Weather_Alerts;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The web stand-in, started once in this process on a free loopback port over a folder that
    /// the tests write; the app's downloads reach it through the HTTP proxy setting.
    /// </summary>
    internal static class Web
    {
        private static readonly string root = Directory.CreateTempSubdirectory("www").FullName;

        public static readonly byte[] Png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 0 };

        static Web()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string[] args = { "--urls", "http://127.0.0.1:" + port, "--root", root };
            new Thread(() => Assembly.Load("Web").EntryPoint.Invoke(null, new object[] { args })) { IsBackground = true }.Start();
            for (int tries = 0; ; tries++)
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        break;
                }
                catch (SocketException) when (tries < 200)
                {
                    Thread.Sleep(50);
                }
            var proxy = new WebProxy("http://127.0.0.1:" + port);
            HttpClient.DefaultProxy = proxy;
            WebRequest.DefaultWebProxy = proxy;
        }

        /// <summary>
        /// From now on the stand-in serves these bodies, by URL, and nothing else.
        /// </summary>
        public static void Serve(IEnumerable<KeyValuePair<string, byte[]>> files)
        {
            foreach (string folder in Directory.GetDirectories(root))
                Directory.Delete(folder, true);
            foreach (var file in files)
            {
                var uri = new Uri(file.Key);
                string path = Path.Combine(root, uri.Host, uri.AbsolutePath.TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, file.Value);
            }
        }

        public static void Serve(params (string url, string body)[] files)
        {
            Serve(files.Select(f => new KeyValuePair<string, byte[]>(f.url, Encoding.UTF8.GetBytes(f.body))));
        }
    }

    /// <summary>
    /// Runs the app on the platform stand-in's UI thread as the phone does.
    /// </summary>
    internal static class Phone
    {
        public static readonly Dispatcher Ui = Dispatcher.Main;

        /// <summary>
        /// Creates App and raises Launching, as the phone starts the app.
        /// </summary>
        public static App Launch()
        {
            return Ui.Invoke(() =>
            {
                var app = new App();
                PhoneApplicationService.Current.RaiseLaunching();
                return app;
            });
        }

        /// <summary>
        /// Navigates the app's RootFrame to address and waits until the app is idle.
        /// </summary>
        public static T Open<T>(App app, string address) where T : FrameworkElement
        {
            Ui.Invoke(() => app.RootFrame.Navigate(new Uri(address, UriKind.Relative)));
            Ui.WaitIdle();
            return Ui.Invoke(() => Assert.IsAssignableFrom<T>(app.RootFrame.Content));
        }

        /// <summary>
        /// Reads on the UI thread.
        /// </summary>
        public static T Read<T>(Func<T> read)
        {
            return Ui.Invoke(read);
        }

        public static T Find<T>(FrameworkElement page, string name)
        {
            return Read(() => (T)page.FindName(name));
        }

        /// <summary>
        /// Every element of the page's tree of type T, in tree order.
        /// </summary>
        public static List<T> All<T>(DependencyObject element)
        {
            return Read(() =>
            {
                var found = new List<T>();
                void Walk(DependencyObject node)
                {
                    if (node is T match)
                        found.Add(match);
                    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(node); i++)
                        Walk(VisualTreeHelper.GetChild(node, i));
                }
                Walk(element);
                return found;
            });
        }
    }
}
