// Stand-in for the platform (Silverlight for Windows Phone): the application service with its
// lifecycle events (raised when the phone stand-in or a test says so), the application bar, the
// media player launcher with a stand-in system player that only records what it was handed, and
// the trigger base class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Declared in App.xaml; the last one created is Current.
    /// </summary>
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;

        public void RaiseLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        public void RaiseActivated()
        {
            Activated?.Invoke(this, new ActivatedEventArgs());
        }

        public void RaiseDeactivated()
        {
            Deactivated?.Invoke(this, new DeactivatedEventArgs());
        }

        public void RaiseClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public class ApplicationBar
    {
        public bool IsVisible { get; set; }

        public IList Buttons { get; } = new List<object>();

        public IList MenuItems { get; } = new List<object>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        /// <summary>
        /// A tap on the item.
        /// </summary>
        public void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
    }
}

namespace Microsoft.Phone.Tasks
{
    public class MediaPlayerLauncher
    {
        public Uri Media { get; set; }

        /// <summary>
        /// Hands Media to the system player.
        /// </summary>
        public void Show()
        {
            SystemMediaPlayer.Media = Media;
        }
    }

    /// <summary>
    /// The stand-in system player: it only keeps the last movie it was handed.
    /// </summary>
    public static class SystemMediaPlayer
    {
        public static Uri Media { get; internal set; }
    }
}

namespace System.Windows.Interactivity
{
    public abstract class TriggerBase<T> : DependencyObject where T : DependencyObject
    {
        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
