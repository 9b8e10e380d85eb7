/*
 * Code-behind for the perimeter U-stirrup configuration control, which only loads its XAML-defined
 * layout in the constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallUStirrupReinforcement
{
    /// <summary>
    /// Interaction logic for PerimeterUStirrupConfig.xaml
    /// </summary>
    public partial class PerimeterUStirrupConfig : UserControl
    {
        public PerimeterUStirrupConfig()
        {
            InitializeComponent();
        }
    }
}
