/*
 * Code-behind for the spacing data control, which only loads its XAML-defined content in the
 * constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement
{
    /// <summary>
    /// Interaction logic for SpacingControlData.xaml
    /// </summary>
    public partial class SpacingControlData : UserControl
    {
        public SpacingControlData()
        {
            InitializeComponent();
        }
    }
}
