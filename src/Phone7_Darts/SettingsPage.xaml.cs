/*
 * Settings page that shows the background, intro panel and four dartboard segment colors as filled
 * rectangles, and the number of darts on a slider. Tapping a rectangle navigates to
 * ColorPickerPage, passing the current color, its default and the setting's name in the query
 * string. On return, OnNavigatedTo reads the settings again, so a newly picked color appears. The
 * dart count is written back only when the page is left, and the slider is held to whole numbers
 * while it moves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace Phone7_Darts
{
    public partial class SettingsPage : PhoneApplicationPage
    {
        public SettingsPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Display the settings with the designated colors.
            BackgroundRectangle.Fill = new SolidColorBrush(Settings.BackgroundColor.Value);
            IntroPanelRectangle.Fill = new SolidColorBrush(Settings.IntroPanelColor.Value);
            DartSegmentRectangle1.Fill = new SolidColorBrush(Settings.DartboardSegmentColor1.Value);
            DartSegmentRectangle2.Fill = new SolidColorBrush(Settings.DartboardSegmentColor2.Value);
            DartSegmentRectangle3.Fill = new SolidColorBrush(Settings.DartboardSegmentColor3.Value);
            DartSegmentRectangle4.Fill = new SolidColorBrush(Settings.DartboardSegmentColor4.Value);
            NumDartsSlider.Value = Settings.NumDarts.Value;
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // Save the settings.
            Settings.NumDarts.Value = (int)NumDartsSlider.Value;
        }

        private void BackgroundRectangle_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Display the color picker page, letting the user modify the color of the background.
            string currentColor = Settings.BackgroundColor.Value.ToString().Substring(1);
            string defaultColor = Settings.BackgroundColor.DefaultValue.ToString().Substring(1);
            Settings.BackgroundColor.ForceRefresh();
            // settingName is the literal name of the Settings member, so the picker knows which
            // value the chosen color belongs to.
            NavigationService.Navigate(new Uri(String.Format("/ColorPickerPage.xaml?showOpacity={0}&currentColor={1}&defaultColor={2}&settingName={3}",
                "false", currentColor, defaultColor, "BackgroundColor"), UriKind.Relative));
        }

        private void IntroPanelRectangle_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Display the color picker page, letting the user modify the color of the intro panel.
            string currentColor = Settings.IntroPanelColor.Value.ToString().Substring(1);
            string defaultColor = Settings.IntroPanelColor.DefaultValue.ToString().Substring(1);
            Settings.IntroPanelColor.ForceRefresh();
            // Unlike the other handlers, this query passes no showOpacity value.
            NavigationService.Navigate(new Uri(String.Format("/ColorPickerPage.xaml?&currentColor={0}&defaultColor={1}&settingName={2}",
                currentColor, defaultColor, "IntroPanelColor"), UriKind.Relative));
        }

        private void DartboardSegmentRectangle1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Display the color picker page, letting the user modify the color of the segment.
            string currentColor = Settings.DartboardSegmentColor1.Value.ToString().Substring(1);
            string defaultColor = Settings.DartboardSegmentColor1.DefaultValue.ToString().Substring(1);
            Settings.DartboardSegmentColor1.ForceRefresh();
            NavigationService.Navigate(new Uri(String.Format("/ColorPickerPage.xaml?showOpacity={0}&currentColor={1}&defaultColor={2}&settingName={3}",
                "false", currentColor, defaultColor, "DartboardSegmentColor1"), UriKind.Relative));
        }

        private void DartboardSegmentRectangle2_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Display the color picker page, letting the user modify the color of the segment.
            string currentColor = Settings.DartboardSegmentColor2.Value.ToString().Substring(1);
            string defaultColor = Settings.DartboardSegmentColor2.DefaultValue.ToString().Substring(1);
            Settings.DartboardSegmentColor2.ForceRefresh();
            NavigationService.Navigate(new Uri(String.Format("/ColorPickerPage.xaml?showOpacity={0}&currentColor={1}&defaultColor={2}&settingName={3}",
                "false", currentColor, defaultColor, "DartboardSegmentColor2"), UriKind.Relative));
        }

        private void DartboardSegmentRectangle3_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Display the color picker page, letting the user modify the color of the segment.
            string currentColor = Settings.DartboardSegmentColor3.Value.ToString().Substring(1);
            string defaultColor = Settings.DartboardSegmentColor3.DefaultValue.ToString().Substring(1);
            Settings.DartboardSegmentColor3.ForceRefresh();
            NavigationService.Navigate(new Uri(String.Format("/ColorPickerPage.xaml?showOpacity={0}&currentColor={1}&defaultColor={2}&settingName={3}",
                "false", currentColor, defaultColor, "DartboardSegmentColor3"), UriKind.Relative));
        }

        private void DartboardSegmentRectangle4_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Display the color picker page, letting the user modify the color of the segment.
            string currentColor = Settings.DartboardSegmentColor4.Value.ToString().Substring(1);
            string defaultColor = Settings.DartboardSegmentColor4.DefaultValue.ToString().Substring(1);
            Settings.DartboardSegmentColor4.ForceRefresh();
            NavigationService.Navigate(new Uri(String.Format("/ColorPickerPage.xaml?showOpacity={0}&currentColor={1}&defaultColor={2}&settingName={3}",
                "false", currentColor, defaultColor, "DartboardSegmentColor4"), UriKind.Relative));
        }       

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Round the value of the slider.
            Slider slider = sender as Slider;
            // Snapping inside the handler keeps drags on whole darts. Math.Round rounds halves to
            // even, so 3.5 becomes 4 and 2.5 becomes 2. Assigning the rounded value can only
            // trigger a call that finds the value already whole.
            slider.Value = Math.Round(slider.Value);
        }
    }
}
