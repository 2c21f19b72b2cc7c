// The start: a console program that plays the phone's part. It starts App, navigates its frame to
// MainPage.xaml, then reads one command a line and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

static class Program
{
    static void Main()
    {
        PhoneApplicationFrame frame = new Phone7_Darts.App().RootFrame;
        frame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        PrintScreen(frame.Content);
        while (!frame.IsClosed)
        {
            string line = Console.ReadLine();
            string[] words = (line ?? "quit").Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : "";
            PhoneApplicationPage page = frame.Content;
            switch (words[0])
            {
                case "flick":
                    string[] velocities = argument.Split(' ');
                    frame.Flick(Number(velocities[0]), Number(velocities[1]));
                    break;
                case "tap":
                    ((UIElement)page.FindName(argument)).Tap();
                    break;
                case "button":
                    page.ApplicationBar.Buttons.First(b => b.Text == argument).Tap();
                    break;
                case "menu":
                    page.ApplicationBar.MenuItems.First(m => m.Text == argument).Tap();
                    break;
                case "slide":
                    string[] slide = argument.Split(' ');
                    ((Slider)page.FindName(slide[0])).Value = Number(slide[1]);
                    break;
                case "back":
                    frame.PressBack();
                    break;
                case "wait":
                    for (int frames = (int)(Number(argument) * 30); frames > 0; frames--) CompositionTarget.RaiseFrame();
                    break;
                case "quit":
                    frame.Close();
                    break;
                default:
                    Console.WriteLine("commands: flick VX VY, tap NAME, button TEXT, menu TEXT, slide NAME VALUE, back, wait SECONDS, quit");
                    continue;
            }
            if (frame.IsClosed) break;
            CompositionTarget.Settle();
            PrintScreen(frame.Content);
        }
        Console.WriteLine("(closed)");
    }

    static double Number(string text) { return double.Parse(text, CultureInfo.InvariantCulture); }

    static void PrintScreen(PhoneApplicationPage page)
    {
        Console.WriteLine("== " + page.GetType().Name + " ==");
        PrintElement(page);
        if (page.ApplicationBar != null && page.ApplicationBar.IsVisible)
        {
            Console.WriteLine("  buttons: " + string.Join(" | ", page.ApplicationBar.Buttons.Select(b => b.Text)));
            if (page.ApplicationBar.MenuItems.Count > 0)
                Console.WriteLine("  menu: " + string.Join(" | ", page.ApplicationBar.MenuItems.Select(m => m.Text)));
        }
    }

    /// <summary>Each visible named element with what it shows, and the ad control.</summary>
    static void PrintElement(UIElement element)
    {
        if (element.Visibility != Visibility.Visible) return;
        string name = ((FrameworkElement)element).Name;
        string shows = Shows(element);
        if (!string.IsNullOrEmpty(name) || element is AdControl) Console.WriteLine("  " + (name ?? element.GetType().Name) + ": " + shows);
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++) PrintElement(VisualTreeHelper.GetChild(element, i));
    }

    static string Shows(UIElement element)
    {
        if (element is TextBlock) return "\"" + ((TextBlock)element).Text.Replace("\n", "\\n") + "\"";
        if (element is Shape) return ((Shape)element).Fill is SolidColorBrush ? ((SolidColorBrush)((Shape)element).Fill).Color.ToString() : "no fill";
        if (element is Slider) return ((Slider)element).Value.ToString(CultureInfo.InvariantCulture);
        if (element is Image) return ((BitmapImage)((Image)element).Source).UriSource.ToString();
        if (element is Panel)
        {
            var panel = (Panel)element;
            return panel.Children.Count + " children" + (panel.Background is SolidColorBrush ? ", background " + ((SolidColorBrush)panel.Background).Color : "");
        }
        if (element is AdControl)
        {
            var ad = (AdControl)element;
            return "ad " + ad.Width + "x" + ad.Height + (double.IsNaN(ad.Latitude) ? ", no location" : string.Format(CultureInfo.InvariantCulture, " at {0},{1}", ad.Latitude, ad.Longitude));
        }
        return "";
    }
}
