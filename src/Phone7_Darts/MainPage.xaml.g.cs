#pragma warning disable 1591

namespace Phone7_Darts {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    
    
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Media.Animation.Storyboard DartThrowStoryboard;
        
        internal System.Windows.Media.Animation.DoubleAnimation DartXAnimation;
        
        internal System.Windows.Media.Animation.DoubleAnimation DartYAnimation;
        
        internal System.Windows.Media.Animation.DoubleAnimation DartScaleXAnimation;
        
        internal System.Windows.Media.Animation.DoubleAnimation DartScaleYAnimation;
        
        internal System.Windows.Media.Animation.Storyboard DartDelayStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard DartReturnStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard DartOffScreenStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard IntroOffStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard IntroOnStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard SlideBestScoreStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard SlideAvgScoreStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard SlideScoreStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard SlideDartsRemainingStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard ShowMessageStoryboard;
        
        internal System.Windows.Media.Animation.Storyboard SpinDartboardStoryboard;
        
        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal System.Windows.Controls.Grid DartboardGrid;
        
        internal System.Windows.Media.RotateTransform DartboardGridTransform;
        
        internal System.Windows.Controls.Canvas DartboardSegments;
        
        internal System.Windows.Shapes.Path D1;
        
        internal System.Windows.Shapes.Path D4;
        
        internal System.Windows.Shapes.Path D5;
        
        internal System.Windows.Shapes.Path D6;
        
        internal System.Windows.Shapes.Path D9;
        
        internal System.Windows.Shapes.Path D11;
        
        internal System.Windows.Shapes.Path D15;
        
        internal System.Windows.Shapes.Path D16;
        
        internal System.Windows.Shapes.Path D17;
        
        internal System.Windows.Shapes.Path D19;
        
        internal System.Windows.Shapes.Path D20;
        
        internal System.Windows.Shapes.Path D18;
        
        internal System.Windows.Shapes.Path D12;
        
        internal System.Windows.Shapes.Path D13;
        
        internal System.Windows.Shapes.Path D14;
        
        internal System.Windows.Shapes.Path D8;
        
        internal System.Windows.Shapes.Path D10;
        
        internal System.Windows.Shapes.Path D7;
        
        internal System.Windows.Shapes.Path D2;
        
        internal System.Windows.Shapes.Path D3;
        
        internal System.Windows.Shapes.Path A1;
        
        internal System.Windows.Shapes.Path A4;
        
        internal System.Windows.Shapes.Path A5;
        
        internal System.Windows.Shapes.Path A6;
        
        internal System.Windows.Shapes.Path A9;
        
        internal System.Windows.Shapes.Path A11;
        
        internal System.Windows.Shapes.Path A15;
        
        internal System.Windows.Shapes.Path A16;
        
        internal System.Windows.Shapes.Path A17;
        
        internal System.Windows.Shapes.Path A19;
        
        internal System.Windows.Shapes.Path A20;
        
        internal System.Windows.Shapes.Path A18;
        
        internal System.Windows.Shapes.Path A12;
        
        internal System.Windows.Shapes.Path A13;
        
        internal System.Windows.Shapes.Path A14;
        
        internal System.Windows.Shapes.Path A8;
        
        internal System.Windows.Shapes.Path A10;
        
        internal System.Windows.Shapes.Path A7;
        
        internal System.Windows.Shapes.Path A2;
        
        internal System.Windows.Shapes.Path A3;
        
        internal System.Windows.Shapes.Path T1;
        
        internal System.Windows.Shapes.Path T4;
        
        internal System.Windows.Shapes.Path T5;
        
        internal System.Windows.Shapes.Path T6;
        
        internal System.Windows.Shapes.Path T9;
        
        internal System.Windows.Shapes.Path T11;
        
        internal System.Windows.Shapes.Path T15;
        
        internal System.Windows.Shapes.Path T16;
        
        internal System.Windows.Shapes.Path T17;
        
        internal System.Windows.Shapes.Path T19;
        
        internal System.Windows.Shapes.Path T20;
        
        internal System.Windows.Shapes.Path T18;
        
        internal System.Windows.Shapes.Path T12;
        
        internal System.Windows.Shapes.Path T13;
        
        internal System.Windows.Shapes.Path T14;
        
        internal System.Windows.Shapes.Path T8;
        
        internal System.Windows.Shapes.Path T10;
        
        internal System.Windows.Shapes.Path T7;
        
        internal System.Windows.Shapes.Path T2;
        
        internal System.Windows.Shapes.Path T3;
        
        internal System.Windows.Shapes.Path B1;
        
        internal System.Windows.Shapes.Path B4;
        
