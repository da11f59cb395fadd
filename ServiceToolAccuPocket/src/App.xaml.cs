/*
 * Applies the saved language choice at startup. If no language is saved, WPF elements take their
 * language from the system culture. Otherwise the saved tag sets the element language and both
 * culture properties of the startup thread.
 */
using System.Globalization;
using System.Windows;

namespace ServiceToolAccuPocket
{
	public partial class App : Application
	{
		private void Application_Startup(object sender, StartupEventArgs e)
		{
			// An empty setting leaves the thread cultures unchanged, so only the element language
			// follows the system. The stored default is "en".
			if (string.IsNullOrEmpty(ServiceToolAccuPocket.Properties.Settings.Default.SelectedLanguage))
				FrameworkElement.LanguageProperty.OverrideMetadata(typeof (FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
			else
			{
				FrameworkElement.LanguageProperty.OverrideMetadata(typeof (FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(ServiceToolAccuPocket.Properties.Settings.Default.SelectedLanguage)));
				// For a saved "de", resources are looked up for "de" and numbers and dates are
				// formatted by German rules.
				System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(ServiceToolAccuPocket.Properties.Settings.Default.SelectedLanguage);
				System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(ServiceToolAccuPocket.Properties.Settings.Default.SelectedLanguage);
			}
		}
	}
}
