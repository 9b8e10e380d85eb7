using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.View.Beam
{
    /// <summary>
    /// The configurator's content; its view model is the window's DataContext.
    /// </summary>
    public partial class BeamReinforcementControl : UserControl
    {
        public BeamReinforcementControl()
        {
            InitializeComponent();
        }
    }
}
