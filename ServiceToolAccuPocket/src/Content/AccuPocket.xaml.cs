/*
 * Code-behind for a WPF user control whose constructor only builds the XAML-defined layout through
 * InitializeComponent.
 */
namespace ServiceToolAccuPocket.Content
{
    using System.Windows;
    using System.Windows.Controls;
    using ServiceToolAccuPocket.ViewModel;
    using AccuPocketCom;

    /// <summary>
    /// Interaction logic for AccuPocket.xaml
    /// </summary>
    public partial class AccuPocket : UserControl
    {
        public AccuPocket()
        {
            InitializeComponent();
        }
    }
}
