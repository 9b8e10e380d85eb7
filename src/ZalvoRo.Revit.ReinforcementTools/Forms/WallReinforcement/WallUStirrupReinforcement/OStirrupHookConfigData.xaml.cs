/*
 * Code-behind for the O-stirrup hook configuration data control, which only loads its XAML-defined
 * content in the constructor.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallUStirrupReinforcement
{
    /// <summary>
    /// Interaction logic for OStirrupHookConfigData.xaml
    /// </summary>
    public partial class OStirrupHookConfigData : UserControl
    {
        public OStirrupHookConfigData()
        {
            InitializeComponent();
        }
    }
}
