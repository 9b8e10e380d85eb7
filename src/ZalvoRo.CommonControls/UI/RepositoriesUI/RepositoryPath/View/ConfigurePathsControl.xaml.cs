using System.Windows.Controls;

namespace ZalvoRo.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// The configure-paths dialog's content; its view model is the window's DataContext.
    /// </summary>
    public partial class ConfigurePathsControl : UserControl
    {
        public ConfigurePathsControl()
        {
            InitializeComponent();
        }
    }
}
