/*
 * Code-behind for a WPF view that saves the data held in MainViewModel.AccuPocket to an XML file
 * the user picks.
 */
namespace ServiceToolAccuPocket.Content
{
    using System.Windows;
    using System.Windows.Controls;
    using ServiceToolAccuPocket.ViewModel;
    using AccuPocketCom;

    /// <summary>
    /// Interaction logic for DeviceInfo.xaml
    /// </summary>
    public partial class DeviceInfo : UserControl
    {
        public DeviceInfo()
        {
            InitializeComponent();
        }

        private void ExportClick(object sender, RoutedEventArgs e)
        {
            // With no AccuPocket there is nothing to export, so the click returns before any
            // dialog opens.
            if (MainViewModel.AccuPocket == null)
                return;

            var saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog.DefaultExt = ".xml";
            saveFileDialog.Filter = "Xml|*.xml";
            // ShowDialog returns a nullable bool, and only an explicit true, meaning the user
            // confirmed, leads to the export.
            if (saveFileDialog.ShowDialog() == true && saveFileDialog.FileName != null)
            {
                MainViewModel.AccuPocket.Export(saveFileDialog.FileName);
            }
        }
    }
}
