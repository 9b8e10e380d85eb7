/*
 * Code-behind whose constructor only builds the content declared in
 * OrderItemsControlHorizontalView.xaml, with no other logic attached here.
 */
using System.Windows.Controls;

namespace ZalvoRo.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for OrderItemsControlHorizontalView.xaml
    /// </summary>
    public partial class OrderItemsControlHorizontalView : UserControl
    {
        public OrderItemsControlHorizontalView()
        {
            InitializeComponent();
        }
    }
}
