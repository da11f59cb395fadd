namespace ServiceToolAccuPocket.Content
{
	using System.Windows;
	using System.Windows.Controls;
	using ServiceToolAccuPocket.ViewModel;

	/// <summary>
	/// Interaction logic for TechData.xaml
	/// </summary>
	public partial class TechData : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the TechData class.
		/// </summary>
		public TechData()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Same export flow as the device info page; the two handlers must be kept in step.
		/// </summary>
		private void ExportClick(object sender, RoutedEventArgs e)
		{
			if (MainViewModel.AccuPocket == null)
			{
				return;
			}

			Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
			{
				DefaultExt = ".xml",
				Filter = "Xml|*.xml"
			};

			// Only an explicit true from ShowDialog counts as a confirmed save.
			if (saveFileDialog.ShowDialog() == true && saveFileDialog.FileName != null)
			{
				MainViewModel.AccuPocket.Export(saveFileDialog.FileName);
			}
		}
	}
}
