#pragma warning disable 1591

namespace Phone7_Darts {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    
    
    public partial class ColorPickerPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Shapes.Rectangle ColorRectangle;
        
        internal System.Windows.Controls.TextBlock ColorTextBlock;
        
        internal System.Windows.Controls.Slider HueSlider;
        
        internal System.Windows.Controls.Slider SaturationSlider;
        
        internal System.Windows.Controls.Slider ValueSlider;
        
        internal System.Windows.Controls.Slider OpacitySlider;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Phone7_Darts;component/ColorPickerPage.xaml", System.UriKind.Relative));
            this.ColorRectangle = ((System.Windows.Shapes.Rectangle)(this.FindName("ColorRectangle")));
            this.ColorTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("ColorTextBlock")));
            this.HueSlider = ((System.Windows.Controls.Slider)(this.FindName("HueSlider")));
            this.SaturationSlider = ((System.Windows.Controls.Slider)(this.FindName("SaturationSlider")));
            this.ValueSlider = ((System.Windows.Controls.Slider)(this.FindName("ValueSlider")));
            this.OpacitySlider = ((System.Windows.Controls.Slider)(this.FindName("OpacitySlider")));
        }
    }
}

#pragma warning restore 1591
