using BrileRen.UAP.Toutiao.Common;
using Windows.ApplicationModel.Store;
using Windows.Storage.Streams;
using BrileRen.UAP.Toutiao.Utilities;
using Windows.UI;
using Windows.UI.ViewManagement;


#if WINDOWS_PHONE_APP
using Windows.Phone.UI.Input;
using MVVMSidekick.Views;
using MVVMSidekick.EventRouting;
using BrileRen.UAP.Toutiao.Views.ViewModels;

#endif


namespace BrileRen.UAP.Toutiao.Views
{
    public sealed partial class AboutPage : MVVMPage
    {



        private NavigationHelper navigationHelper;

        /// <summary>
        /// Gets the <see cref="NavigationHelper"/> associated with this <see cref="Page"/>.
        /// </summary>
        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }



        public AboutPage() : this(null)
        {
            this.InitializeComponent();
        }

        public AboutPage(AboutPage_Model model) : base(model)
        {
            this.InitializeComponent();
         
            this.navigationHelper = new NavigationHelper(this);
            this.navigationHelper.LoadState += this.NavigationHelper_LoadState;
            this.navigationHelper.SaveState += this.NavigationHelper_SaveState;
        }

    

        /// <summary>
        /// Populates the page with content passed during navigation. Any saved state is also
        /// provided when recreating a page from a prior session.
        /// </summary>
        /// <param name="sender">
        /// The source of the event; typically <see cref="NavigationHelper"/>.
        /// </param>
        /// <param name="e">Event data that provides both the navigation parameter passed to
        /// <see cref="Frame.Navigate(Type, Object)"/> when this page was initially requested and
        /// a dictionary of state preserved by this page during an earlier
        /// session. The state will be null the first time a page is visited.</param>
        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            LoadState(e.NavigationParameter, e.PageState);
         
        }

        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            SaveState(e.PageState);
        }


  

        #region NavigationHelper registration

        /// <summary>
        /// The methods provided in this section are simply used to allow
        /// NavigationHelper to respond to the page's navigation methods.
        /// <para>
        /// Page specific logic should be placed in event handlers for the  
        /// <see cref="NavigationHelper.LoadState"/>
        /// and <see cref="NavigationHelper.SaveState"/>.
        /// The navigation parameter is available in the LoadState method 
        /// in addition to page state preserved during an earlier session.
        /// </para>
        /// </summary>
        /// <param name="e">Provides data for navigation methods and event
        /// handlers that cannot cancel the navigation request.</param>
        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
         
            base.OnNavigatedTo(e);
            this.navigationHelper.OnNavigatedTo(e);
            HardwareButtons.BackPressed += HardwareButtonsOnBackPressed;
        }

        protected override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
          
            base.OnNavigatedFrom(e);
            this.navigationHelper.OnNavigatedFrom(e);
            HardwareButtons.BackPressed -= HardwareButtonsOnBackPressed;
        }

        private void HardwareButtonsOnBackPressed(object sender, BackPressedEventArgs e)
        {
         
        }
        #endregion

     

     
    }
}
