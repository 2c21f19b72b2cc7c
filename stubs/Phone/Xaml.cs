// The stand-in's XAML loader: builds a page's embedded XAML on its component by reflection.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        static readonly string[] PresentationNamespaces = { "System.Windows", "System.Windows.Controls",
            "System.Windows.Media", "System.Windows.Media.Animation", "System.Windows.Media.Imaging", "System.Windows.Shapes" };

        static readonly string[] ContentProperties = { "Children", "Content", "Buttons" };

        /// <summary>The app assembly's embedded resource that a uri such as
        /// "/Phone7_Darts;component/MainPage.xaml" or "Audio/dartHit.wav?x=y" names.</summary>
        internal static Stream OpenResource(Uri uri)
        {
            string path = uri.OriginalString.Split('?')[0];
            int component = path.IndexOf("component/");
            path = (component < 0 ? path : path.Substring(component + "component/".Length)).TrimStart('/');
            return Application.Current.GetType().Assembly.GetManifestResourceStream(path);
        }

        internal static XElement Read(Uri uri) { return XDocument.Load(OpenResource(uri)).Root; }

        internal static void Load(object component, Uri uri)
        {
            Build(Read(uri), component, (FrameworkElement)component);
        }

        static void Build(XElement element, object target, FrameworkElement scope)
        {
            Type type = target.GetType();
            if (target is Timeline) ((Timeline)target).Scope = scope;
            foreach (XAttribute attribute in element.Attributes())
            {
                string name = attribute.Name.LocalName;
                int dot = name.IndexOf('.');
                EventInfo handled = type.GetEvent(name);
                if (attribute.IsNamespaceDeclaration || attribute.Name == X + "Class")
                    continue;
                if (attribute.Name == X + "Name")
                {
                    scope.Names[attribute.Value] = target;
                    if (target is FrameworkElement) ((FrameworkElement)target).Name = attribute.Value;
                }
                else if (dot > 0)
                {
                    // an attached property: the owner's static SetMember
                    MethodInfo setter = FindType(element.GetDefaultNamespace(), name.Substring(0, dot)).GetMethod("Set" + name.Substring(dot + 1));
                    setter.Invoke(null, new[] { target, Parse(setter.GetParameters()[1].ParameterType, attribute.Value) });
                }
                else if (handled != null)
                {
                    MethodInfo handler = scope.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, scope, handler));
                }
                else
                {
                    PropertyInfo property = type.GetProperty(name);
                    property.SetValue(target, Parse(property.PropertyType, attribute.Value));
                }
            }
            foreach (XElement child in element.Elements())
            {
                string name = child.Name.LocalName;
                int dot = name.IndexOf('.');
                if (dot < 0)
                {
                    // The content property is the first of Children, Content and Buttons that the
                    // type has, whereas the phone's parser reads the type's ContentProperty
                    // attribute.
                    Set(target, type.GetProperty(ContentProperties.First(p => type.GetProperty(p) != null)), Create(child, scope));
                    continue;
                }
                // a property element Owner.Member: the target's own property, or an attached one
                string member = name.Substring(dot + 1);
                foreach (XElement item in child.Elements())
                {
                    if (type.GetProperty(member) != null)
                        Set(target, type.GetProperty(member), Create(item, scope));
                    else
                        FindType(child.Name.Namespace, name.Substring(0, dot)).GetMethod("Set" + member).Invoke(null, new[] { target, Create(item, scope) });
                }
            }
        }

        static void Set(object target, PropertyInfo property, object value)
        {
            if (property.CanWrite) property.SetValue(target, value);
            else ((IList)property.GetValue(target)).Add(value);
        }

        static object Create(XElement element, FrameworkElement scope)
        {
            object created = Activator.CreateInstance(FindType(element.Name.Namespace, element.Name.LocalName));
            Build(element, created, scope);
            return created;
        }

        /// <summary>The stand-in type of that name in the default XAML namespace, or the clr-namespace given.</summary>
        static Type FindType(XNamespace xmlns, string name)
        {
            string uri = xmlns.NamespaceName;
            string[] namespaces = uri.StartsWith("clr-namespace:") ? new[] { uri.Substring(14).Split(';')[0] } : PresentationNamespaces;
            return namespaces.Select(n => typeof(Xaml).Assembly.GetType(n + "." + name)).First(t => t != null);
        }

        /// <summary>Converts an attribute's text, or a stored setting's, to the type it is set to.</summary>
        internal static object Parse(Type type, string text)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(Brush)) return new SolidColorBrush((Color)Parse(typeof(Color), text));
            if (type == typeof(Geometry)) return new Geometry(text);
            if (type == typeof(ImageSource)) return new BitmapImage(new Uri(text, UriKind.RelativeOrAbsolute));
            if (type == typeof(Color))
            {
                if (!text.StartsWith("#")) return typeof(Colors).GetProperty(text).GetValue(null);
                uint argb = Convert.ToUInt32(text.Substring(1), 16) | (text.Length == 7 ? 0xFF000000 : 0);
                return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
            }
            PropertyInfo named = type.GetProperty(text, BindingFlags.Public | BindingFlags.Static);
            if (named != null) return named.GetValue(null);
            // Brace syntax such as a StaticResource or Binding markup extension is not evaluated
            // here as the phone's parser evaluates it; the text reaches ChangeType as it stands.
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
