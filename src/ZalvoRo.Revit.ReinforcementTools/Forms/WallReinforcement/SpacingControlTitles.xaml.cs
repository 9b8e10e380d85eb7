/*
 * Code-behind for the spacing titles control, which only loads its XAML-defined content in the
 * constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement
{
    /// <summary>
    /// Interaction logic for SpacingControlTitles.xaml
    /// </summary>
    public partial class SpacingControlTitles : UserControl
    {
        public SpacingControlTitles()
        {
            InitializeComponent();
        }
    }
}
