using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace Phone7_Darts
{
    public partial class ColorPickerPage : PhoneApplicationPage
    {
        // the color being picked
        HSVColor color;

        public ColorPickerPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            IDictionary<string, string> query = NavigationContext.QueryString;

            // opacity can be picked unless the caller passes showOpacity=false
            if (query.ContainsKey("showOpacity") && query["showOpacity"] == "false")
            {
                OpacitySlider.Visibility = Visibility.Collapsed;
            }

            // start from the current color
            ShowColor(ParseColor(query["currentColor"]));
        }

        /// <summary>
        /// The query string passes colors as AARRGGBB.
        /// </summary>
        static Color ParseColor(string argb)
        {
            uint value = Convert.ToUInt32(argb, 16);
            return Color.FromArgb((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }

        void ShowColor(Color rgbColor)
        {
            // set the sliders to the color's hue, saturation, value and opacity
            HSVColor hsvColor = ColorConverter.RGBToHSV(rgbColor);
            HueSlider.Value = hsvColor.H;
            SaturationSlider.Value = hsvColor.S;
            ValueSlider.Value = hsvColor.V;
            OpacitySlider.Value = hsvColor.A;

            UpdateColor();
        }

        void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            UpdateColor();
        }

        void UpdateColor()
        {
            // show the color that the sliders make, and its text
            color = new HSVColor
            {
                A = (byte)Math.Round(OpacitySlider.Value),
                H = HueSlider.Value,
                S = SaturationSlider.Value,
                V = ValueSlider.Value
            };
            ColorRectangle.Fill = new SolidColorBrush(ColorConverter.HSVToRGB(color));
            ColorTextBlock.Text = color.ToString();
        }

        void DefaultButton_Click(object sender, EventArgs e)
        {
            // go back to the default color
            ShowColor(ParseColor(NavigationContext.QueryString["defaultColor"]));
        }

        void DoneButton_Click(object sender, EventArgs e)
        {
            // store the color under the caller's setting name, then return to the caller
            IsolatedStorageSettings.ApplicationSettings[NavigationContext.QueryString["settingName"]] = ColorConverter.HSVToRGB(color);
            NavigationService.GoBack();
        }
    }
}
