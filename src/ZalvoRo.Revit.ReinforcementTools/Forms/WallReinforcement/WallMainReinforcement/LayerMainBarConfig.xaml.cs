/*
 * Code-behind for the main bar layer configuration control, which only loads its XAML-defined
 * layout in the constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallMainReinforcement
{
    /// <summary>
    /// Interaction logic for LayerMainBarConfig.xaml
    /// </summary>
    public partial class LayerMainBarConfig : UserControl
    {
        public LayerMainBarConfig()
        {
            InitializeComponent();
        }
    }
}
