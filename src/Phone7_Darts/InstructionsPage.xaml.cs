/*
 * Instructions page with no behavior beyond loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Phone7_Darts
{
    public partial class InstructionsPage : PhoneApplicationPage
    {
        public InstructionsPage()
        {
            InitializeComponent();
        }
    }
}
