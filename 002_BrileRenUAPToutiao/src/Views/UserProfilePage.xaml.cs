/*
 * Code-behind for the user profile page. The view model is handed to MVVMPage, and a
 * NavigationHelper forwards its LoadState and SaveState events to the page's LoadState and
 * SaveState.
 */
using BrileRen.UAP.Toutiao.Common;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using MVVMSidekick.Views;
using Windows.UI.Xaml.Navigation;

namespace BrileRen.UAP.Toutiao.Views
{
    public sealed partial class UserProfilePage : MVVMPage
    {
        private NavigationHelper navigationHelper;

        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        /// <summary>
        /// The parameterless constructor passes a null model on to the base.
        /// </summary>
        public UserProfilePage() : this(null)
        {
        }

        public UserProfilePage(UserProfilePage_Model model) : base(model)
        {
            this.InitializeComponent();

            // Created after InitializeComponent and before any navigation, because both navigation
            // overrides call into it.
            this.navigationHelper = new NavigationHelper(this);
            this.navigationHelper.LoadState += (sender, e) => LoadState(e.NavigationParameter, e.PageState);
            this.navigationHelper.SaveState += (sender, e) => SaveState(e.PageState);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The base handler runs before the helper sees the navigation, in both directions.
            base.OnNavigatedTo(e);
            this.navigationHelper.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            this.navigationHelper.OnNavigatedFrom(e);
        }
    }
}