        internal System.Windows.Shapes.Path B5;
        
        internal System.Windows.Shapes.Path B6;
        
        internal System.Windows.Shapes.Path B9;
        
        internal System.Windows.Shapes.Path B11;
        
        internal System.Windows.Shapes.Path B15;
        
        internal System.Windows.Shapes.Path B16;
        
        internal System.Windows.Shapes.Path B17;
        
        internal System.Windows.Shapes.Path B19;
        
        internal System.Windows.Shapes.Path B20;
        
        internal System.Windows.Shapes.Path B18;
        
        internal System.Windows.Shapes.Path B12;
        
        internal System.Windows.Shapes.Path B13;
        
        internal System.Windows.Shapes.Path B14;
        
        internal System.Windows.Shapes.Path B8;
        
        internal System.Windows.Shapes.Path B10;
        
        internal System.Windows.Shapes.Path B7;
        
        internal System.Windows.Shapes.Path B2;
        
        internal System.Windows.Shapes.Path B3;
        
        internal System.Windows.Shapes.Path OuterBull;
        
        internal System.Windows.Shapes.Path InnerBull;
        
        internal System.Windows.Controls.Canvas HolesCanvas;
        
        internal System.Windows.Controls.Image DartImage;
        
        internal System.Windows.Media.CompositeTransform DartTransform;
        
        internal System.Windows.Controls.StackPanel ScorePanel;
        
        internal System.Windows.Controls.TextBlock ScoreTextBlock;
        
        internal System.Windows.Media.CompositeTransform ScoreTransform;
        
        internal System.Windows.Controls.TextBlock DartsRemainingTextBlock;
        
        internal System.Windows.Media.CompositeTransform DartsRemainingTransform;
        
        internal System.Windows.Controls.Grid AdPanel;
        
        internal System.Windows.Controls.Grid IntroPanel;
        
        internal System.Windows.Media.CompositeTransform IntroPanelTransform;
        
        internal System.Windows.Shapes.Rectangle IntroPanelColor;
        
        internal System.Windows.Controls.TextBlock Subtitle;
        
        internal System.Windows.Controls.StackPanel StatsPanel;
        
        internal System.Windows.Controls.TextBlock BestScoreTextBlock;
        
        internal System.Windows.Media.CompositeTransform BestScoreTransform;
        
        internal System.Windows.Controls.TextBlock AvgScoreHeaderTextBlock;
        
        internal System.Windows.Controls.TextBlock AvgScoreTextBlock;
        
        internal System.Windows.Media.CompositeTransform AvgScoreTransform;
        
        internal System.Windows.Controls.TextBlock MessageTextBlock;
        
