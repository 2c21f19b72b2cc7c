#pragma warning disable 1591

namespace Phone7_Darts {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    
    
    public partial class SettingsPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Shapes.Rectangle BackgroundRectangle;
        
        internal System.Windows.Shapes.Rectangle IntroPanelRectangle;
        
        internal System.Windows.Shapes.Rectangle DartSegmentRectangle1;
        
        internal System.Windows.Shapes.Rectangle DartSegmentRectangle2;
        
        internal System.Windows.Shapes.Rectangle DartSegmentRectangle3;
        
        internal System.Windows.Shapes.Rectangle DartSegmentRectangle4;
        
        internal System.Windows.Controls.Slider NumDartsSlider;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Phone7_Darts;component/SettingsPage.xaml", System.UriKind.Relative));
            this.BackgroundRectangle = ((System.Windows.Shapes.Rectangle)(this.FindName("BackgroundRectangle")));
            this.IntroPanelRectangle = ((System.Windows.Shapes.Rectangle)(this.FindName("IntroPanelRectangle")));
            this.DartSegmentRectangle1 = ((System.Windows.Shapes.Rectangle)(this.FindName("DartSegmentRectangle1")));
            this.DartSegmentRectangle2 = ((System.Windows.Shapes.Rectangle)(this.FindName("DartSegmentRectangle2")));
            this.DartSegmentRectangle3 = ((System.Windows.Shapes.Rectangle)(this.FindName("DartSegmentRectangle3")));
            this.DartSegmentRectangle4 = ((System.Windows.Shapes.Rectangle)(this.FindName("DartSegmentRectangle4")));
            this.NumDartsSlider = ((System.Windows.Controls.Slider)(this.FindName("NumDartsSlider")));
        }
    }
}

#pragma warning restore 1591
