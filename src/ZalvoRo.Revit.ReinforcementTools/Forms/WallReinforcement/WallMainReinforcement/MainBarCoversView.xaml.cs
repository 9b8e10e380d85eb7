/*
 * Code-behind for the main bar covers view, which only loads its XAML-defined layout when the
 * constructor runs.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallMainReinforcement
{
    /// <summary>
    /// Interaction logic for MainBarCoversView.xaml
    /// </summary>
    public partial class MainBarCoversView : UserControl
    {
        public MainBarCoversView()
        {
            InitializeComponent();
        }
    }
}