        internal System.Windows.Media.CompositeTransform MessageTransform;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Phone7_Darts;component/MainPage.xaml", System.UriKind.Relative));
            this.DartThrowStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("DartThrowStoryboard")));
            this.DartXAnimation = ((System.Windows.Media.Animation.DoubleAnimation)(this.FindName("DartXAnimation")));
            this.DartYAnimation = ((System.Windows.Media.Animation.DoubleAnimation)(this.FindName("DartYAnimation")));
            this.DartScaleXAnimation = ((System.Windows.Media.Animation.DoubleAnimation)(this.FindName("DartScaleXAnimation")));
            this.DartScaleYAnimation = ((System.Windows.Media.Animation.DoubleAnimation)(this.FindName("DartScaleYAnimation")));
            this.DartDelayStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("DartDelayStoryboard")));
            this.DartReturnStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("DartReturnStoryboard")));
            this.DartOffScreenStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("DartOffScreenStoryboard")));
            this.IntroOffStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("IntroOffStoryboard")));
            this.IntroOnStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("IntroOnStoryboard")));
            this.SlideBestScoreStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("SlideBestScoreStoryboard")));
            this.SlideAvgScoreStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("SlideAvgScoreStoryboard")));
            this.SlideScoreStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("SlideScoreStoryboard")));
            this.SlideDartsRemainingStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("SlideDartsRemainingStoryboard")));
            this.ShowMessageStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("ShowMessageStoryboard")));
            this.SpinDartboardStoryboard = ((System.Windows.Media.Animation.Storyboard)(this.FindName("SpinDartboardStoryboard")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.DartboardGrid = ((System.Windows.Controls.Grid)(this.FindName("DartboardGrid")));
            this.DartboardGridTransform = ((System.Windows.Media.RotateTransform)(this.FindName("DartboardGridTransform")));
            this.DartboardSegments = ((System.Windows.Controls.Canvas)(this.FindName("DartboardSegments")));
            this.D1 = ((System.Windows.Shapes.Path)(this.FindName("D1")));
            this.D4 = ((System.Windows.Shapes.Path)(this.FindName("D4")));
            this.D5 = ((System.Windows.Shapes.Path)(this.FindName("D5")));
            this.D6 = ((System.Windows.Shapes.Path)(this.FindName("D6")));
            this.D9 = ((System.Windows.Shapes.Path)(this.FindName("D9")));
            this.D11 = ((System.Windows.Shapes.Path)(this.FindName("D11")));
            this.D15 = ((System.Windows.Shapes.Path)(this.FindName("D15")));
            this.D16 = ((System.Windows.Shapes.Path)(this.FindName("D16")));
            this.D17 = ((System.Windows.Shapes.Path)(this.FindName("D17")));
            this.D19 = ((System.Windows.Shapes.Path)(this.FindName("D19")));
            this.D20 = ((System.Windows.Shapes.Path)(this.FindName("D20")));
            this.D18 = ((System.Windows.Shapes.Path)(this.FindName("D18")));
            this.D12 = ((System.Windows.Shapes.Path)(this.FindName("D12")));
            this.D13 = ((System.Windows.Shapes.Path)(this.FindName("D13")));
            this.D14 = ((System.Windows.Shapes.Path)(this.FindName("D14")));
            this.D8 = ((System.Windows.Shapes.Path)(this.FindName("D8")));
            this.D10 = ((System.Windows.Shapes.Path)(this.FindName("D10")));
            this.D7 = ((System.Windows.Shapes.Path)(this.FindName("D7")));
            this.D2 = ((System.Windows.Shapes.Path)(this.FindName("D2")));
            this.D3 = ((System.Windows.Shapes.Path)(this.FindName("D3")));
            this.A1 = ((System.Windows.Shapes.Path)(this.FindName("A1")));
            this.A4 = ((System.Windows.Shapes.Path)(this.FindName("A4")));
            this.A5 = ((System.Windows.Shapes.Path)(this.FindName("A5")));
            this.A6 = ((System.Windows.Shapes.Path)(this.FindName("A6")));
            this.A9 = ((System.Windows.Shapes.Path)(this.FindName("A9")));
            this.A11 = ((System.Windows.Shapes.Path)(this.FindName("A11")));
            this.A15 = ((System.Windows.Shapes.Path)(this.FindName("A15")));
            this.A16 = ((System.Windows.Shapes.Path)(this.FindName("A16")));
            this.A17 = ((System.Windows.Shapes.Path)(this.FindName("A17")));
            this.A19 = ((System.Windows.Shapes.Path)(this.FindName("A19")));
            this.A20 = ((System.Windows.Shapes.Path)(this.FindName("A20")));
            this.A18 = ((System.Windows.Shapes.Path)(this.FindName("A18")));
            this.A12 = ((System.Windows.Shapes.Path)(this.FindName("A12")));
            this.A13 = ((System.Windows.Shapes.Path)(this.FindName("A13")));
            this.A14 = ((System.Windows.Shapes.Path)(this.FindName("A14")));
            this.A8 = ((System.Windows.Shapes.Path)(this.FindName("A8")));
            this.A10 = ((System.Windows.Shapes.Path)(this.FindName("A10")));
            this.A7 = ((System.Windows.Shapes.Path)(this.FindName("A7")));
            this.A2 = ((System.Windows.Shapes.Path)(this.FindName("A2")));
            this.A3 = ((System.Windows.Shapes.Path)(this.FindName("A3")));
            this.T1 = ((System.Windows.Shapes.Path)(this.FindName("T1")));
            this.T4 = ((System.Windows.Shapes.Path)(this.FindName("T4")));
            this.T5 = ((System.Windows.Shapes.Path)(this.FindName("T5")));
            this.T6 = ((System.Windows.Shapes.Path)(this.FindName("T6")));
            this.T9 = ((System.Windows.Shapes.Path)(this.FindName("T9")));
            this.T11 = ((System.Windows.Shapes.Path)(this.FindName("T11")));
            this.T15 = ((System.Windows.Shapes.Path)(this.FindName("T15")));
            this.T16 = ((System.Windows.Shapes.Path)(this.FindName("T16")));
            this.T17 = ((System.Windows.Shapes.Path)(this.FindName("T17")));
            this.T19 = ((System.Windows.Shapes.Path)(this.FindName("T19")));
            this.T20 = ((System.Windows.Shapes.Path)(this.FindName("T20")));
            this.T18 = ((System.Windows.Shapes.Path)(this.FindName("T18")));
            this.T12 = ((System.Windows.Shapes.Path)(this.FindName("T12")));
            this.T13 = ((System.Windows.Shapes.Path)(this.FindName("T13")));
            this.T14 = ((System.Windows.Shapes.Path)(this.FindName("T14")));
            this.T8 = ((System.Windows.Shapes.Path)(this.FindName("T8")));
            this.T10 = ((System.Windows.Shapes.Path)(this.FindName("T10")));
            this.T7 = ((System.Windows.Shapes.Path)(this.FindName("T7")));
            this.T2 = ((System.Windows.Shapes.Path)(this.FindName("T2")));
            this.T3 = ((System.Windows.Shapes.Path)(this.FindName("T3")));
            this.B1 = ((System.Windows.Shapes.Path)(this.FindName("B1")));
            this.B4 = ((System.Windows.Shapes.Path)(this.FindName("B4")));
            this.B5 = ((System.Windows.Shapes.Path)(this.FindName("B5")));
            this.B6 = ((System.Windows.Shapes.Path)(this.FindName("B6")));
            this.B9 = ((System.Windows.Shapes.Path)(this.FindName("B9")));
            this.B11 = ((System.Windows.Shapes.Path)(this.FindName("B11")));
            this.B15 = ((System.Windows.Shapes.Path)(this.FindName("B15")));
            this.B16 = ((System.Windows.Shapes.Path)(this.FindName("B16")));
            this.B17 = ((System.Windows.Shapes.Path)(this.FindName("B17")));
            this.B19 = ((System.Windows.Shapes.Path)(this.FindName("B19")));
            this.B20 = ((System.Windows.Shapes.Path)(this.FindName("B20")));
            this.B18 = ((System.Windows.Shapes.Path)(this.FindName("B18")));
            this.B12 = ((System.Windows.Shapes.Path)(this.FindName("B12")));
            this.B13 = ((System.Windows.Shapes.Path)(this.FindName("B13")));
            this.B14 = ((System.Windows.Shapes.Path)(this.FindName("B14")));
            this.B8 = ((System.Windows.Shapes.Path)(this.FindName("B8")));
            this.B10 = ((System.Windows.Shapes.Path)(this.FindName("B10")));
            this.B7 = ((System.Windows.Shapes.Path)(this.FindName("B7")));
            this.B2 = ((System.Windows.Shapes.Path)(this.FindName("B2")));
            this.B3 = ((System.Windows.Shapes.Path)(this.FindName("B3")));
            this.OuterBull = ((System.Windows.Shapes.Path)(this.FindName("OuterBull")));
            this.InnerBull = ((System.Windows.Shapes.Path)(this.FindName("InnerBull")));
            this.HolesCanvas = ((System.Windows.Controls.Canvas)(this.FindName("HolesCanvas")));
            this.DartImage = ((System.Windows.Controls.Image)(this.FindName("DartImage")));
            this.DartTransform = ((System.Windows.Media.CompositeTransform)(this.FindName("DartTransform")));
            this.ScorePanel = ((System.Windows.Controls.StackPanel)(this.FindName("ScorePanel")));
            this.ScoreTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("ScoreTextBlock")));
            this.ScoreTransform = ((System.Windows.Media.CompositeTransform)(this.FindName("ScoreTransform")));
            this.DartsRemainingTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("DartsRemainingTextBlock")));
            this.DartsRemainingTransform = ((System.Windows.Media.CompositeTransform)(this.FindName("DartsRemainingTransform")));
            this.AdPanel = ((System.Windows.Controls.Grid)(this.FindName("AdPanel")));
            this.IntroPanel = ((System.Windows.Controls.Grid)(this.FindName("IntroPanel")));
            this.IntroPanelTransform = ((System.Windows.Media.CompositeTransform)(this.FindName("IntroPanelTransform")));
            this.IntroPanelColor = ((System.Windows.Shapes.Rectangle)(this.FindName("IntroPanelColor")));
            this.Subtitle = ((System.Windows.Controls.TextBlock)(this.FindName("Subtitle")));
            this.StatsPanel = ((System.Windows.Controls.StackPanel)(this.FindName("StatsPanel")));
            this.BestScoreTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("BestScoreTextBlock")));
            this.BestScoreTransform = ((System.Windows.Media.CompositeTransform)(this.FindName("BestScoreTransform")));
            this.AvgScoreHeaderTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("AvgScoreHeaderTextBlock")));
            this.AvgScoreTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("AvgScoreTextBlock")));
            this.AvgScoreTransform = ((System.Windows.Media.CompositeTransform)(this.FindName("AvgScoreTransform")));
            this.MessageTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("MessageTextBlock")));
            this.MessageTransform = ((System.Windows.Media.CompositeTransform)(this.FindName("MessageTransform")));
        }
    }
}

#pragma warning restore 1591
