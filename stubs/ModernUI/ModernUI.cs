// Stand-in for the ModernUI.WPF package (FirstFloor.ModernUI), which is not served here. It holds
// only what the service tool calls: the window its MainWindow derives from, and the IContent
// interface with the navigation event arguments that the Log page takes.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://firstfloorsoftware.com/ModernUI", "FirstFloor.ModernUI.Windows")]

namespace FirstFloor.ModernUI.Windows
{
    /// <summary>
    /// The main window of a ModernUI program; here a plain WPF window.
    /// </summary>
    public class ModernWindow : Window
    {
    }

    /// <summary>
    /// Implemented by a page that wants to know when it is navigated to and away from.
    /// </summary>
    public interface IContent
    {
        void OnFragmentNavigation(Navigation.FragmentNavigationEventArgs e);
        void OnNavigatedFrom(Navigation.NavigationEventArgs e);
        void OnNavigatedTo(Navigation.NavigationEventArgs e);
        void OnNavigatingFrom(Navigation.NavigatingCancelEventArgs e);
    }
}

namespace FirstFloor.ModernUI.Windows.Navigation
{
    using System;

    /// <summary>
    /// Tells a page about a navigation to a fragment of it.
    /// </summary>
    public class FragmentNavigationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Tells a page that it was navigated to or away from.
    /// </summary>
    public class NavigationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Tells a page that it is about to be left.
    /// </summary>
    public class NavigatingCancelEventArgs : EventArgs
    {
    }
}
