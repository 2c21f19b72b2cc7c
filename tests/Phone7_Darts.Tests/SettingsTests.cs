/*
 * Drives the app through a phone frame with test helpers that set sliders, tap swatches, pick menu
 * items and press back, then checks that a chosen dart count and colors show up on the settings
 * page and in the game. The other tests cover ColorConverter's round trip between RGB and HSV, hue
 * wrapping, the grey and black cases, and HSVColor's text form and equality.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using Xunit;

namespace Phone7_Darts.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Sets the slider's value directly, so the tests see any rounding the page applies to it
        /// when they read the value back.
        /// </summary>
        static void Slide(PhoneApplicationFrame frame, string name, double value)
        {
            frame.Find<Slider>(name).Value = value;
        }

        [Fact]
        public void DartCountAndAPickedBackgroundColorReachTheGame()
        {
            PhoneApplicationFrame frame = Phone.Start();
            frame.Choose("settings");
            Assert.Equal(Settings.BackgroundColor.DefaultValue, frame.Fill("BackgroundRectangle"));
            Assert.Equal(3, frame.Find<Slider>("NumDartsSlider").Value);

            // Reading 7.6 back as 8 shows that the dart-count slider snaps to whole numbers.
            Slide(frame, "NumDartsSlider", 7.6);
            Assert.Equal(8, frame.Find<Slider>("NumDartsSlider").Value);
            frame.Find<UIElement>("BackgroundRectangle").Tap();
            Assert.IsType<ColorPickerPage>(frame.Content);
            // The opacity slider is hidden for the background color, and the starting text has six
            // digits with no alpha.
            Assert.Equal(Visibility.Collapsed, frame.Find<Slider>("OpacitySlider").Visibility);
            Assert.Equal("#1A1A1A", frame.Text("ColorTextBlock"));
            // Hue 120 with saturation 1 is pure green, and value 0.5 gives 0.5 × 255 = 127.5,
            // which rounds to 128 (0x80). That makes #008000.
            Slide(frame, "HueSlider", 120);
            Slide(frame, "SaturationSlider", 1);
            Slide(frame, "ValueSlider", 0.5);
            Assert.Equal("#008000", frame.Text("ColorTextBlock"));
            frame.Choose("done");

            Assert.IsType<SettingsPage>(frame.Content);
            // The rectangle's fill prints eight digits including FF alpha, while the picker's text
            // leaves out an opaque alpha.
            Assert.Equal("#FF008000", frame.Fill("BackgroundRectangle").ToString());
            frame.PressBack();
            Assert.Equal("#FF008000", ((SolidColorBrush)frame.Find<Grid>("LayoutRoot").Background).Color.ToString());
            // After a throw at (0, -100) the game is expected to show "8" darts remaining.
            frame.Throw(0, -100);
            Assert.Equal("8", frame.Text("DartsRemainingTextBlock"));
        }

        [Fact]
        public void PickerOffersOpacityForTheIntroPanelAndGoesBackToDefaultOrLeavesUnchanged()
        {
            // A stored intro-panel color with alpha 0x40 makes the picker show its opacity slider
            // and eight-digit text.
            PhoneApplicationFrame frame = Phone.Start(("IntroPanelColor", Color.FromArgb(0x40, 0x11, 0x22, 0x33)));
            frame.Choose("settings");

            frame.Find<UIElement>("IntroPanelRectangle").Tap();
            Assert.Equal(Visibility.Visible, frame.Find<Slider>("OpacitySlider").Visibility);
            Assert.Equal("#40112233", frame.Text("ColorTextBlock"));
            frame.Choose("default");
            // "default" only changes the picker's preview. Pressing back without "done" keeps the
            // earlier color, as the next assertion checks.
            Assert.Equal("#B0000000", frame.Text("ColorTextBlock"));
            frame.PressBack();
            Assert.Equal("#40112233", frame.Fill("IntroPanelRectangle").ToString());

            // a dartboard color shows on its segments
            frame.Find<UIElement>("DartSegmentRectangle1").Tap();
            // Hue 240 at full saturation and value is pure blue. It is expected on T1 and
            // OuterBull but not on T20, so this swatch colors only some segments.
            Slide(frame, "HueSlider", 240);
            Slide(frame, "SaturationSlider", 1);
            Slide(frame, "ValueSlider", 1);
            frame.Choose("done");
            frame.PressBack();
            Assert.Equal("#FF0000FF", frame.Fill("T1").ToString());
            Assert.Equal("#FF0000FF", frame.Fill("OuterBull").ToString());
            Assert.NotEqual("#FF0000FF", frame.Fill("T20").ToString());
        }

        [Theory]
        [InlineData(0xFF, 0x80, 0x00)] // each of the six hue sectors
        [InlineData(0x80, 0xFF, 0x00)]
        [InlineData(0x00, 0xFF, 0x80)]
        [InlineData(0x00, 0x80, 0xFF)]
        [InlineData(0x80, 0x00, 0xFF)]
        [InlineData(0xFF, 0x00, 0x80)]
        [InlineData(0x1E, 0x90, 0xFF)]
        public void RgbToHsvAndBackGivesTheSameColor(byte r, byte g, byte b)
        {
            Color color = Color.FromArgb(0x7F, r, g, b);

            Assert.Equal(color, ColorConverter.HSVToRGB(ColorConverter.RGBToHSV(color)));
        }

        [Fact]
        public void HueWrapsPast360AndBelowZero()
        {
            // red-dominant with more blue than green: a negative angle wraps to 330
            Assert.Equal(330, ColorConverter.RGBToHSV(Color.FromArgb(255, 255, 0, 128)).H, 0);
            // H = 360 comes back as red, the same as H = 0.
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), ColorConverter.HSVToRGB(new HSVColor { A = 255, H = 360, S = 1, V = 1 }));
        }

        [Fact]
        public void GreysHaveNoHueOrSaturationAndBlackNoValue()
        {
            HSVColor grey = ColorConverter.RGBToHSV(Color.FromArgb(255, 128, 128, 128));
            HSVColor black = ColorConverter.RGBToHSV(Color.FromArgb(255, 0, 0, 0));

            // With equal channels, max minus min is zero, so hue and saturation are 0 and only V =
            // 128/255 stays.
            Assert.Equal(new HSVColor { A = 255, H = 0, S = 0, V = 128 / 255d }, grey);
            Assert.Equal(new HSVColor { A = 255, H = 0, S = 0, V = 0 }, black);
            Assert.Equal(Color.FromArgb(255, 128, 128, 128), ColorConverter.HSVToRGB(grey));
        }

        [Fact]
        public void HsvColorTextKeepsSixDigitsWhenOpaqueAndEightWhenTranslucent()
        {
            // An opaque color prints as six digits; any other alpha is added in front as two more.
            Assert.Equal("#3366CC", ColorConverter.RGBToHSV(Color.FromArgb(0xFF, 0x33, 0x66, 0xCC)).ToString());
            Assert.Equal("#803366CC", ColorConverter.RGBToHSV(Color.FromArgb(0x80, 0x33, 0x66, 0xCC)).ToString());
        }

        [Fact]
        public void HsvColorsAreEqualWhenAllFourFieldsAre()
        {
            var color = new HSVColor { A = 255, H = 120, S = 0.5, V = 0.25 };
            var same = new HSVColor { A = 255, H = 120, S = 0.5, V = 0.25 };

            Assert.True(color == same);
            Assert.True(color.Equals((object)same));
            Assert.Equal(color.GetHashCode(), same.GetHashCode());
            // Changing only A or only V breaks equality, and comparing with a string gives false.
            Assert.True(color != new HSVColor { A = 254, H = 120, S = 0.5, V = 0.25 });
            Assert.True(color != new HSVColor { A = 255, H = 120, S = 0.5, V = 0.5 });
            Assert.False(color.Equals("#408040"));
        }
    }
}
