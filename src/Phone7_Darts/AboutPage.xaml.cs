/*
 * About screen that reads the version from the assembly's full name and puts the calling app's
 * name, from the "appName" query value, in the title. Tapping the matching text opens a
 * marketplace search or a prefilled feedback email.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace Phone7_Darts
{
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();

            // Show the version number.
            try
            {
                string assemblyName = typeof(AboutPage).Assembly.ToString();
                if (assemblyName != null && assemblyName.IndexOf("Version=") >= 0)
                {
                    assemblyName = assemblyName.Substring(assemblyName.IndexOf("Version=") + "Version=".Length);
                    assemblyName = assemblyName.Substring(0, assemblyName.IndexOf(","));
                    VersionTextBlock.Text = "version " + assemblyName;
                }
            }
            catch
            {
                // Show no version number.
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Show the calling application's name in the About title.
            if (NavigationContext.QueryString.ContainsKey("appName"))
            {
                // Only the title is upper-cased; the email subject uses the raw query value.
                ApplicationName.Text = NavigationContext.QueryString["appName"].ToUpperInvariant();
            }
        }

        private void ViewMoreTextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MarketplaceSearchTask marketplaceSearchTask = new MarketplaceSearchTask();
            // A fixed search term lists matching applications only.
            marketplaceSearchTask.ContentType = MarketplaceContentType.Applications;
            marketplaceSearchTask.SearchTerms = "torsania";
            marketplaceSearchTask.Show();
        }

        private void SupportTextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            EmailComposeTask emailComposeTask = new EmailComposeTask();
            // With no appName in the query the email is never shown, so the tap does nothing.
            if (NavigationContext.QueryString.ContainsKey("appName"))
            {
                // The version is recovered by stripping the "version " prefix the constructor put
                // before it.
                emailComposeTask.Subject = "Feedback on " + NavigationContext.QueryString["appName"] + " " + VersionTextBlock.Text.Substring("version ".Length);
                emailComposeTask.To = "support@darts.example";
                emailComposeTask.Show();
            }
        }
    }
}
