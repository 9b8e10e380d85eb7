using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Data;
using System.Windows.Forms;
using Ac.Gui.Controls;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ZalvoRo.CommonControls.LoadFamilies;
using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.Revit.FramingExtensions4D
{
    /// <summary>
    /// Loads family files (*.rfa) of the family library folder into the document, in the command's
    /// transaction: the user chooses them in a multi-select window.
    /// </summary>
    public class LoadFramingTypesFromLibraryService
    {
        #region Fields
        /// <summary>
        /// Creates and shows the window; true when the user closed it with OK.
        /// </summary>
        internal static Func<MultiSelcectModelWithImage<MultiSelectItemWithBrowseCommandModel>, bool> ShowWindow = model =>
        {
            var window = new MultiSelectWindow { DataContext = model, Title = Localization.GetString("cLoadFamilies") };
            model.OkCommand = new RelayCommand(_ => window.DialogResult = true);
            model.CancelCommand = new RelayCommand(_ => window.DialogResult = false);
            return window.ShowDialog() == true;
        };

        /// <summary>
        /// Asks the user for family files; none when cancelled.
        /// </summary>
        internal static Func<bool, string[]> BrowseForFamilyFiles = multiselect =>
        {
            using (var dialog = new OpenFileDialog { Filter = "Revit families (*.rfa)|*.rfa", Multiselect = multiselect })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileNames : new string[0];
            }
        };

        static readonly Regex YearAndMetricSystemAtStart = new Regex(@"^(\d{4}[\s_-]*)?((Metric|Imperial)[\s_-]*)?", RegexOptions.IgnoreCase);

        private readonly UIApplication _uiApp;
        private readonly Transaction _transaction;
        private readonly string _serverAddress;
        private readonly Uri _logoUri;
        private bool _removeYearAndMetricSystem;
        private string _libraryPath;
        #endregion

        #region Constructor
        /// <summary>
        /// The help of the window sends the user to <paramref name="serverAddress"/>; the logo is its icon.
        /// </summary>
        public LoadFramingTypesFromLibraryService(UIApplication uiApp, Transaction transaction, string serverAddress, Uri logoUri)
        {
            _uiApp = uiApp;
            _transaction = transaction;
            _serverAddress = serverAddress;
            _logoUri = logoUri;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows "2024_Metric_Beam" as "Beam".
        /// </summary>
        public void RemoveYearAndMetricSystemFromDisplayNameStart()
        {
            _removeYearAndMetricSystem = true;
        }

        public void SetPathToFamilyLibraryDatabase(string path)
        {
            _libraryPath = path;
        }

        /// <summary>
        /// Loads the families the user chooses, or all of them without asking. Succeeded when one
        /// was loaded; Cancelled when the user cancels or the library has none.
        /// </summary>
        public Result LoadFamiliesFromLibrary(bool loadAllWithoutChoice)
        {
            string[] files = Directory.Exists(_libraryPath) ? Directory.GetFiles(_libraryPath, "*.rfa").OrderBy(f => f).ToArray() : new string[0];
            if (files.Length == 0)
            {
                TaskDialog.Show(Localization.GetString("cLoadFamilies"), Localization.GetString("messageFamilyLibraryEmpty", "The family library has no families:") + " " + _libraryPath);
                return Result.Cancelled;
            }

            var model = new MultiSelcectModelWithImage<MultiSelectItemWithBrowseCommandModel> { Image = _logoUri?.OriginalString };
            model.Items.DisplayColumnCaption = Localization.GetString("globalCaptionFamilyName", "Family");
            foreach (string file in files)
            {
                model.Items.Add(CreateItem(file, loadAllWithoutChoice));
            }
            model.NewFamiliesHelpCommand = new RelayCommand(_ => HttpLinkLauncher.OpenLink(_serverAddress));
            model.LoadAdditionalTypesCommand = new RelayCommand(_ =>
            {
                model.CustomItems.Items.AddRange(BrowseForFamilyFiles(true).Select(f => CreateItem(f, true)));
                // The list raises no change event: the grid shows the added rows once its view is refreshed.
                CollectionViewSource.GetDefaultView(model.CustomItems.Items).Refresh();
            });

            if (!loadAllWithoutChoice && !ShowWindow(model))
            {
                return Result.Cancelled;
            }

            var options = new FamilyLoadOptions(model.OverwriteParameters);
            int loaded = model.Items.Concat(model.CustomItems.Items).Where(i => i.IsSelected)
                .Count(i => _uiApp.ActiveUIDocument.Document.LoadFamily(i.Path, options, out Family _));
            return loaded > 0 ? Result.Succeeded : Result.Cancelled;
        }

        private MultiSelectItemWithBrowseCommandModel CreateItem(string file, bool selected)
        {
            var item = new MultiSelectItemWithBrowseCommandModel { Path = file, DisplayName = DisplayName(file), IsSelected = selected };
            item.BrowseCommand = new RelayCommand(_ =>
            {
                string other = BrowseForFamilyFiles(false).FirstOrDefault();
                if (other != null)
                {
                    item.Path = other;
                    item.DisplayName = DisplayName(other);
                }
            });
            return item;
        }

        private string DisplayName(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            return _removeYearAndMetricSystem ? YearAndMetricSystemAtStart.Replace(name, "") : name;
        }
        #endregion

        #region Classes
        /// <summary>
        /// Loads a family found in the document again, overwriting its types' parameter values when
        /// the user asked for it.
        /// </summary>
        private class FamilyLoadOptions : IFamilyLoadOptions
        {
            private readonly bool _overwriteParameters;

            public FamilyLoadOptions(bool overwriteParameters)
            {
                _overwriteParameters = overwriteParameters;
            }

            public bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues)
            {
                overwriteParameterValues = _overwriteParameters;
                return true;
            }
        }
        #endregion
    }
}
