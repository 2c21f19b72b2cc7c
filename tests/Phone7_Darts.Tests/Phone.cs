using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Phone7_Darts;
using Xunit;

// The tests share the current App, the settings and the frame clock.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Phone7_Darts.Tests
{
    /// <summary>Starts the app as the phone does and plays the user's part.</summary>
    static class Phone
    {
        /// <summary>A new start on a phone whose settings hold only the given values.</summary>
        public static PhoneApplicationFrame Start(params (string Key, object Value)[] stored)
        {
            IsolatedStorageSettings.ApplicationSettings.Clear();
            foreach ((string key, object value) in stored) IsolatedStorageSettings.ApplicationSettings[key] = value;
            foreach (FieldInfo setting in typeof(Settings).GetFields())
                setting.FieldType.GetMethod("ForceRefresh").Invoke(setting.GetValue(null), null);
            return Open();
        }

        /// <summary>Starts App again, as the phone does after the app was closed.</summary>
        public static PhoneApplicationFrame Open()
        {
            PhoneApplicationFrame frame = new App().RootFrame;
            frame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return frame;
        }

        public static T Find<T>(this PhoneApplicationFrame frame, string name)
        {
            return (T)frame.Content.FindName(name);
        }

        public static string Text(this PhoneApplicationFrame frame, string name)
        {
            return frame.Find<TextBlock>(name).Text;
        }

        public static Color Fill(this PhoneApplicationFrame frame, string name)
        {
            return ((SolidColorBrush)frame.Find<System.Windows.Shapes.Shape>(name).Fill).Color;
        }

        /// <summary>A flick, then frames until the animations it started have ended.</summary>
        public static void Throw(this PhoneApplicationFrame frame, double horizontalVelocity, double verticalVelocity)
        {
            frame.Flick(horizontalVelocity, verticalVelocity);
            CompositionTarget.Settle();
        }

        /// <summary>A tap on the app bar button or menu item of that text.</summary>
        public static void Choose(this PhoneApplicationFrame frame, string text)
        {
            frame.Content.ApplicationBar.Buttons.Concat(frame.Content.ApplicationBar.MenuItems).First(item => item.Text == text).Tap();
            CompositionTarget.Settle();
        }
    }
}
