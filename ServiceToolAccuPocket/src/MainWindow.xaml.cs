using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FirstFloor.ModernUI.Windows;
using FirstFloor.ModernUI.Windows.Navigation;
using Microsoft.Win32;

namespace ServiceToolAccuPocket
{
	public partial class MainWindow
	{
		public MainWindow()
		{
			InitializeComponent();
		}

		public void ExportClick(object sender, RoutedEventArgs e)
		{ 
			// Nothing to export until a connection has created the export model.
			if (ViewModel.MainViewModel.AccuPocket == null)
				return;

			var saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = ".xml";
			saveFileDialog.Filter = "Xml|*.xml";

			if (saveFileDialog.ShowDialog() == true)
				ViewModel.MainViewModel.AccuPocket.Export(saveFileDialog.FileName);
		}

		/// <summary>
		/// Tells the page left and the page entered about the switch, as ModernUI's navigation does.
		/// </summary>
		private void PageChanged(object sender, SelectionChangedEventArgs e)
		{
			// Selection changes of the combo boxes on a page bubble up to here too.
			if (e.OriginalSource != sender)
				return;
			foreach (IContent left in e.RemovedItems.OfType<TabItem>().Select(t => t.Content).OfType<IContent>())
			{
				left.OnNavigatingFrom(new NavigatingCancelEventArgs());
				left.OnNavigatedFrom(new NavigationEventArgs());
			}
			foreach (IContent entered in e.AddedItems.OfType<TabItem>().Select(t => t.Content).OfType<IContent>())
				entered.OnNavigatedTo(new NavigationEventArgs());
		}

		/// <summary>
		/// Only a choice of the user is saved (which restarts the program), not the selection that
		/// the binding makes at start.
		/// </summary>
		private void LanguageChanged(object sender, SelectionChangedEventArgs e)
		{
			var languages = (ComboBox)sender;
			if (languages.IsDropDownOpen || languages.IsKeyboardFocusWithin)
				new ViewModel.ViewModelLocator().Language.SelectedLanguage = (string)languages.SelectedValue;
		}
	}

}
