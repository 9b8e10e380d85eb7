/*
 * Code-behind whose constructor only builds the content declared in
 * AddRemoveItemsControlView.xaml, with no further logic attached.
 */
using System.Windows.Controls;

namespace ZalvoRo.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for AddRemoveItemsControlView.xaml
    /// </summary>
    public partial class AddRemoveItemsControlView : UserControl
    {
        public AddRemoveItemsControlView()
        {
            InitializeComponent();
        }
    }
}
