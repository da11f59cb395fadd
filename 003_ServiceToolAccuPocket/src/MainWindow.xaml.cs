using System.Windows;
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
	}

}
