using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.RebarHost
{
    /// <summary>
    /// The beam link window's content; its view model is the window's DataContext.
    /// </summary>
    public partial class BeamLinkControl : UserControl
    {
        public BeamLinkControl()
        {
            InitializeComponent();
        }
    }
}
