using System.Windows;
using Microsoft.Phone.Controls;

namespace Phone7_Darts
{
    public class App : Application
    {
        /// <summary>
        /// The frame that holds the application's pages; the phone navigates it to MainPage.xaml.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            // create the frame the pages are shown in
            RootFrame = new PhoneApplicationFrame();
        }
    }
}
