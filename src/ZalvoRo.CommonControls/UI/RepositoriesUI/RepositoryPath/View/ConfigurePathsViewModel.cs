using System.IO;
using Ac.Gui.Controls;
using Ac.Mui;
using ZalvoRo.Wpf.Extensions.Base;
using Repositories = ZalvoRo.Repository.Repositories.Implementations;

namespace ZalvoRo.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    public class ConfigurePathsViewModel : ViewModelBaseWithUIValidation
    {
        #region Fields
        private string _folder;
        #endregion

        #region Constructor
        public ConfigurePathsViewModel(string helpUrl)
        {
            _folder = Repositories.RepositoryPath.GetFolder();
            BrowseCommand = new RelayCommand(_ => Folder = ConfigurePathsShower.BrowseForFolder(Folder) ?? Folder);
            HelpCommand = new RelayCommand(_ => HttpLinkLauncher.OpenLink(helpUrl));
            OkCommand = new RelayCommand(_ =>
            {
                Repositories.RepositoryPath.SetFolder(Folder);
                CloseView(true);
            }, _ => Validate(nameof(Folder)) == null);
            CancelCommand = new RelayCommand(_ => CloseView(false));
        }
        #endregion

        #region Properties
        /// <summary>
        /// The folder of the configurations and links; it must exist.
        /// </summary>
        public string Folder
        {
            get => _folder;
            set
            {
                _folder = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand BrowseCommand { get; }
        public RelayCommand HelpCommand { get; }
        public RelayCommand OkCommand { get; }
        public RelayCommand CancelCommand { get; }
        #endregion

        #region Methods
        protected override string Validate(string propertyName)
        {
            if (propertyName == nameof(Folder) && (string.IsNullOrWhiteSpace(Folder) || !Directory.Exists(Folder)))
            {
                return Localization.GetString("messageFolderNotFound", "The folder does not exist.");
            }
            return null;
        }
        #endregion
    }
}
