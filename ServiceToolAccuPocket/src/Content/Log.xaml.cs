namespace ServiceToolAccuPocket.Content
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using ServiceToolAccuPocket.ViewModel;
    using FirstFloor.ModernUI.Windows;
    using FirstFloor.ModernUI.Windows.Navigation;

    /// <summary>
    /// This is the user control that displays the log entries.
    /// </summary>
    public partial class Log : UserControl, IContent
    {
        /// <summary>
        /// Initializes a new instance of the Log class.
        /// </summary>
        public Log()
        {
            InitializeComponent();
        }
        
        public void OnFragmentNavigation(FragmentNavigationEventArgs e)
        {
        }

        /// <summary>
        /// Called when the user control is navigated away from. You can use this opportunity to modify the
        /// content or do some cleanup.
        /// </summary>
        /// <param name="e">The navigation event arguments.</param>
        public void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Called when the user control is navigated to. You can use this opportunity to update the content
        /// before it becomes visible.
        /// </summary>
        /// <param name="e">The navigation event arguments.</param>
        public void OnNavigatedTo(NavigationEventArgs e)
        {
            // A fresh locator each time; the code relies on it handing back the same Main and Log
            // view models on every navigation.
            ViewModelLocator locator = new ViewModelLocator();

            // Every subscription here is paired with an unsubscribe in OnNavigatingFrom; dropping
            // that pairing would deliver each log book event once per earlier visit.
            locator.Main.LogBookReceived += locator.Log.LogBookReceived;

            locator.Log.GetBlock = locator.Main.GetLogBookBlock;

            // Set before Refresh so that the first block request already sees log data as wanted.
            locator.Main.logdataRequested = true;

            locator.Log.Refresh();
        }

        /// <summary>
        /// Called before the user control is navigated away from.
        /// </summary>
        /// <param name="e">The navigating event arguments.</param>
        public void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            ViewModelLocator locator = new ViewModelLocator();

            locator.Main.LogBookReceived -= locator.Log.LogBookReceived;

            // Swapped for a no-op rather than null, so a late call from the log view model does
            // nothing instead of throwing.
            locator.Log.GetBlock = (block) => { };

            locator.Main.logdataRequested = false;
        }
    }
}
