#pragma warning disable 1591

namespace Phone7_Darts {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    
    
    public partial class InstructionsPage : Microsoft.Phone.Controls.PhoneApplicationPage {
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Phone7_Darts;component/InstructionsPage.xaml", System.UriKind.Relative));
        }
    }
}

#pragma warning restore 1591
