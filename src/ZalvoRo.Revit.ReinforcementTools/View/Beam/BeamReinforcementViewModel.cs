using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ZalvoRo.Common.Model;
using ZalvoRo.Revit.ReinforcementTools.Enums;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;
using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.Revit.ReinforcementTools.View.Beam
{
    public class BeamReinforcementViewModel : ViewModelBaseWithUIValidation
    {
        #region Variables
        readonly OwnerProperty _ownerProperty;
        BeamReinforcementConfiguration _selectedConfiguration;
        #endregion Variables

        #region Constructors
        /// <summary>
        /// Lists the saved configurations; an <paramref name="input"/> is selected, and added when
        /// no saved configuration has its name.
        /// </summary>
        public BeamReinforcementViewModel(Document doc, string title, BeamReinforcementConfiguration input, OwnerProperty ownerProperty)
        {
            Title = title;
            _ownerProperty = ownerProperty;
            Configurations = new ObservableCollection<BeamReinforcementConfiguration>(BeamReinforcementConfiguration.Repository().GetAll());
            BarTypeNames = new FilteredElementCollector(doc).OfClass(typeof(RebarBarType)).Select(t => t.Name).OrderBy(n => n).ToList();
            if (input != null && !Configurations.Any(c => c.Name == input.Name))
            {
                Configurations.Add(input.Copy(input.Name));
            }
            SelectedConfiguration = Configurations.FirstOrDefault(c => c.Name == input?.Name) ?? Configurations.FirstOrDefault();

            AddCommand = new RelayCommand(_ => Add(new BeamReinforcementConfiguration
            {
                Name = UniqueName(Localization.GetString("labelNewConfiguration", "New configuration")),
                Stirrups = new BeamStirrups { Owner = _ownerProperty, RebarBarType = new DisplayModel { Name = BarTypeNames.FirstOrDefault() } }
            }));
            CopyCommand = new RelayCommand(_ => Add(SelectedConfiguration.Copy(UniqueName(SelectedConfiguration.Name))), _ => SelectedConfiguration != null);
            DeleteCommand = new RelayCommand(_ =>
            {
                Configurations.Remove(SelectedConfiguration);
                SelectedConfiguration = Configurations.FirstOrDefault();
            }, _ => SelectedConfiguration != null);
            OkCommand = new RelayCommand(_ =>
            {
                BeamReinforcementConfiguration.Repository().SaveAll(Configurations.ToList());
                CloseView(true);
            }, _ => Configurations.All(c => ValidateName(c) == null));
            CancelCommand = new RelayCommand(_ => CloseView(false));
        }
        #endregion Constructors

        #region Properties
        public string Title { get; }

        public ObservableCollection<BeamReinforcementConfiguration> Configurations { get; }

        public List<string> BarTypeNames { get; }

        public BeamReinforcementConfiguration SelectedConfiguration
        {
            get => _selectedConfiguration;
            set
            {
                _selectedConfiguration = value;
                OnPropertyChanged(null);
            }
        }

        /// <summary>
        /// The selected configuration's name; empty or taken names are refused.
        /// </summary>
        public string Name
        {
            get => SelectedConfiguration?.Name;
            set
            {
                SelectedConfiguration.Name = value;
                OnPropertyChanged();
            }
        }

        public bool HasTopLayer
        {
            get => SelectedConfiguration?.TopLayer != null;
            set
            {
                SelectedConfiguration.TopLayer = value ? NewLayer() : null;
                OnPropertyChanged(null);
            }
        }

        public bool HasBottomLayer
        {
            get => SelectedConfiguration?.BottomLayer != null;
            set
            {
                SelectedConfiguration.BottomLayer = value ? NewLayer() : null;
                OnPropertyChanged(null);
            }
        }

        public RelayCommand AddCommand { get; }
        public RelayCommand CopyCommand { get; }
        public RelayCommand DeleteCommand { get; }
        public RelayCommand OkCommand { get; }
        public RelayCommand CancelCommand { get; }
        #endregion Properties

        #region Methods
        protected override string Validate(string propertyName)
        {
            return propertyName == nameof(Name) && SelectedConfiguration != null ? ValidateName(SelectedConfiguration) : null;
        }

        string ValidateName(BeamReinforcementConfiguration configuration)
        {
            if (string.IsNullOrWhiteSpace(configuration.Name))
            {
                return Localization.GetString("messageNameEmpty", "Enter a name.");
            }
            if (Configurations.Count(c => c.Name == configuration.Name) > 1)
            {
                return Localization.GetString("messageNameDuplicate", "Another configuration has this name.");
            }
            return null;
        }

        void Add(BeamReinforcementConfiguration configuration)
        {
            Configurations.Add(configuration);
            SelectedConfiguration = configuration;
        }

        string UniqueName(string name)
        {
            string unique = name;
            for (int i = 2; Configurations.Any(c => c.Name == unique); i++)
            {
                unique = name + " " + i;
            }
            return unique;
        }

        BeamBarLayer NewLayer()
        {
            return new BeamBarLayer { Owner = _ownerProperty, RebarBarType = new DisplayModel { Name = BarTypeNames.FirstOrDefault() } };
        }
        #endregion Methods
    }
}
