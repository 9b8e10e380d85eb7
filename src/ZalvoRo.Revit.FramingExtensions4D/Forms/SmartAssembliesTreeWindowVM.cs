/*
 * Builds the settings tree for the smart assemblies window and keeps each tab's images in step
 * with the current settings. The view model adds four nodes that hold tab providers, and it
 * subscribes one handler to several settings objects. When any of them reports a change, the
 * handler walks every tab of every node and uses reflection to call that tab's RefreshTabImages
 * with the shared settings. Each provider turns particular settings into a file-name suffix, so
 * the picture shown matches the chosen options. The subscriptions are made before the nodes exist,
 * and a final refresh at the end of setup gives each tab its first images.
 */
using ZalvoRo.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using ZalvoRo.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ZalvoRo.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Prism.Events;
using System.ComponentModel;
using System.Text;
using System.Windows.Media;
using System.Windows;
using System.Reflection;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms
{
    public class SmartAssembliesTreeWindowVM :TreeWindowVM 
    {
        public Document ProjectDocument { get; set; } 
        /// <summary>
        /// Settings shared by every tab. The constructor replaces this default with the instance
        /// passed in, and every refresh reads it through SAS.
        /// </summary>
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        /// <summary>
        /// Assigning a new instance changes what later refreshes read, but the handlers attached in
        /// the constructor stay on the earlier object's events.
        /// </summary>
        public SmartAssembliesSettingsVM SAS 
        {
            get
            {
                return _sas;
            }
            set 
            {
                _sas = value;
            }
        }
        /// <summary>
        /// The same settings object is also passed to the base. The event aggregator is stored on
        /// the settings object, so passing null leaves it null there.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;
            // If MainElementPriorities or its Priorities is missing, the exception is dropped and
            // only this subscription is skipped. The rest of the constructor still runs.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch
            {

            }
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Hooks only the priority items in the list at this moment, so items added later raise
            // no refresh.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
                _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            // Must run after the subscriptions. Until this call TreeNodes is empty, so any change
            // event raised earlier refreshes nothing.
            TestInit();
        }

        /// <summary>
        /// Creates the four tree nodes in display order: main element geometry with six tabs, then
        /// smart dimensions, dimensioning priority and note positioning with one tab each. It then
        /// triggers the first refresh.
        /// </summary>
        void TestInit() 
        {

            CommonDimensioningInViewTabProvider cV = new CommonDimensioningInViewTabProvider();
            DimensioningRulesTabProvider dR = new DimensioningRulesTabProvider();
            NonStandartCutsTabProvider nS = new NonStandartCutsTabProvider();
            StandartCutsTabProvider stC = new StandartCutsTabProvider();
            OpeningsTabProvider oT = new OpeningsTabProvider();
            MeSlitOnEqualityTabProvider ms = new MeSlitOnEqualityTabProvider();
            SmartDimensioningTabProvider sm = new SmartDimensioningTabProvider();



            // Tabs appear in the order the providers are listed here, and the last argument is the
            // node's tag.
            TreeViewNodeProvider mainGeometry = new TreeViewNodeProvider(
                "Main Element Geometry"
                , new ObservableCollectionEx<ITreeViewTabProvider>
                {
                cV,dR,nS,stC,oT,ms
                }
                , "MainElementGeometry"
                );
            mainGeometry.ImageResourceName =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";

            TreeViewNodeProvider smartDimensions = new TreeViewNodeProvider(
                "Smart Dimensions"
                , new ObservableCollectionEx<ITreeViewTabProvider>
                {
                sm
                }
                , "SmartDimensions"
                );
            TreeNodes.Add(mainGeometry);
            smartDimensions.ImageResourceName =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";

            TreeNodes.Add(smartDimensions);


            DimensionPriorityTabProvider dmp = new DimensionPriorityTabProvider();
            TreeViewNodeProvider dimensioningPriority = new TreeViewNodeProvider(
                "Dimensioning Priority & Notes"
                , new ObservableCollectionEx<ITreeViewTabProvider>
                {
                dmp
                }
                , "DimPriority"
                );
            dimensioningPriority.ImageResourceName =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";

            TreeNodes.Add(dimensioningPriority);

            NotePositioningTabProvider nka = new NotePositioningTabProvider();

            TreeViewNodeProvider note = new TreeViewNodeProvider(
             "Note Positioning"
                , new ObservableCollectionEx<ITreeViewTabProvider>
                {
                nka
                }
                , "DimPriority"
                );
            note.ImageResourceName =
            "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";

            TreeNodes.Add(note);

            
            // The handler ignores the null sender and arguments. This call sets the images that
            // depend on settings, including inner images that some providers leave unset in their
            // constructors.
            SettingsChangeed(null, null);
        }

        /// <summary>
        /// Serves as the change handler for every subscribed settings object and also as the
        /// initial refresh. It ignores sender and arguments and always refreshes all tabs.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (TreeViewNodeProvider i in TreeNodes)
                {
                    foreach (ITreeViewTabProvider j in i.TabsProvider)
                    {
                        try
                        {
                            // Looks up a public method named RefreshTabImages on the provider's
                            // runtime type. Providers without it are skipped by the null check,
                            // and an exception from the lookup or the call is dropped so the
                            // remaining tabs still refresh.
                            j.GetType().GetMethod("RefreshTabImages")?.Invoke(j,
                                new object[1] { SAS }
                                );
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch
            {

            }
        }



    }
    /// <summary>
    /// Tab whose side image shows which dimension priority item is selected. Its inner image is
    /// fixed in the constructor, and only the outer image changes on refresh.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }


        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabOutter = "DimensionPrioritySide";
                // If the priority list cannot be read, the exception is dropped here and the base
                // image name is still assigned below.
                try
                {
                    // Takes the first selected item. If none is selected, or the item's type is
                    // not listed below, the base name stays and the image matches the one set in
                    // the constructor.
                    PriorityItemOnOff<DimensionableItemType> s = 
                    settings.DimesnionPrioritys.Priority.Find(x=>x.IsSelected);
                    if (s != null)
                    {

                        // Example: a selected Openings item gives DimensionPrioritySideOO.png.
                        // HostedElements and HostedSteelElements share the HE suffix and so show
                        // the same image.
                        switch (s.Item)
                        {
                            case DimensionableItemType.HostedElements:
                                tabOutter += "HE";
                                break;
                            case DimensionableItemType.Openings:
                                tabOutter += "OO";

                                break;
                            case DimensionableItemType.ClosedLoopHoles:
                                tabOutter += "HH";
                                break;
                            case DimensionableItemType.TotalDimenison:
                                tabOutter += "TD";
                                break;
                            case DimensionableItemType.CutOpeningByDepth:
                                tabOutter += "SC";
                                break;
                            case DimensionableItemType.CutOpeningNonStandart:
                                tabOutter += "NC";

                                break;
                            case DimensionableItemType.HostedMasses:
                                tabOutter += "WS";
                                break;
                            case DimensionableItemType.HostedSteelElements:
                                tabOutter += "HE";
                                break;
                            case DimensionableItemType.CutHole:
                                tabOutter += "PC";
                                break;
                            case DimensionableItemType.Rebar:
                                tabOutter += "RB";
                                break;
                        }
                    }
                }
                catch
                {

                }
                TabOutterImage =
"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\"+tabOutter + ".png";
            }
            catch
            {

            }


        }

    }


    /// <summary>
    /// Tab for note positioning. It sets no inner image at construction, so its inner image first
    /// appears after the initial refresh.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings) {
            // Any exception while reading the settings is dropped and the previous inner image is
            // kept. The same holds for the other providers' refreshes.
            try
            {
                string tabInner = "NotePositioning";
                // The underline letters are added only when underlines are on, always in the order
                // T, B, L, R.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop) 
                    {
                        tabInner += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        tabInner += "B";

                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        tabInner += "L";

                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        tabInner += "R";

                    }

                }
                // The corner letter does not depend on underlines. Example: underlines on top and
                // right plus joined corners give NotePositioningTRC.png, and joined corners alone
                // give NotePositioningC.png.
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    tabInner += "C";
                }
                tabInner += ".png";
                // Inner images set on refresh use this relative path, while the constructors use
                // pack URIs.
                TabInnerImage =
                "..\\Resources\\Images\\SM\\Tabs\\" +
                tabInner;
            }
            catch
            {

            }


        }


    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";

    }


    /// <summary>
    /// Tab whose inner image shows which main-element sides are enabled.
    /// </summary>
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings) {

            try
            {
                string tabInner = "CommonDimensioning";
                // Letters are added in the order F, S, B. For example, front and back enabled give
                // CommonDimensioningFB.png, and no side enabled gives CommonDimensioning.png.
                if (settings.MainElementPriorities.Front())
                {
                    tabInner += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    tabInner += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    tabInner += "B";
                }
                tabInner += ".png";
                TabInnerImage = 
                "..\\Resources\\Images\\SM\\Tabs\\"+
                tabInner;
            }
            catch
            { 
                
            }
            
        }
    }

    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

            try
            {
                string tabInner = "DimensioningRules";
                // A rule cannot equal both values, so at most one suffix is added. Any other rule
                // leaves DimensioningRules.png.
                if (settings.PositioningRule == DimensionPositioningRules.FromLeftSide)

                {
                    tabInner += "TL";
                }
                if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    tabInner += "NS";
                }
                tabInner += ".png";
                TabInnerImage =
                "..\\Resources\\Images\\SM\\Tabs\\" +
                tabInner;
            }
            catch
            {

            }

        }
    }
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInner = "NonStandartCuts";
                // Example: NoRule with joining enabled gives NonStandartCutsNSJ.png.
                if (settings.PositioningRule == DimensionPositioningRules.FromLeftSide)
                {
                    tabInner += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    tabInner += "NS";
                }
                if (settings.JoinNonStandartCuts)
                {
                    tabInner += "J";
                }

                tabInner += ".png";
                TabInnerImage =
                "..\\Resources\\Images\\SM\\Tabs\\" +
                tabInner;
            }
            catch
            {

            }
        }
    }
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }

        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInner = "StandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.FromLeftSide)
                {
                    tabInner += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    tabInner += "NS";
                }
                // Joining all cuts takes precedence. When it is set, JoinStandartCuts is not
                // checked, so the name ends in JALL rather than J.
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    tabInner += "JALL";
                }
                else if (settings.JoinStandartCuts)
                {
                    tabInner += "J";
                }
                tabInner += ".png";
                TabInnerImage =
                "..\\Resources\\Images\\SM\\Tabs\\" +
                tabInner;
            }
            catch
            {

            }
        }
    }

    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInner = "Openings";
                if (settings.PositioningRule == DimensionPositioningRules.FromLeftSide)
                {
                    tabInner += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
                {
                    tabInner += "NS";
                }
                if (settings.JoinOpeningsInOneLine)
                {
                    tabInner += "J";
                }
                // Exactly one of DO or DC is always appended, and a value of 4 or less, including
                // 4 itself, gives DC. Example: FromLeftSide, joined openings and a threshold of 6
                // give OpeningsTLJDO.png.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    tabInner += "DO";

                }
                else 
                {
                    tabInner += "DC";

                }

                tabInner += ".png";
                TabInnerImage =
                "..\\Resources\\Images\\SM\\Tabs\\" +
                tabInner;
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// Tab for splitting main-element dimensions on equality. Its images use the JointDimensions
    /// names.
    /// </summary>
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality"; 
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string tabInner = "JointDimensions";
                // With splitting enabled the name is JointDimensionsJ.png, otherwise
                // JointDimensions.png.
                if (
                    settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    tabInner += "J";
                }

                tabInner += ".png";
                TabInnerImage =
                "..\\Resources\\Images\\SM\\Tabs\\" +
                tabInner;
            }
            catch
            {

            }
        }
    }
    
    /// <summary>
    /// Tab for smart dimensions. Both of its images are fixed at construction.
    /// </summary>
    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The display name is fetched by key instead of being written in as it is for the
            // other tabs.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions") ;
            TabOutterImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }
        /// <summary>
        /// Has an empty body, so refreshes leave this tab's images as the constructor set them.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

        }

    }

}
