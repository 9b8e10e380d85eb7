using System;
using System.Windows.Forms;
using ZalvoRo.BimTreeCore.UI.Grouping;

namespace ZalvoRo.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// The configure-paths dialog: where the configurations and links are kept.
    /// </summary>
    public class ConfigurePathsShower
    {
        #region Fields
        /// <summary>
        /// Creates and shows the window; true when the user closed it with OK.
        /// </summary>
        internal static Func<ConfigurePathsViewModel, bool> ShowWindow = viewModel =>
            SimpleSelectItemsMainWindow.ShowView(viewModel, new ConfigurePathsControl(), Ac.Mui.Localization.GetString("cConfigurePaths"));

        /// <summary>
        /// Asks the user for a folder, starting at the given one; null when cancelled.
        /// </summary>
        internal static Func<string, string> BrowseForFolder = folder =>
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = folder })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        };

        private string _helpUrl;
        #endregion

        #region Methods
        public ConfigurePathsShower SetHelpUrl(string helpUrl)
        {
            _helpUrl = helpUrl;
            return this;
        }

        /// <summary>
        /// True when the user saved a folder.
        /// </summary>
        public bool ShowDialog()
        {
            return ShowWindow(new ConfigurePathsViewModel(_helpUrl));
        }
        #endregion
    }
}
