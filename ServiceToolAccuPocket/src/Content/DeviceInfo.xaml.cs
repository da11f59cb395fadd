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

        /// <summary>
        /// Does nothing until a device model exists, so the dialog never opens without data to
        /// export.
        /// </summary>
        private void ExportClick(object sender, RoutedEventArgs e)
        {
            if (MainViewModel.AccuPocket == null)
                return;

            var _saveFileDialog = new Microsoft.Win32.SaveFileDialog();
            _saveFileDialog.DefaultExt = ".xml";
            _saveFileDialog.Filter = "Xml|*.xml";
            // ShowDialog returns a nullable bool; only an explicit true means the user confirmed a
            // file name.
            if (_saveFileDialog.ShowDialog() == true && _saveFileDialog.FileName != null)
            {
                MainViewModel.AccuPocket.Export(_saveFileDialog.FileName);
            }
        }
    }
}
