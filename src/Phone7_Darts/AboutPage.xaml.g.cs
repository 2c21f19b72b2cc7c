#pragma warning disable 1591

namespace Phone7_Darts {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    
    
    public partial class AboutPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        internal System.Windows.Controls.TextBlock ApplicationName;
        
        internal System.Windows.Controls.TextBlock VersionTextBlock;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Phone7_Darts;component/AboutPage.xaml", System.UriKind.Relative));
            this.ApplicationName = ((System.Windows.Controls.TextBlock)(this.FindName("ApplicationName")));
            this.VersionTextBlock = ((System.Windows.Controls.TextBlock)(this.FindName("VersionTextBlock")));
        }
    }
}

#pragma warning restore 1591
