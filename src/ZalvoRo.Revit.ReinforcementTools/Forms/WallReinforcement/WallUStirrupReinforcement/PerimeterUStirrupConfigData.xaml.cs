/*
 * Code-behind for the perimeter U-stirrup configuration data control, which only loads its
 * XAML-defined content in the constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallUStirrupReinforcement
{
    /// <summary>
    /// Interaction logic for PerimeterUStirrupConfigData.xaml
    /// </summary>
    public partial class PerimeterUStirrupConfigData : UserControl
    {
        public PerimeterUStirrupConfigData()
        {
            InitializeComponent();
        }
    }
}
