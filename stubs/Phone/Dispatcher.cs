// Stand-in for the platform (Silverlight for Windows Phone): the one UI thread. Queued work runs
// there one item at a time, under a SynchronizationContext that posts back to the same queue, so
// WebClient completions, image and media events, taps and navigation all arrive on it. The phone
// stand-in and the tests run the app on it and pump it with WaitIdle.
using System.Collections.Concurrent;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// The app's one UI thread, started on first use.
        /// </summary>
        public static Dispatcher Main { get; } = new Dispatcher();

        private readonly BlockingCollection<(Action work, bool counts)> queue = new BlockingCollection<(Action, bool)>();
        private readonly Thread thread;
        private long lastWork = Environment.TickCount64;
        private int pending;
        private volatile bool running;
        private Exception failure;

        private Dispatcher()
        {
            thread = new Thread(Run) { IsBackground = true, Name = "UI thread" };
            thread.Start();
        }

        private void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(this));
            foreach (var item in queue.GetConsumingEnumerable())
            {
                running = item.counts;
                try
                {
                    item.work();
                }
                catch (Exception e)
                {
                    // As on the phone: the app's UnhandledException sees it first; if it is not
                    // handled there, the app is over and the pump reports it.
                    var args = new ApplicationUnhandledExceptionEventArgs();
                    Application.Current?.RaiseUnhandledException(args);
                    if (!args.Handled)
                        failure = e;
                }
                if (item.counts)
                    Interlocked.Exchange(ref lastWork, Environment.TickCount64);
                running = false;
            }
        }

        public bool CheckAccess()
        {
            return Thread.CurrentThread == thread;
        }

        public void BeginInvoke(Action work)
        {
            queue.Add((work, true));
        }

        /// <summary>
        /// Runs work on the UI thread and waits for its result; exceptions come back to the caller.
        /// </summary>
        public T Invoke<T>(Func<T> work)
        {
            return Invoke(work, true);
        }

        public void Invoke(Action work)
        {
            Invoke(() => { work(); return 0; }, true);
        }

        private T Invoke<T>(Func<T> work, bool counts)
        {
            if (CheckAccess())
                return work();
            var done = new TaskCompletionSource<T>();
            queue.Add((() =>
            {
                try { done.SetResult(work()); }
                catch (Exception e) { done.SetException(e); }
            }, counts));
            return done.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits until the condition (read on the UI thread) holds, or until no work has run and no
        /// download has been pending for idleSeconds, at most maxSeconds. An exception that the app
        /// left unhandled is thrown here.
        /// </summary>
        public void WaitIdle(Func<bool> until = null, double idleSeconds = 1, double maxSeconds = 20)
        {
            long end = Environment.TickCount64 + (long)(maxSeconds * 1000);
            while (Environment.TickCount64 < end)
            {
                var error = Interlocked.Exchange(ref failure, null);
                if (error != null)
                    ExceptionDispatchInfo.Throw(error);
                if (until != null && Invoke(until, false))
                    return;
                if (queue.Count == 0 && !running && Volatile.Read(ref pending) == 0
                    && Environment.TickCount64 - Interlocked.Read(ref lastWork) >= idleSeconds * 1000)
                    return;
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Counts a pending asynchronous operation (a download) until OperationCompleted; the UI
        /// thread is not idle while one is pending.
        /// </summary>
        internal void OperationStarted()
        {
            Interlocked.Increment(ref pending);
        }

        internal void OperationCompleted()
        {
            Interlocked.Decrement(ref pending);
        }

        /// <summary>
        /// Downloads uri on a worker (through the HTTP proxy setting) and hands the body, or the
        /// error, to done on the UI thread.
        /// </summary>
        internal void Download(Uri uri, Action<byte[], Exception> done)
        {
            OperationStarted();
            Task.Run(async () =>
            {
                byte[] body = null;
                Exception error = null;
                try
                {
                    using (var client = new HttpClient())
                        body = await client.GetByteArrayAsync(uri);
                }
                catch (Exception e)
                {
                    error = e;
                }
                BeginInvoke(() => done(body, error));
                OperationCompleted();
            });
        }
    }

    public class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher dispatcher;

        public DispatcherSynchronizationContext(Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            dispatcher.BeginInvoke(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            dispatcher.Invoke(() => d(state));
        }

        /// <summary>
        /// WebClient's asynchronous calls report here while they run.
        /// </summary>
        public override void OperationStarted()
        {
            dispatcher.OperationStarted();
        }

        public override void OperationCompleted()
        {
            dispatcher.OperationCompleted();
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}
