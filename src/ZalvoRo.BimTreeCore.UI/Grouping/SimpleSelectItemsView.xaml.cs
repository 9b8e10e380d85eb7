/*
 * Code-behind for a user control that calls Preloader.Load before InitializeComponent, so that
 * call happens before the XAML content is built.
 */
using ZalvoRo.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace ZalvoRo.BimTreeCore.UI.Grouping
{
    /// <summary>
    /// Interaction logic for SimpleSelectItemsView.xaml
    /// </summary>
    public partial class SimpleSelectItemsView : UserControl
    {
        public SimpleSelectItemsView()
        {
            Preloader.Load();
            this.InitializeComponent();
        }
    }
}
