// A plain stand-in of the phone's System.Windows: application, elements and dialogs; no renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Resources;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public enum MessageBoxButton { OKCancel }

    public enum MessageBoxResult { OK, Cancel }

    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class Application
    {
        public Application() { Current = this; }

        public static Application Current { get; private set; }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Xaml.Load(component, resourceLocator);
        }

        /// <summary>The app assembly's embedded resource of the uri's path.</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            Stream stream = Xaml.OpenResource(uriResource);
            return stream == null ? null : new StreamResourceInfo { Stream = stream };
        }
    }

    public class UIElement
    {
        internal double Left, Top;

        public Visibility Visibility { get; set; }
        public Transform RenderTransform { get; set; }
        public UIElement Parent { get; internal set; }
        public event MouseButtonEventHandler MouseLeftButtonUp;

        internal virtual IEnumerable<UIElement> VisualChildren { get { return Enumerable.Empty<UIElement>(); } }

        internal virtual bool Holds(Point point) { return false; }

        /// <summary>The phone's act: the user taps this element.</summary>
        public void Tap()
        {
            if (MouseLeftButtonUp != null) MouseLeftButtonUp(this, new MouseButtonEventArgs());
        }

        /// <summary>Carries a point of the parent's coordinates into this element's.</summary>
        internal Point ToLocal(Point point)
        {
            point = new Point(point.X - Left, point.Y - Top);
            return RenderTransform == null ? point : RenderTransform.Inverse(point);
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        /// <summary>
        /// A plain list here, whereas the phone's Resources is a keyed ResourceDictionary.
        /// </summary>
        public List<object> Resources { get; } = new List<object>();

        public object FindName(string name)
        {
            object found;
            Names.TryGetValue(name, out found);
            return found;
        }
    }

    public delegate void RoutedPropertyChangedEventHandler<T>(object sender, RoutedPropertyChangedEventArgs<T> e);

    /// <summary>
    /// Empty here, without the OldValue and NewValue that the phone's args carry.
    /// </summary>
    public class RoutedPropertyChangedEventArgs<T> : EventArgs { }

    /// <summary>Prints the dialog and reads the answer from the next line of standard input.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("[" + caption + "] " + messageBoxText + " (ok/cancel)");
            string answer = Console.ReadLine();
            // Any line other than ok once trimmed, or no line at all, gives Cancel.
            return answer != null && answer.Trim() == "ok" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }
}

namespace System.Windows.Input
{
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseButtonEventArgs : EventArgs { }
}

namespace System.Windows.Navigation
{
    using Microsoft.Phone.Controls;

    /// <summary>
    /// Empty here, unlike the phone's, which carries the Uri and Content of the navigation.
    /// </summary>
    public class NavigationEventArgs : EventArgs { }

    public class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; internal set; }
    }

    public class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame) { this.frame = frame; }

        /// <summary>
        /// Returns nothing here, whereas the phone's Navigate returns a bool.
        /// </summary>
        public void Navigate(Uri source) { frame.Navigate(source); }

        public void GoBack() { frame.GoBack(); }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public Stream Stream { get; internal set; }
    }
}
