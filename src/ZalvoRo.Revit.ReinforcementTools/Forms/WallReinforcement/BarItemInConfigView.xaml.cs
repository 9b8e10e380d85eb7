/*
 * Code-behind for the bar item configuration view, which only loads its XAML-defined layout in the
 * constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement
{
    /// <summary>
    /// Interaction logic for BarItemInConfigView.xaml
    /// </summary>
    public partial class BarItemInConfigView : UserControl
    {
        public BarItemInConfigView()
        {
            InitializeComponent();
        }
    }
}
