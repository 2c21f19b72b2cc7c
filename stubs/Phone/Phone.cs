// A plain stand-in of the phone's Microsoft.Phone.Controls (with the toolkit's gestures),
// Microsoft.Phone.Shell and Microsoft.Phone.Tasks. The phone's own acts (flick, back key, close)
// are members of PhoneApplicationFrame.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : Page
    {
        public ApplicationBar ApplicationBar { get; set; }

        protected virtual void OnBackKeyPress(CancelEventArgs e) { }

        internal void BackKeyPress(CancelEventArgs e) { OnBackKeyPress(e); }
    }

    public class PhoneApplicationFrame
    {
        readonly Stack<PhoneApplicationPage> backStack = new Stack<PhoneApplicationPage>();

        public PhoneApplicationPage Content { get; private set; }
        public bool IsClosed { get; private set; }

        /// <summary>Opens the page whose XAML the uri names, with the query string as its QueryString.</summary>
        public void Navigate(Uri source)
        {
            string[] parts = source.OriginalString.Split('?');
            string className = Xaml.Read(source).Attribute(Xaml.X + "Class").Value;
            var page = (PhoneApplicationPage)Activator.CreateInstance(Application.Current.GetType().Assembly.GetType(className));
            page.NavigationService = new NavigationService(this);
            page.NavigationContext = new NavigationContext
            {
                QueryString = (parts.Length > 1 ? parts[1] : "").Split('&').Where(pair => pair.Length > 0)
                    .Select(pair => pair.Split('=')).ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1]))
            };
            if (Content != null)
            {
                Content.NavigatedFrom();
                backStack.Push(Content);
            }
            Content = page;
            page.NavigatedTo();
        }

        public void GoBack()
        {
            Content.NavigatedFrom();
            Content = backStack.Pop();
            Content.NavigatedTo();
        }

        /// <summary>The phone's act: a flick on the page reaches its gesture listeners.</summary>
        public void Flick(double horizontalVelocity, double verticalVelocity)
        {
            var e = new FlickGestureEventArgs { HorizontalVelocity = horizontalVelocity, VerticalVelocity = verticalVelocity };
            var elements = new List<UIElement> { Content };
            for (int i = 0; i < elements.Count; i++) elements.AddRange(elements[i].VisualChildren);
            foreach (GestureListener listener in elements.Select(GestureService.GetGestureListener).Where(l => l != null))
                listener.RaiseFlick(e);
        }

        /// <summary>The phone's act: the back key. Unless the page cancels it, it goes back, or on the
        /// first page closes the app.</summary>
        public void PressBack()
        {
            var e = new CancelEventArgs();
            Content.BackKeyPress(e);
            if (e.Cancel) return;
            if (backStack.Count > 0) GoBack();
            else Close();
        }

        /// <summary>The phone's act: the app closes, and its settings are saved.</summary>
        public void Close()
        {
            Content.NavigatedFrom();
            IsolatedStorageSettings.ApplicationSettings.Save();
            IsClosed = true;
        }
    }

    public static class GestureService
    {
        static readonly Dictionary<UIElement, GestureListener> listeners = new Dictionary<UIElement, GestureListener>();

        public static GestureListener GetGestureListener(UIElement obj)
        {
            GestureListener listener;
            listeners.TryGetValue(obj, out listener);
            return listener;
        }

        public static void SetGestureListener(UIElement obj, GestureListener value) { listeners[obj] = value; }
    }

    public class GestureListener
    {
        public event EventHandler<FlickGestureEventArgs> Flick;

        internal void RaiseFlick(FlickGestureEventArgs e)
        {
            if (Flick != null) Flick(this, e);
        }
    }

    public class FlickGestureEventArgs : EventArgs
    {
        public double HorizontalVelocity { get; internal set; }
        public double VerticalVelocity { get; internal set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public interface IApplicationBarMenuItem
    {
        string Text { get; set; }
        event EventHandler Click;
    }

    public class ApplicationBarMenuItem : IApplicationBarMenuItem
    {
        public string Text { get; set; }
        public event EventHandler Click;

        /// <summary>The phone's act: the user taps this item.</summary>
        public void Tap()
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem { }

    public class ApplicationBar
    {
        public bool IsVisible { get; set; } = true;
        public List<ApplicationBarMenuItem> Buttons { get; } = new List<ApplicationBarMenuItem>();
        public List<ApplicationBarMenuItem> MenuItems { get; } = new List<ApplicationBarMenuItem>();
    }
}

namespace Microsoft.Phone.Tasks
{
    public enum MarketplaceContentType { Applications }

    /// <summary>Prints the search that the phone's marketplace would open.</summary>
    public class MarketplaceSearchTask
    {
        public MarketplaceContentType ContentType { get; set; }
        public string SearchTerms { get; set; }

        public void Show() { Console.WriteLine("[Marketplace] search " + ContentType + ": " + SearchTerms); }
    }

    /// <summary>Prints the e-mail that the phone would compose.</summary>
    public class EmailComposeTask
    {
        public string To { get; set; }
        public string Subject { get; set; }

        public void Show() { Console.WriteLine("[E-mail] to " + To + ", subject: " + Subject); }
    }
}
