using ZalvoRo.Wpf.Preload;
using ZalvoRo.Wpf.Styles.Icons;
using System.Windows;
using System.Windows.Controls;
using Button = ZalvoRo.Wpf.Controls.Button;

namespace ZalvoRo.BimTreeCore.UI.Grouping
{
    /// <summary>
    /// Interaction logic for SimpleSelectItemsView.xaml
    /// </summary>
    public partial class SimpleSelectItemsView : UserControl
    {
        public SimpleSelectItemsView()
        {
            // This must run before InitializeComponent, as in the other views here.
            Preloader.Load();
            this.InitializeComponent();
        }
    }
}
