/*
 * Builds the sheathing trimming node of the configuration tree and keeps its tabs in step with a
 * SheathingTrimmingConfiguration. Callers start with ForTreeConfigMainWindow, supply the
 * configuration, tab builder, image base path and visibility settings through chained setters,
 * then call Provide, which creates one add/remove tab per item in ConfigItems. AddTab and
 * RemoveTab serve as each tab's actions. They change ConfigItems and the current node's tab
 * collection together, then hand that collection to the main window's tc again and move the
 * selection.
 */
using System;
using ZalvoRo.CommonControls.UI.TreeConfiguration;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;
using ZalvoRo.Wpf.Extensions.EventsHandlers.WeakAction;
using ZalvoRo.Wpf.Extensions.ObservableCollections;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingTrimmingTreeNodeBuilder
    {
        private TreeConfigMainWindow _mainView;
        private SheathingTrimmingConfiguration _config;
        private AddRemoveConfigurationTabBuilder _tabBuilder;
        private string _treeImagesBasePath;
        private static AdvancedExportSettingsVisibility _visibilitySettings;

        private SheathingTrimmingTreeNodeBuilder(
            TreeConfigMainWindow mainView)
        {
            _mainView = mainView;
        }

        public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(
            TreeConfigMainWindow mainView) =>
            new SheathingTrimmingTreeNodeBuilder(mainView);

        public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(
            AdvancedExportSettingsVisibility settings)
        {
            _visibilitySettings = settings;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(
            string treeImagesBasePath)
        {
            _treeImagesBasePath = treeImagesBasePath;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration)
        {
            _config = configuration;
            return this;
        }

        public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(
            AddRemoveConfigurationTabBuilder tabBuilder)
        {
            _tabBuilder = tabBuilder;
            return this;
        }

        /// <summary>
        /// ForConfiguration must run first because the loop reads _config.ConfigItems, and
        /// UsingTabBuilder must run whenever that list is non-empty. The image base path is joined
        /// directly to the file name, so it needs a trailing separator.
        /// </summary>
        public TreeViewNodeProvider Provide()
        {
            var treeNode =
                new TreeViewNodeProvider(
                    Ac.Mui.Localization.GetString(
                        "globalCaptionSheetingTrimmingConfig",
                        "Sheathing Trimming"),
                    new ObservableCollectionEx<ITreeViewTabProvider>(),
                    "SheetingTrimmingConfig")
                {
                    VisibilitySettings = _visibilitySettings,
                    ImageResourceName = _treeImagesBasePath + "OpeningTrimmingTree.png"
                };
            treeNode.Data = treeNode;

            // Tabs follow ConfigItems order. AddTab appends to both lists and RemoveTab removes
            // from both, which keeps each tab at its item's position.
            foreach (SheetingTrimmingConfig item in _config.ConfigItems)
            {
                treeNode.TabsProvider.Add(CreateTab(item));
            }

            return treeNode;
        }

        /// <summary>
        /// Reuses the single tab builder for every tab. Because the builder keeps its values, each
        /// call sets all six of them again, so no tab inherits the data context or actions of the
        /// one built before it. The config item becomes the tab's Data, which AddTab and RemoveTab
        /// read back.
        /// </summary>
        private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem) =>
            _tabBuilder
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab, true))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab, true))
                .SetTagName("SheetingTrimmingConfigTab")
                .SetDisplayName(
                    FramingLocalizationUtils.GetString(
                        "globalCaptionSheetingTrimming",
                        "Sheathing Trimming"))
                .SetTabInnerImage("pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                                  "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs" +
                                  "\\CNC\\SheathingTrimming_Tab_2D.png")
                .SetDataContext(configItem)
                .Build();

        /// <summary>
        /// Copies the config item behind the clicked tab and appends the copy as a new, selected
        /// tab. Example: with nine items the copy becomes the tenth; with exactly ten items the
        /// call returns without change.
        /// </summary>
        public void AddTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                const int max = 10;
                if (_config.ConfigItems.Count == max)
                {
                    return;
                }

                // The new tab goes into whatever node the main window currently holds in NodeData,
                // not into the node that Provide returned.
                if (!(_mainView.NodeData is TreeViewNodeProvider nodeProvider))
                {
                    return;
                }

                // The as cast yields null when Data is another type; a null copy ends the add
                // before either list is changed.
                SheetingTrimmingConfig newConfigItem =
                    ObjectCopier.CloneXML(tabsProvider.Data as SheetingTrimmingConfig);
                if (newConfigItem == null)
                {
                    return;
                }

                // The copy receives a fresh Uid so it never shares the source item's identifier,
                // and its layer selection passes through InverseUtilizedLayers before it joins
                // ConfigItems.
                newConfigItem.Uid = Guid.NewGuid().ToString();
                newConfigItem.ValidForLayers.InverseUtilizedLayers();
                _config.ConfigItems.Add(newConfigItem);

                ITreeViewTabProvider newTab = CreateTab(newConfigItem);
                nodeProvider.TabsProvider.Add(newTab);
                _mainView.tc.ItemsSource = nodeProvider.TabsProvider;
                _mainView.tc.SelectedItem = newTab;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Removes the clicked tab and its config item, but returns when exactly one item remains.
        /// Example: removing the tab at index 2 selects index 1, while removing index 0 keeps index
        /// 0, which then holds the following tab.
        /// </summary>
        public void RemoveTab(TreeViewTabProviderWithAddRemove tabsProvider)
        {
            try
            {
                const int min = 1;
                if (_config.ConfigItems.Count == min)
                {
                    return;
                }

                if (!(_mainView.NodeData is TreeViewNodeProvider nodeProvider))
                {
                    return;
                }

                _config.ConfigItems.Remove(tabsProvider.Data as SheetingTrimmingConfig);

                // Read before the removal so a neighbour can be selected afterwards; a tab missing
                // from the collection gives -1, which passes unchanged to SelectedIndex.
                int selectedIndex = nodeProvider.TabsProvider.IndexOf(tabsProvider);
                nodeProvider.TabsProvider.Remove(tabsProvider);
                _mainView.tc.ItemsSource = nodeProvider.TabsProvider;
                _mainView.tc.SelectedIndex = selectedIndex > 0 ? selectedIndex - 1 : selectedIndex;
            }
            catch
            {
                // ignored
            }
        }
    }
}
