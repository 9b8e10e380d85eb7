/*
 * Code-behind for the O-stirrup hook configuration titles control, which only loads its
 * XAML-defined content in the constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallUStirrupReinforcement
{
    /// <summary>
    /// Interaction logic for OStirrupHookConfigTitles.xaml
    /// </summary>
    public partial class OStirrupHookConfigTitles : UserControl
    {
        public OStirrupHookConfigTitles()
        {
            InitializeComponent();
        }
    }
}
