// A plain stand-in of the phone's System.Windows.Media and .Imaging: colours, brushes, transforms,
// straight-line path geometry, the hit test and the frame clock; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media.Animation;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public override string ToString() { return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
    }

    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class ImageSource { }

    public abstract class Transform
    {
        /// <summary>Takes a point of the transformed space back to the untransformed one.</summary>
        internal abstract Point Inverse(Point point);
    }

    public class RotateTransform : Transform
    {
        public double Angle { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }

        internal override Point Inverse(Point point)
        {
            double radians = -Angle * Math.PI / 180, x = point.X - CenterX, y = point.Y - CenterY;
            return new Point(CenterX + x * Math.Cos(radians) - y * Math.Sin(radians),
                CenterY + x * Math.Sin(radians) + y * Math.Cos(radians));
        }
    }

    public class CompositeTransform : Transform
    {
        public double TranslateX { get; set; }
        public double TranslateY { get; set; }
        public double ScaleX { get; set; } = 1;
        public double ScaleY { get; set; } = 1;

        /// <summary>
        /// Only the translation is undone here; the scale is ignored, though the phone's
        /// CompositeTransform applies ScaleX and ScaleY, so a scaled element is hit-tested at its
        /// unscaled size.
        /// </summary>
        internal override Point Inverse(Point point) { return new Point(point.X - TranslateX, point.Y - TranslateY); }
    }

    /// <summary>Path data of straight lines only: "M x,y L x,y ... Z", several figures, even-odd.</summary>
    public class Geometry
    {
        readonly List<List<Point>> figures = new List<List<Point>>();

        internal Geometry(string data)
        {
            string[] tokens = data.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < tokens.Length; i++)
            {
                if (tokens[i] == "M") figures.Add(new List<Point>());
                if (char.IsLetter(tokens[i][0])) continue;
                figures[figures.Count - 1].Add(new Point(double.Parse(tokens[i], CultureInfo.InvariantCulture),
                    double.Parse(tokens[++i], CultureInfo.InvariantCulture)));
            }
        }

        internal bool Contains(Point point)
        {
            bool inside = false;
            foreach (List<Point> figure in figures)
            {
                for (int i = 0, j = figure.Count - 1; i < figure.Count; j = i++)
                {
                    Point a = figure[i], b = figure[j];
                    if ((a.Y > point.Y) != (b.Y > point.Y) &&
                        point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                        inside = !inside;
                }
            }
            return inside;
        }
    }

    public static class VisualTreeHelper
    {
        /// <summary>The visible elements of the subtree that hold the point, topmost first.</summary>
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
        {
            var ancestors = new List<UIElement>();
            for (UIElement element = subtree.Parent; element != null; element = element.Parent)
                ancestors.Insert(0, element);
            foreach (UIElement ancestor in ancestors)
                intersectingPoint = ancestor.ToLocal(intersectingPoint);
            var hits = new List<UIElement>();
            Collect(subtree, intersectingPoint, hits);
            return hits;
        }

        static void Collect(UIElement element, Point point, List<UIElement> hits)
        {
            if (element.Visibility != Visibility.Visible) return;
            point = element.ToLocal(point);
            foreach (UIElement child in element.VisualChildren.Reverse())
                Collect(child, point, hits);
            if (element.Holds(point)) hits.Add(element);
        }

        public static int GetChildrenCount(UIElement reference) { return reference.VisualChildren.Count(); }

        public static UIElement GetChild(UIElement reference, int childIndex) { return reference.VisualChildren.ElementAt(childIndex); }
    }

    /// <summary>The host raises a frame each 1/30 s of virtual time: storyboards step, then Rendering.</summary>
    public static class CompositionTarget
    {
        public static event EventHandler Rendering;

        /// <summary>The phone's act: one frame passes.</summary>
        public static void RaiseFrame()
        {
            Storyboard.StepAll();
            // Rendering fires only when the host calls RaiseFrame, not by itself on each displayed
            // frame as on the phone.
            if (Rendering != null) Rendering(null, EventArgs.Empty);
        }

        /// <summary>The phone's act: frames pass until no storyboard that ends is running.</summary>
        public static void Settle()
        {
            while (Storyboard.AnyEnding) RaiseFrame();
        }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
    }
}
