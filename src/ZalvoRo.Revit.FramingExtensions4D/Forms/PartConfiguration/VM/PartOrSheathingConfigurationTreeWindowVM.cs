/*
 * Builds the navigation tree of a configuration window from a configuration view model. `InitTabs`
 * checks the model's runtime type and hands it to one of two builders, for part or for sheathing
 * configurations. Each builder appends a fixed series of nodes to the inherited `TreeNodes`, binds
 * every tab and node to a sub-object of the model, and picks image paths from the frame host type
 * and the steel/wood mode. Each builder then subscribes to the model's `VisibilityChanged` event
 * to show or hide those nodes and tabs. Every `PropertyChanged` of the model re-runs
 * `SettingsChanged`, which calls each tab's `RefreshTabImages` through reflection; it is also
 * called once after the tree is built.
 */
using ZalvoRo.CollectionExtensions;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ZalvoRo.Repository.Configuration;
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using ZalvoRo.SplitExtentions;
using ZalvoRo.Utilities.ErrorLogUtils;
using ZalvoRo.Wpf.Extensions.ObservableCollections;
using System;
using System.ComponentModel;
using System.Reflection;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// Window view model generic over a configuration type that must be a class with a
    /// parameterless constructor and implement both configuration interfaces. Only
    /// `PartConfigurationVM` and `SheathingConfigurationVM` instances produce tree nodes here; for
    /// any other runtime type, the switch in `InitTabs` matches nothing and the tree stays empty.
    /// </summary>
    public class PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        /// <summary>
        /// The model goes to the base class and is kept in `EffectiveConfigurationVm`. The
        /// property-change handler is attached only when the model implements
        /// `INotifyPropertyChanged`. With the default null argument, neither that check nor the
        /// switch in `InitTabs` matches, so no handler is attached and no nodes are added. The tree
        /// is built last, so `SettingsChanged` sees the nodes when `InitTabs` calls it.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T effectiveConfigurationVm = null) : base(effectiveConfigurationVm)
        {
            EffectiveConfigurationVm = effectiveConfigurationVm;

            if (EffectiveConfigurationVm is INotifyPropertyChanged npc)
                npc.PropertyChanged += this.SettingsChanged;

            InitTabs();
        }

        /// <summary>
        /// Set once in the constructor and never replaced. It is the argument that
        /// `SettingsChanged` passes to every tab's `RefreshTabImages`.
        /// </summary>
        public T EffectiveConfigurationVm { get; }

        /// <summary>
        /// Folder of tree-node images for part configurations, chosen from four resource folders.
        /// The result ends with a backslash, so callers append a file name directly. Example: wall
        /// frame, wood → `...NonSheathingParts\Images\Tree\` plus `paneling dimensions.png`.
        /// </summary>
        private static string TreeImagesBasePathPartConf
        {
            get
            {
                // Any host type other than `WallFrame` (floor, roof or any other value) takes the
                // floor folders, metal or wood by `IsSteelTool()`.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame)
                    return GLOBAL_STATE.IsSteelTool() ? @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal\Tree\" : 
                        @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood\Tree\";

                // Wall-frame case: `ImagesM` for steel, `Images` for wood.
                return GLOBAL_STATE.IsSteelTool() ? 
                    @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM\Tree\" : 
                    @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tree\";
            }
        }

        /// <summary>
        /// Same four-way choice as `TreeImagesBasePathPartConf`, but for sheathing configurations.
        /// The folders sit directly under `Resources`, without the `NonSheathingParts` segment.
        /// </summary>
        private static string TreeImagesBasePathSheathingConf
        {
            get
            {
                // Non-wall host types take the floor folders here as well.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame)
                    return GLOBAL_STATE.IsSteelTool() ? @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal\Tree\" : 
                        @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood\Tree\";

                return GLOBAL_STATE.IsSteelTool() ? 
                    @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM\Tree\" : 
                    @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tree\";
            }
        }

        /// <summary>
        /// Computes one visibility flag, builds the tree for the matching model type, and then
        /// refreshes tab images once so they match the starting configuration. Any exception is
        /// logged and swallowed, so the window still opens. Nodes already added before the failure
        /// stay in `TreeNodes`.
        /// </summary>
        private void InitTabs()
        {
            // The flag starts as true and turns false only when the host is not a wall frame and
            // `OPEN_ALL_TREE` is off. Example: floor frame with `OPEN_ALL_TREE` false → false, so
            // the L, V and T connection nodes and the start/end tabs start hidden. The builders'
            // visibility handlers also AND their values with this flag.
            var isVisibleTreeOrTab = true;

            try
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame &&
                    !GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    isVisibleTreeOrTab = false;

                // Pattern matching on the runtime type of the generic value. There is no default
                // branch, so an unmatched type adds nothing.
                switch (EffectiveConfigurationVm)
                {
                    case PartConfigurationVM partConfigurationVm:
                        InitTabsPartConfiguration(partConfigurationVm, isVisibleTreeOrTab);
                        break;

                    case SheathingConfigurationVM sheathingConfigVm:
                        InitTabsSheathingConfiguration(sheathingConfigVm, isVisibleTreeOrTab);
                        break;
                }

                // `SettingsChanged` ignores both of its arguments, so nulls are enough for this
                // initial image refresh.
                SettingsChanged(null, null);
            }
            catch(Exception ex)
            {
                ErrorLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Appends ten nodes in this order: dimensions, layout, division profile, mark, opening, L
        /// connection, V connection, free-end connection, T connection, CNC nailing. Each node
        /// holds single-layer tabs bound to parts of `partConfigurationVm`. The visibility handler
        /// is attached only after all nodes exist, because it captures the local node and tab
        /// variables.
        /// </summary>
        private void InitTabsPartConfiguration(PartConfigurationVM partConfigurationVm, bool isVisibleTreeOrTab)
        {
            // Called on the whole model before any tab is bound to it. The sheathing builder
            // instead calls it on each sub-settings object.
            partConfigurationVm.InitDisplayAttributes();

            // Generic tab provider. Its third argument is the folder holding the tab's images; the
            // other strings are passed unchanged to the provider.
            var dimensionTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingDimensionsTree_Tab1",
                Ac.Mui.Localization.GetString("globalCaptionPartDimensions"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheatingDimensions\",
                "SheathingDimensionsTree_Tab1");
            // The tab and its node share the same `SheatingDimensionSettings` object, so an edit
            // made through either is seen by both.
            dimensionTab.Data = partConfigurationVm.SheatingDimensionSettings;

            // Prefix for wood image file names: empty for wall frames and for any host type not
            // tested below, `"floor "` or `"roof "` otherwise. Example: roof frame, wood →
            // `...ImagesFloorWood\Tree\roof paneling dimensions.png`. Steel file names ignore the
            // prefix.
            var refTypePrefix = "";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
                refTypePrefix = "floor ";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.RoofFrame)
                refTypePrefix = "roof ";

            var sheatingDimensionsCaption = Ac.Mui.Localization.GetString("globalCaptionPartDimensions");
            
            // Node built from a caption, its tab list and a key string. `Data` and the image path
            // are set through the initializer.
            var sheathingDimensions = new TreeViewNodeProvider(
                sheatingDimensionsCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { dimensionTab },
                "SheatingDimensions")
            {
                // Steel uses a fixed file name; wood builds the name from the host prefix.
                ImageResourceName =
                    $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingDimensionsTree.png" : $"{refTypePrefix}paneling dimensions.png")}",
                Data = partConfigurationVm.SheatingDimensionSettings
            };
            // Insertion order is the display order of the tree.
            TreeNodes.Add(sheathingDimensions);

            // Layout tab. Its caption is read through `FramingLocalizationUtils` with an empty
            // second argument, whereas the node caption below comes from `Ac.Mui.Localization`.
            var layoutTab = new GenericMouseMoveChangeImageTabProviderBase("SheathingLayoutTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionPartLayout", ""),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                "Sheathing_LayoutTree_Tab1");
            layoutTab.Data = partConfigurationVm.SheatingLayoutSettings;

            // The second tab of the layout node is bound to the split settings, not to the layout
            // settings.
            var splitSettingsTab = new SplitSettingsTabProvider();
            // `??=` creates a default `SplitSettings` only when `SplitS` is null. Existing split
            // settings are kept, and the split tab never receives a null `SplitS`.
            partConfigurationVm.SplitSettings.SplitS ??= new SplitSettings();
            splitSettingsTab.Data = partConfigurationVm.SplitSettings;

            var sheatingLayoutCaption = Ac.Mui.Localization.GetString("globalCaptionPartLayout");
            
            // The layout node holds two tabs: layout first, split settings second.
            var layoutNode = new TreeViewNodeProvider(
                sheatingLayoutCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { layoutTab, splitSettingsTab },
                "SheathingLayout")
            {
                // Wood image name example for a floor frame: `floor paneling layout.png`.
                ImageResourceName =
                    $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}paneling layout.png")}",
                Data = partConfigurationVm.SheatingLayoutSettings
            };

            TreeNodes.Add(layoutNode);

            // The division profile tab reuses the layout caption key, image folder and trailing
            // string. It is also bound to `SheatingLayoutSettings`, so this node and the layout
            // node edit the same object.
            var divisionProfileTab = new GenericMouseMoveChangeImageTabProviderBase("DivisionProfileSingleLayerTab",
                FramingLocalizationUtils.GetString("globalCaptionPartLayout", ""),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                "Sheathing_LayoutTree_Tab1");
            divisionProfileTab.Data = partConfigurationVm.SheatingLayoutSettings;
            
            var divisionProfileCaption = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            
            var divisionProfile = new TreeViewNodeProvider(
                divisionProfileCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { divisionProfileTab },
                "DivisionProfile")
            {
                // Steel reuses `SheathingLayoutTree.png` here and for the mark node; only wood has
                // its own division-profile image.
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}paneling division profile.png")}",
                Data = partConfigurationVm.SheatingLayoutSettings
            };
            TreeNodes.Add(divisionProfile);

            // Mark settings tab, bound to `SheatingMarkSettings` just like its node.
            var markTab = new GenericMouseMoveChangeImageTabProviderBase("SheatingMarkTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionSheathingMark", ""),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Mark\",
                "Sheathing_MarkTree_Tab1");
            markTab.Data = partConfigurationVm.SheatingMarkSettings;

            var markCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            
            var markNode = new TreeViewNodeProvider(
                markCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { markTab },
                "SheathingMark")
            {
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}paneling mark settings.png")}",
                Data = partConfigurationVm.SheatingMarkSettings
            };
            TreeNodes.Add(markNode);

            // Opening tab, bound to `OpeningsSettings`.
            var openingOffsetTab = new GenericMouseMoveChangeImageTabProviderBase(
                "AdditionalOpeningOffsetTabTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionOpening", ""),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Opening\",
                "Sheathing_OpeningTree_Tab1");
            openingOffsetTab.Data = partConfigurationVm.OpeningsSettings;

            var openingCaption = Ac.Mui.Localization.GetString("globalCaptionOpening");
            
            var additionalOpeningOffsets = new TreeViewNodeProvider(
                openingCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { openingOffsetTab },
                "Opening")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : $"{refTypePrefix}paneling opening.png")}",
                Data = partConfigurationVm.OpeningsSettings
            };
            TreeNodes.Add(additionalOpeningOffsets);

            // L connection outer-corner tab, bound to the `OuterCorner` part of
            // `LConnectionSettings`. The two corner tabs share a first string but use different
            // image folders and trailing strings.
            var lOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1");
            lOuterCornerTab.Data = partConfigurationVm.LConnectionSettings.OuterCorner;

            var lInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2");
            lInnerCornerTab.Data = partConfigurationVm.LConnectionSettings.InnerCorner;

            var lCaption = Ac.Mui.Localization.GetString("globalCaptionLConnection");

            // In the node, the inner-corner tab comes before the outer-corner tab, whatever order
            // they were created in.
            var lConnectionNode = new TreeViewNodeProvider(
                lCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { lInnerCornerTab, lOuterCornerTab },
                "LOutterCornerInner")
            {
                // The starting visibility comes from the flag alone. Afterwards, the handler ANDs
                // the flag with `IsLConnectionVisible`.
                ImageResourceName = $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : $"{refTypePrefix}paneling L connection.png")}",
                Data = partConfigurationVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(lConnectionNode);

            // V connection tabs follow the L pattern but use the `V` image folders and
            // `VConnectionSettings`.
            var vOuterCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionOuterCorner"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1");
            vOuterCornerTab.Data = partConfigurationVm.VConnectionSettings.OuterCorner;

            var vInnerCornerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2");
            vInnerCornerTab.Data = partConfigurationVm.VConnectionSettings.InnerCorner;

            var vCaption = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");

            // Like the L node, this node lists the inner corner first and is hidden by the flag
            // until the handler runs.
            var vConnectionNode = new TreeViewNodeProvider(vCaption, 
                new ObservableCollectionEx<ITreeViewTabProvider> { vInnerCornerTab, vOuterCornerTab }, "LOutterCornerInner")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "VConnectionTree.png" : $"{refTypePrefix}paneling V connection.png")}",
                Data = partConfigurationVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(vConnectionNode);

            // Start/end tab of the free-end node. Here the flag is set on the tab itself, while
            // the node stays visible.
            var freeStartEndInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionStartEndConnection"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Start-End-Connection-Inner\",
                "EndConnectionTree_Tab1");
            freeStartEndInnerTab.Data = partConfigurationVm.FreeEndConnectionSettings.StartEndConnectionSheatingSettings;
            freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab;

            // Free start and free end tabs use a different first string from the connection tabs.
            // They are not subject to the flag.
            var totallyFreeStartTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                FramingLocalizationUtils.GetString("globalCaptionFreeEndStart", ""),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-Outer-Inner\",
                "EndConnectionTree_Tab3");
            totallyFreeStartTab.Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;

            var totallyFreeEndTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionFreeEndEnd"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-End-Outer-Inner\",
                "EndConnectionTree_Tab4");
            totallyFreeEndTab.Data = partConfigurationVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;

            var freeEndConnectionCaption = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            
            // Three tabs, in order: start/end, free start, free end.
            var freeConnectionNode = new TreeViewNodeProvider(
                freeEndConnectionCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>
                    { freeStartEndInnerTab, totallyFreeStartTab, totallyFreeEndTab }, "FConnection")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : $"{refTypePrefix}paneling end connection.png")}",
                Data = partConfigurationVm.FreeEndConnectionSettings
            };
            
            TreeNodes.Add(freeConnectionNode);

            // The T connection node has a single tab, bound to the same `TConnectionSettings` as
            // the node.
            var tConnectionTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                Ac.Mui.Localization.GetString("globalCaptionTConnection"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\T\",
                "TConnectionTree_Tab1");
            tConnectionTab.Data = partConfigurationVm.TConnectionSettings;

            var tConnectionCaption = Ac.Mui.Localization.GetString("globalCaptionTConnection");
            
            // Hidden by the flag, like the L and V nodes.
            var tConnectionNode = new TreeViewNodeProvider(tConnectionCaption,
                    new ObservableCollectionEx<ITreeViewTabProvider>
                        { tConnectionTab }, "TConnection")
                {
                    ImageResourceName =
                        $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : $"{refTypePrefix}paneling T connection.png")}",
                    Data = partConfigurationVm.TConnectionSettings,
                    IsVisible = isVisibleTreeOrTab
                };
            TreeNodes.Add(tConnectionNode);

            // Dedicated CNC tab type. Its display name is set here and matches the node caption
            // key.
            var cncNailingTab = new CncNailingTab(); 
            cncNailingTab.DisplayName = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            cncNailingTab.Data = partConfigurationVm.CncNailingSettings;

            var cncNailingCaption = Ac.Mui.Localization.GetString("globalCaptionPartCncNailing");
            
            // The tab edits `CncNailingSettings`, but the node's `Data` is
            // `SheatingLayoutSettings`. The node's visibility depends only on `OPEN_ALL_TREE`, not
            // on the host type. The visibility handler never touches this node, so its visibility
            // is fixed for the window's lifetime.
            var cncNailingNode = new TreeViewNodeProvider(cncNailingCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> {cncNailingTab}, "SheathingCncNailing") 
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathPartConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}paneling layout.png")}",
                Data = partConfigurationVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            
            TreeNodes.Add(cncNailingNode);

            // Runs once per node after all nodes exist. Nodes added later would not get this call.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // Each event re-applies every visibility from `args.VisibilitySettings`. The lambda
            // captures the local nodes, tabs and `isVisibleTreeOrTab`. The L, V and T nodes and
            // the start/end tab are ANDed with the flag, so the event can never show what the host
            // type and `OPEN_ALL_TREE` hide. Example: floor frame, `OPEN_ALL_TREE` off,
            // `IsLConnectionVisible` true → the L node stays hidden.
            partConfigurationVm.VisibilityChanged += ((sender, args) =>
            {
                var visibilitySettings = args.VisibilitySettings;

                // These first five nodes follow the settings directly, without the flag.
                sheathingDimensions.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;
                layoutNode.IsVisible = visibilitySettings.IsSheathingLayoutVisible;
                divisionProfile.IsVisible = visibilitySettings.IsDivisionProfileVisible;
                markNode.IsVisible = visibilitySettings.IsMarkSettingsVisible;
                additionalOpeningOffsets.IsVisible = visibilitySettings.IsOpeningVisible;
                lConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsLConnectionVisible;
                // The corner tabs are set independently of their node. A visible tab inside a
                // hidden node still stays out of view with that node.
                lOuterCornerTab.IsVisible = visibilitySettings.IsLConnectionOuterCornerVisible;
                lInnerCornerTab.IsVisible = visibilitySettings.IsLConnectionInnerCornerVisible;
                vConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsVConnectionVisible;
                vOuterCornerTab.IsVisible = visibilitySettings.IsVConnectionOuterCornerVisible;
                vInnerCornerTab.IsVisible = visibilitySettings.IsVConnectionInnerCornerVisible;
                tConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsTConnectionVisible;
                freeConnectionNode.IsVisible = visibilitySettings.IsEndConnectionVisible;
                // Only this tab of the free-end node depends on the flag; the free start and free
                // end tabs follow their settings alone.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible;
                totallyFreeStartTab.IsVisible = visibilitySettings.IsFreeStartConnectionVisible;
                totallyFreeEndTab.IsVisible = visibilitySettings.IsFreeEndConnectionVisible;
            });
        }

        /// <summary>
        /// Same ten-node tree and the same order of node captions as the part builder, but with
        /// sheathing image folders. Most nodes split into inner and outer sheathing tabs, using
        /// dedicated provider types (L connection, layout, mark, opening) or generic ones (V
        /// connection). The T tab `cTab` is created with the L tabs but is added last, after the
        /// free-end node.
        /// </summary>
        private void InitTabsSheathingConfiguration(SheathingConfigurationVM sheathingConfigVm, bool isVisibleTreeOrTab)
        {
            // Display attributes are set up on each sub-settings object before binding. Dimensions
            // and L pass `false`, V passes `true`, and the rest use the parameterless overload.
            sheathingConfigVm.SheatingDimensionSettings.InitDisplayAttributes(false);
            sheathingConfigVm.LConnectionSettings.InitDisplayAttributes(false);
            sheathingConfigVm.VConnectionSettings.InitDisplayAttributes(true);
            sheathingConfigVm.TConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.FreeEndConnectionSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingLayoutSettings.InitDisplayAttributes();
            sheathingConfigVm.SheatingMarkSettings.InitDisplayAttributes();
            sheathingConfigVm.AdditionalOpeningOffsets.InitDisplayAttributes();

            // Same host-type prefix rule as in the part builder, applied to `sheathing ...` file
            // names.
            var refTypePrefix = "";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.FloorFrame)
                refTypePrefix = "floor ";
            if (GLOBAL_STATE.FRAME_HOST_TYPE == FrameHostType.RoofFrame)
                refTypePrefix = "roof ";

            // Dedicated dimensions tab provider. The handler below toggles this tab and its node
            // together.
            var sheathingDimensionsTabProvider = new SheatingDimensionsTabProvider();
            sheathingDimensionsTabProvider.Data = sheathingConfigVm.SheatingDimensionSettings;

            var sheatingDimensionsCaption = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
            
            var sheathingDimensions = new TreeViewNodeProvider(
                sheatingDimensionsCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { sheathingDimensionsTabProvider },
                "SheatingDimensions")
            {
                // Wood example for a wall frame: `...Resources\Images\Tree\sheathing
                // dimensions.png`.
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingDimensionsTree.png" : $"{refTypePrefix}sheathing dimensions.png")}",
                Data = sheathingConfigVm.SheatingDimensionSettings
            };

            TreeNodes.Add(sheathingDimensions);

            // Layout and division profile tabs come in pairs bound to the same `InnerSheathing`
            // and `OuterSheathing` objects. An edit in one node appears in the other.
            var layoutInnerTabProvider = new SheatingLayoutInnerTabProvider();
            layoutInnerTabProvider.Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing;

            var layoutOuterTabProvider = new SheatingLayoutOuterTabProvider();
            layoutOuterTabProvider.Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing;

            var divisionProfileInnerTabProvider = new DivisionProfileInnerTabProvider();
            divisionProfileInnerTabProvider.Data = sheathingConfigVm.SheatingLayoutSettings.InnerSheathing;

            var divisionProfileOuterTabProvider = new DivisionProfileOuterTabProvider();
            divisionProfileOuterTabProvider.Data = sheathingConfigVm.SheatingLayoutSettings.OuterSheathing;

            var sheathingLayoutCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingLayout");
            
            // The layout node shows the inner tab before the outer tab.
            var layoutNode = new TreeViewNodeProvider(
                sheathingLayoutCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { layoutInnerTabProvider, layoutOuterTabProvider },
                "SheathingLayout")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}sheathing layout.png")}",
                Data = sheathingConfigVm.SheatingLayoutSettings
            };
            TreeNodes.Add(layoutNode);

            var layoutDivisionProfileCaption = Ac.Mui.Localization.GetString("globalCaptionDivisionProfile");
            
            // The node's `Data` is the whole layout settings object; its tabs hold the inner and
            // outer parts.
            var divisionProfileNode = new TreeViewNodeProvider(
                layoutDivisionProfileCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { divisionProfileInnerTabProvider, divisionProfileOuterTabProvider },
                "DivisionProfile")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}sheathing division profile.png")}",
                Data = sheathingConfigVm.SheatingLayoutSettings
            };
            TreeNodes.Add(divisionProfileNode);

            // Mark tabs follow the same inner/outer split over `SheatingMarkSettings`.
            var markInnerTab = new SheatingMarkInnerTabProvider();
            markInnerTab.Data = sheathingConfigVm.SheatingMarkSettings.InnerSheathing;

            var markOuterTab = new SheatingMarkOuterTabProvider();
            markOuterTab.Data = sheathingConfigVm.SheatingMarkSettings.OuterSheathing;

            var markCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingMark");
            
            var markNode = new TreeViewNodeProvider(
                markCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { markInnerTab, markOuterTab },
                "SheathingMark")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}sheathing mark settings.png")}",
                Data = sheathingConfigVm.SheatingMarkSettings
            };
            TreeNodes.Add(markNode);

            // Opening offset tabs split `AdditionalOpeningOffsets` into inner and outer sheathing.
            var offsetInner = new AdditionalOpeningOffsetInnerTabProvider();
            offsetInner.Data = sheathingConfigVm.AdditionalOpeningOffsets.InnerSheathing;

            var offsetOuter = new AdditionalOpeningOffsetOutterTabProvider();
            offsetOuter.Data = sheathingConfigVm.AdditionalOpeningOffsets.OuterSheathing;

            var openingCaption = Ac.Mui.Localization.GetString("globalCaptionOpening");
            
            var additionalOpeningOffsets = new TreeViewNodeProvider(
                openingCaption,
                new ObservableCollectionEx<ITreeViewTabProvider> { offsetInner, offsetOuter },
                "Opening")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "OpeningTree.png" : $"{refTypePrefix}sheathing opening.png")}",
                Data = sheathingConfigVm.AdditionalOpeningOffsets
            };
            TreeNodes.Add(additionalOpeningOffsets);

            // Four L tabs, one per combination of outer/inner corner and inner/outer sheathing,
            // each bound to its own settings object.
            var lOuterCornerInnerTab = new LOutterCornerInnerTabProvider();
            lOuterCornerInnerTab.Data = sheathingConfigVm.LConnectionSettings.OuterCornerInnerSheatingSettings;

            var lOuterCornerOuterTab = new LOuterCornerOuterTabProvider();
            lOuterCornerOuterTab.Data = sheathingConfigVm.LConnectionSettings.OuterCornerOuterSheatingSettings;

            var lInnerCornerOuterTab = new LInnerCornerOuterTabProvider();
            lInnerCornerOuterTab.Data = sheathingConfigVm.LConnectionSettings.InnerCornerOuterSheatingSettings;

            var lInnerCornerInnerTab = new LInnerCornerInnerTabProvider();
            lInnerCornerInnerTab.Data = sheathingConfigVm.LConnectionSettings.InnerCornerInnerSheatingSettings;

            // `cTab` edits only the `Settings` member of `TConnectionSettings`, while the T node
            // below gets the whole object as `Data`.
            var cTab = new ConnectionTabProvider();
            cTab.Data = sheathingConfigVm.TConnectionSettings.Settings;

            var lCaption = Ac.Mui.Localization.GetString("globalCaptionLConnection");
            
            // Tab order puts both inner-sheathing tabs first (outer corner, then inner corner),
            // then both outer-sheathing tabs in the same corner order.
            var lConnectionNode = new TreeViewNodeProvider(
                lCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>
                {
                    lOuterCornerInnerTab, 
                    lInnerCornerInnerTab, 
                    lOuterCornerOuterTab,
                    lInnerCornerOuterTab
                }, "LOutterCornerInner")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "LConnectionTree.png" : $"{refTypePrefix}sheathing L connection.png")}",
                Data = sheathingConfigVm.LConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(lConnectionNode);

            // The V tabs use generic providers with image folders under `Resources\Images\Tabs\V`.
            // They share one first string and differ in trailing string and folder.
            var vOuterCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                "LConnectionTree_Tab1");
            vOuterCornerInnerTab.Data = sheathingConfigVm.VConnectionSettings.OuterCornerInnerSheatingSettings;

            var vOuterCornerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\",
                "LConnectionTree_Tab3");
            vOuterCornerOuterTab.Data = sheathingConfigVm.VConnectionSettings.OuterCornerOuterSheatingSettings;

            var vInnerConerOuterTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\",
                "LConnectionTree_Tab4");
            vInnerConerOuterTab.Data = sheathingConfigVm.VConnectionSettings.InnerCornerOuterSheatingSettings;

            var vInnerCornerInnerTab = new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                Ac.Mui.Localization.GetString("globalCaptionInnerInnerSheating"),
                @"pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                "LConnectionTree_Tab2");
            vInnerCornerInnerTab.Data = sheathingConfigVm.VConnectionSettings.InnerCornerInnerSheatingSettings;

            var vCaption = Ac.Mui.Localization.GetString("globalCaptionVConnectionTree");

            // Same tab grouping as the L node: inner-sheathing tabs first, then outer-sheathing
            // tabs.
            var vConnectionNode = new TreeViewNodeProvider(vCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>
                {
                    vOuterCornerInnerTab, 
                    vInnerCornerInnerTab, 
                    vOuterCornerOuterTab,
                    vInnerConerOuterTab
                }, "LOutterCornerInner")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "VConnectionTree.png" : $"{refTypePrefix}sheathing V connection.png")}",
                Data = sheathingConfigVm.VConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(vConnectionNode);

            // Both start/end tabs start with the host-type flag. The handler later also requires
            // their sheathing side to be visible.
            var freeStartEndInnerTab = new FreeStartEndInner();
            freeStartEndInnerTab.Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings;
            freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab;

            var freeStartEndOuterTab = new FreeStartEndOuter();
            freeStartEndOuterTab.Data = sheathingConfigVm.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings;
            freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab;

            // The free start and free end tabs are not split by sheathing side and ignore the
            // flag.
            var totallyFreeStartTabProvider = new FreeEndStartTabProvider();
            totallyFreeStartTabProvider.Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;

            var totallyFreeEndTabProvider = new FreeEndEndTabProvider();
            totallyFreeEndTabProvider.Data = sheathingConfigVm.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;

            var freeEndConnectionCaption = Ac.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            
            // Four tabs: start/end inner, start/end outer, free start, free end.
            var freeConnectionNode = new TreeViewNodeProvider(
                freeEndConnectionCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>
                    { freeStartEndInnerTab, freeStartEndOuterTab, totallyFreeStartTabProvider, totallyFreeEndTabProvider },
                "FConnection")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "EndConnectionTree.png" : $"{refTypePrefix}sheathing end connection.png")}",
                Data = sheathingConfigVm.FreeEndConnectionSettings
            };
            TreeNodes.Add(freeConnectionNode);

            // T node built inline from the `cTab` created earlier. It is hidden by the flag like
            // the L and V nodes.
            var tConnectionNode = new TreeViewNodeProvider(
                Ac.Mui.Localization.GetString("globalCaptionTConnection"),
                new ObservableCollectionEx<ITreeViewTabProvider>
                    { cTab }, "TConnection")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "TConnectionTree.png" : $"{refTypePrefix}sheathing T connection.png")}",
                Data = sheathingConfigVm.TConnectionSettings,
                IsVisible = isVisibleTreeOrTab
            };
            TreeNodes.Add(tConnectionNode);

            // CNC tab bound to `CncNailingSettings`. As in the part builder, the node holds layout
            // settings as `Data`, is shown only when `OPEN_ALL_TREE` is on, and is left out of the
            // visibility handler.
            var cncNailingTab = new CncNailingTab();
            cncNailingTab.Data = sheathingConfigVm.CncNailingSettings;

            var cncNailingCaption = Ac.Mui.Localization.GetString("globalCaptionSheathingCncNailing");
            
            var cncNailingNode = new TreeViewNodeProvider(
                cncNailingCaption,
                new ObservableCollectionEx<ITreeViewTabProvider>
                    { cncNailingTab }, "SheathingCncNailing")
            {
                ImageResourceName =
                    $@"{TreeImagesBasePathSheathingConf}{(GLOBAL_STATE.IsSteelTool() ? "SheathingLayoutTree.png" : $"{refTypePrefix}sheathing layout.png")}",
                Data = sheathingConfigVm.SheatingLayoutSettings,
                IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE
            };
            TreeNodes.Add(cncNailingNode);

            // Must follow the last `TreeNodes.Add` so that every node is handled.
            TreeNodes.ForEachExt(x => x.SetVerticalListViewItems());

            // Re-applies visibility on each event. Inner tabs also need `IsInnerSheathingVisible`
            // and outer tabs `IsOuterSheathingVisible`. Connection tabs further need their corner
            // flag. Example: inner visible, outer hidden, L outer corner visible, L inner corner
            // hidden → of the four L tabs, only `lOuterCornerInnerTab` is shown.
            sheathingConfigVm.VisibilityChanged += ((sender, args) =>
            {
                var visibilitySettings = args.VisibilitySettings;

                // Both the dimensions tab and its node follow the same setting.
                sheathingDimensionsTabProvider.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;
                sheathingDimensions.IsVisible = visibilitySettings.IsSheathingDimensionsVisible;

                layoutNode.IsVisible = visibilitySettings.IsSheathingLayoutVisible;
                // One inner/outer pair of settings drives the layout, division profile, mark and
                // opening tabs alike.
                layoutInnerTabProvider.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                layoutOuterTabProvider.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                divisionProfileNode.IsVisible = visibilitySettings.IsDivisionProfileVisible;
                divisionProfileInnerTabProvider.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                divisionProfileOuterTabProvider.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                markNode.IsVisible = visibilitySettings.IsMarkSettingsVisible;
                markInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                markOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                additionalOpeningOffsets.IsVisible = visibilitySettings.IsOpeningVisible;
                offsetInner.IsVisible = visibilitySettings.IsInnerSheathingVisible;
                offsetOuter.IsVisible = visibilitySettings.IsOuterSheathingVisible;

                // Node-level connection visibility is ANDed with the host-type flag, as in the
                // part builder.
                lConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsLConnectionVisible;
                // Each L tab needs both its sheathing side and its corner type to be visible.
                lOuterCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsLConnectionOuterCornerVisible;
                lInnerCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsLConnectionInnerCornerVisible;
                lOuterCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                 visibilitySettings.IsLConnectionOuterCornerVisible;
                lInnerCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                 visibilitySettings.IsLConnectionInnerCornerVisible;

                vConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsVConnectionVisible;
                // Same two-condition rule for the four V tabs.
                vOuterCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsVConnectionOuterCornerVisible;
                vInnerCornerInnerTab.IsVisible = visibilitySettings.IsInnerSheathingVisible &&
                                                 visibilitySettings.IsVConnectionInnerCornerVisible;
                vOuterCornerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                 visibilitySettings.IsVConnectionOuterCornerVisible;
                vInnerConerOuterTab.IsVisible = visibilitySettings.IsOuterSheathingVisible &&
                                                visibilitySettings.IsVConnectionInnerCornerVisible;

                freeConnectionNode.IsVisible = visibilitySettings.IsEndConnectionVisible;
                // Start/end tabs need three conditions: the host-type flag, the start/end setting
                // and their sheathing side.
                freeStartEndInnerTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible &&
                                                 visibilitySettings.IsInnerSheathingVisible;
                freeStartEndOuterTab.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsStartEndConnectionVisible &&
                                                 visibilitySettings.IsOuterSheathingVisible;
                // The free start and free end tabs are not tied to a sheathing side.
                totallyFreeStartTabProvider.IsVisible = visibilitySettings.IsFreeStartConnectionVisible;
                totallyFreeEndTabProvider.IsVisible = visibilitySettings.IsFreeEndConnectionVisible;

                // The T node's only tab, `cTab`, is never toggled, so the node alone decides
                // whether it shows.
                tConnectionNode.IsVisible = isVisibleTreeOrTab && visibilitySettings.IsTConnectionVisible;
            });
        }

        /// <summary>
        /// Attached to the model's `PropertyChanged` and called once from `InitTabs`. Any property
        /// change refreshes the images of every tab in every node, whichever property changed. Tabs
        /// are found by reflection, so a provider takes part just by having a public
        /// `RefreshTabImages` method, with no shared interface. All errors are swallowed, so one
        /// failing tab does not stop the others.
        /// </summary>
        private void SettingsChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // The outer try covers enumeration of `TreeNodes` and of each node's tab list.
                foreach (var treeNode in TreeNodes)
                {
                    foreach (var tab in treeNode.TabsProvider)
                    {
                        // Per-tab try: an exception from one tab is swallowed, and the loop moves
                        // on to the next tab.
                        try
                        {
                            // `GetMethod(string)` finds public methods only and returns null when
                            // there is none. It throws `AmbiguousMatchException` when the name is
                            // overloaded, and the per-tab catch swallows that.
                            var method = tab.GetType().GetMethod("RefreshTabImages");
                            if (method != null)
                            {
                                // The method's first parameter is read by index. A parameterless
                                // `RefreshTabImages` throws `IndexOutOfRangeException` here, which
                                // is caught below.
                                var type = method.GetParameters()[0].ParameterType;
                                // Exact type equality is required, so a method that takes a base
                                // type or interface is not called. The call passes
                                // `EffectiveConfigurationVm` whatever its runtime type. If it does
                                // not fit the parameter, `Invoke` throws `ArgumentException`,
                                // which the per-tab catch swallows.
                                if (type == typeof(PartConfigurationVM) ||
                                    type == typeof(SheathingConfigurationVM))
                                    method.Invoke(tab, new object[] { EffectiveConfigurationVm });
                            }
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
}
