using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallUStirrupReinforcement
{
    /// <summary>
    /// Interaction logic for UBarItemInConfigView.xaml
    /// </summary>
    public partial class UBarItemInConfigView : UserControl
    {
        public UBarItemInConfigView()
        {
            // Loads the XAML layout. Named elements exist only after this call runs.
            InitializeComponent();
        }
    }
}
