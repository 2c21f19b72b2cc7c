// A plain stand-in of the phone's System.Windows.Controls and System.Windows.Shapes: plain CLR
// properties, no layout pass; an element sits where Canvas.Left/Top and its RenderTransform put it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows.Navigation;

namespace System.Windows.Controls
{
    public class UIElementCollection : Collection<UIElement>
    {
        readonly UIElement owner;

        internal UIElementCollection(UIElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, UIElement item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel() { Children = new UIElementCollection(this); }

        public Brush Background { get; set; }
        public UIElementCollection Children { get; private set; }

        internal override IEnumerable<UIElement> VisualChildren { get { return Children; } }
    }

    public class Grid : Panel { }

    public class StackPanel : Panel { }

    public class Canvas : Panel
    {
        public static double GetLeft(UIElement element) { return element.Left; }
        public static void SetLeft(UIElement element, double length) { element.Left = length; }
        public static double GetTop(UIElement element) { return element.Top; }
        public static void SetTop(UIElement element, double length) { element.Top = length; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class Slider : FrameworkElement
    {
        double value;

        public double Minimum { get; set; }
        public double Maximum { get; set; } = 10;
        public event RoutedPropertyChangedEventHandler<double> ValueChanged;

        /// <summary>Kept within Minimum and Maximum; ValueChanged is raised when it changes.</summary>
        public double Value
        {
            get { return value; }
            set
            {
                double oldValue = this.value;
                this.value = Math.Max(Minimum, Math.Min(Maximum, value));
                // The event arguments carry no old or new value here, unlike Silverlight's, which
                // pass both.
                if (this.value != oldValue && ValueChanged != null)
                    ValueChanged(this, new RoutedPropertyChangedEventArgs<double>());
            }
        }
    }

    public class Page : FrameworkElement
    {
        UIElement content;

        public UIElement Content
        {
            get { return content; }
            // A null content throws here on value.Parent, while Silverlight's Page accepts null as
            // its content.
            set { content = value; value.Parent = this; }
        }

        public NavigationService NavigationService { get; internal set; }
        public NavigationContext NavigationContext { get; internal set; }

        internal override IEnumerable<UIElement> VisualChildren { get { return new[] { content }; } }

        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }
        protected virtual void OnNavigatedFrom(NavigationEventArgs e) { }

        internal void NavigatedTo() { OnNavigatedTo(new NavigationEventArgs()); }
        internal void NavigatedFrom() { OnNavigatedFrom(new NavigationEventArgs()); }
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
        public Brush Fill { get; set; }

        // Rectangles and ellipses hold their boxes.
        internal override bool Holds(Point point)
        {
            return point.X >= 0 && point.Y >= 0 && point.X <= Width && point.Y <= Height;
        }
    }

    public class Rectangle : Shape { }

    /// <summary>
    /// An ellipse is hit anywhere in its bounding box here, where Silverlight's hit test follows
    /// its curved outline.
    /// </summary>
    public class Ellipse : Shape { }

    public class Path : Shape
    {
        public Geometry Data { get; set; }

        internal override bool Holds(Point point) { return Data != null && Data.Contains(point); }
    }
}
