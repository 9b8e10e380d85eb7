/*
 * Builds a dockable menu of the beam reinforcement commands, separate from the ribbon, in two
 * groups: insert/modify/update and configuration. Each entry is a DockableMenuItem that identifies
 * its command by full type name and this assembly's path and carries a label and tooltip read from
 * localization by key. Items go into DocableMenuGroup objects, which are added to one DocableMenu
 * that is returned. Deriving from MarshalByRefObject lets a caller in another application domain
 * use an instance through a proxy.
 */
using System;
using System.Runtime.CompilerServices;
using Ac.AppApi.Controllers.Interfaces;
using Ac.AppApi.Models.Menu;
using ZalvoRo.Licensing;
using Ac.Mui;
using Autodesk.Revit.UI;
using ZalvoRo.Revit.BeamReinforcement.Commands;


namespace ZalvoRo.Revit.BeamReinforcement.Menu
{
    /// <summary>
    /// This class generates a dockable applications menu.
    /// Please call the method Create of this class when you start your add-in.
    /// </summary>
    [Serializable]
    public class DocableAppLauncher: System.MarshalByRefObject, IDocableMenuCreator
    {
        #region Constructor
        /// <summary>
        /// Public parameterless constructor; the class keeps no state, so each call to
        /// CreateDocableAplicationMenus builds a fresh menu.
        /// </summary>
        public DocableAppLauncher() { }

        #endregion

        /// <summary>
        /// Labels and tooltips are looked up while this runs, so they follow the localization
        /// language current at the time of the call.
        /// </summary>
        public DocableMenu CreateDocableAplicationMenus(UIApplication uiApp)
        {
            // Its Location is passed to every item, so all entries point at the file this code was
            // loaded from.
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            DocableMenu docableApps = new DocableMenu();

            // New style calling.
            //----  Insert/Modify/Update -----------------------
            //////////////////////////////////////////////////////////////
            // use Resources.resx to access texts and images
            //////////////////////////////////////////////////////////////
            DockableMenuItem itemCreateBeamReinforcement = new DockableMenuItem(
                typeof(cCreateBeamReinforcement).FullName,
                Localization.GetString("cCreateBeamReinforcement"),
                assembly.Location,
                typeof(cCreateBeamReinforcement).FullName);
            itemCreateBeamReinforcement.ToolTip = Localization.GetString("cCreateBeamReinforcementTooltip");


            DockableMenuItem itemModifyBeamReinforcement = new DockableMenuItem(
                typeof(cModifyBeamReinforcement).FullName,
                Localization.GetString("cModifyBeamReinforcement"),
                assembly.Location,
                typeof(cModifyBeamReinforcement).FullName);
            itemModifyBeamReinforcement.ToolTip = Localization.GetString("cModifyBeamReinforcementTooltip");

            DockableMenuItem itemUpdateBeamReinforcement = new DockableMenuItem(
                typeof(cUpdateBeamReinforcement).FullName,
                Localization.GetString("cUpdateBeamReinforcement"),
                assembly.Location,
                typeof(cUpdateBeamReinforcement).FullName);
            itemUpdateBeamReinforcement.ToolTip = Localization.GetString("cUpdateBeamReinforcementTooltip");

            DockableMenuItem itemUpdateBeamReinforcementByBeamLink = new DockableMenuItem(
                typeof(cUpdateByBeamLinkReinforcement).FullName,
                Localization.GetString("cUpdateByBeamLinkReinforcement"),
                assembly.Location,
                typeof(cUpdateByBeamLinkReinforcement).FullName);
            itemUpdateBeamReinforcementByBeamLink.ToolTip = Localization.GetString("cUpdateByBeamLinkReinforcementTooltip");


            DockableMenuItem itemDeleteBeamReinforcement = new DockableMenuItem(
                typeof(cDeleteBeamReinforcement).FullName,
                Localization.GetString("cDeleteBeamReinforcement"),
                assembly.Location,
                typeof(cDeleteBeamReinforcement).FullName);
            itemDeleteBeamReinforcement.ToolTip = Localization.GetString("cDeleteBeamReinforcementTooltip");

            // Delete joins the insert, modify and update entries in this group, and MenuItems
            // keeps the order of these Add calls.
            DocableMenuGroup insertModifyUpdateGroup = new DocableMenuGroup();
            // Unlike the item labels, group titles pass an English text alongside the key.
            insertModifyUpdateGroup.Definition.Text = Localization.GetString("buttonInsertModifyUpdate", "Insert/Modify/Update");
            insertModifyUpdateGroup.MenuItems.Add(itemCreateBeamReinforcement);
            insertModifyUpdateGroup.MenuItems.Add(itemModifyBeamReinforcement);
            insertModifyUpdateGroup.MenuItems.Add(itemUpdateBeamReinforcement);
            insertModifyUpdateGroup.MenuItems.Add(itemUpdateBeamReinforcementByBeamLink);
            insertModifyUpdateGroup.MenuItems.Add(itemDeleteBeamReinforcement);



            docableApps.MenuGroups.Add(insertModifyUpdateGroup);


            //----  Configuration -----------------------

            DockableMenuItem itemBeamReinforcementConfigurator = new DockableMenuItem(
                typeof(cBeamReinforcementConfigurator).FullName,
                Localization.GetString("cBeamReinforcementConfigurator"),
                assembly.Location,
                typeof(cBeamReinforcementConfigurator).FullName);
            itemBeamReinforcementConfigurator.ToolTip = Localization.GetString("cWallReinforcementConfiguratorTooltip");

            DockableMenuItem itemBeamLink = new DockableMenuItem(
                typeof(cBeamLink).FullName,
                Localization.GetString("cBeamLink"),
                assembly.Location,
                typeof(cBeamLink).FullName);
            itemBeamLink.ToolTip = Localization.GetString("cBeamLinkTooltip");


            // The dockable configuration group lists the configurator, beam link and paths; family
            // loading and help, which the ribbon's settings pull-down carries, have no entries
            // here.
            DockableMenuItem itemConfigurePaths = new DockableMenuItem(
                typeof(cConfigurePaths).FullName,
                Localization.GetString("cConfigurePaths"),
                assembly.Location,
                typeof(cConfigurePaths).FullName);
            itemConfigurePaths.ToolTip = Localization.GetString("cConfigurePathsTooltip");

            DocableMenuGroup configurationGroup = new DocableMenuGroup();
            configurationGroup.Definition.Text = Localization.GetString("buttonConfiguration", "Configuration");
            configurationGroup.MenuItems.Add(itemBeamReinforcementConfigurator);
            configurationGroup.MenuItems.Add(itemBeamLink);
            configurationGroup.MenuItems.Add(itemConfigurePaths);


            // Groups are added in sequence, so insert/modify/update precedes configuration in
            // MenuGroups.
            docableApps.MenuGroups.Add(configurationGroup);



            return docableApps;
        }
    }
}
