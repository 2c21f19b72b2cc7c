/*
 * Checks the about page and the main page's ad, each on a new App from Phone.Start. The about test
 * captures console output to compare what tapping the page's two links prints, and restores the
 * console in a finally block. The ad test sets the PHONE_POSITION variable before each start and
 * clears it afterwards, so later tests start without a position.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Controls;
using Xunit;

namespace Phone7_Darts.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutPageShowsNameAndVersionAndOpensItsLinks()
        {
            PhoneApplicationFrame frame = Phone.Start();
            TextWriter output = Console.Out;
            var printed = new StringWriter();
            try
            {
                Console.SetOut(printed);
                frame.Choose("about");
                Assert.Equal("PHONE7_DARTS", frame.Text("ApplicationName"));
                Assert.Equal("version 1.0.0.0", frame.Text("VersionTextBlock"));
                frame.Find<UIElement>("ViewMoreTextBlock").Tap();
                frame.Find<UIElement>("SupportTextBlock").Tap();
                // Carriage returns are removed so the expected text matches whichever newline the
                // platform writes.
                Assert.Equal("[Marketplace] search Applications: torsania\n[E-mail] to support@darts.example, subject: Feedback on Phone7_Darts 1.0.0.0\n",
                    printed.ToString().Replace("\r", ""));

                // opened without an appName, the markup's title stays and no e-mail is composed
                printed.GetStringBuilder().Clear();
                frame.Navigate(new Uri("/AboutPage.xaml", UriKind.Relative));
                frame.Find<UIElement>("SupportTextBlock").Tap();
                Assert.Equal("ABOUT", frame.Text("ApplicationName"));
                Assert.Equal("", printed.ToString());
            }
            finally
            {
                Console.SetOut(output);
            }
            // Two presses are needed because the back stack holds the about page opened by
            // Navigate, then the one opened from the menu, with the main page beneath.
            frame.PressBack();
            frame.PressBack();
            Assert.IsType<MainPage>(frame.Content);
        }

        [Fact]
        public void AdShowsThePhonesFirstPositionOrNone()
        {
            try
            {
                Environment.SetEnvironmentVariable("PHONE_POSITION", "51.5,-0.12");
                AdControl ad = (AdControl)Phone.Start().Find<Grid>("AdPanel").Children[0];
                Assert.Equal((480, 80, 51.5, -0.12), (ad.Width, ad.Height, ad.Latitude, ad.Longitude));

                Environment.SetEnvironmentVariable("PHONE_POSITION", null);
                PhoneApplicationFrame frame = Phone.Start();
                ad = (AdControl)frame.Find<Grid>("AdPanel").Children[0];
                Assert.True(double.IsNaN(ad.Latitude) && double.IsNaN(ad.Longitude));
                ((MainPage)frame.Content).Dispose();
                ((MainPage)frame.Content).Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PHONE_POSITION", null);
            }
        }
    }
}
