/*
 * Code-behind for a WPF user control whose constructor only builds the XAML-defined layout through
 * InitializeComponent, with no handlers attached here.
 */
namespace ServiceToolAccuPocket.Content
{
    using System.Windows;
    using System.Windows.Controls;
    using ServiceToolAccuPocket.ViewModel;
    using AccuPocketCom;
    using GalaSoft.MvvmLight.Ioc;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for Error.xaml
    /// </summary>
    public partial class Error : UserControl
    {
        public Error()
        {
            InitializeComponent();
        }
    }
}
