/*
 * Code-behind for the perimeter U-stirrup configuration titles control, which only loads its
 * XAML-defined content when constructed.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallUStirrupReinforcement
{
    /// <summary>
    /// Interaction logic for PerimeterUStirrupConfigTitles.xaml
    /// </summary>
    public partial class PerimeterUStirrupConfigTitles : UserControl
    {
        public PerimeterUStirrupConfigTitles()
        {
            InitializeComponent();
        }
    }
}
