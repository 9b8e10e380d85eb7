/*
 * Code-behind whose constructor only builds the content declared in OrderItemsControlView.xaml,
 * with no further logic attached.
 */
using System.Windows.Controls;

namespace ZalvoRo.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for OrderItemsControlView.xaml
    /// </summary>
    public partial class OrderItemsControlView : UserControl
    {
        public OrderItemsControlView()
        {
            InitializeComponent();
        }
    }
}
