/*
 * Builds the add-in's ribbon panel: Create sets the UI language, wraps the Revit application in a
 * MenuBuilder that receives this class's localization, image and help-link callbacks, then adds
 * the items and builds one panel. The tab name comes from the package parameters, falling back to
 * the component's, and the panel takes the component's display name. The builder sits in a static
 * field, so CreateNewStyleMenu depends on Create having set it first.
 */
using Autodesk.Revit.UI;
using System.Drawing;
using System.Runtime.CompilerServices;
using Ac.Mui;
using ZalvoRo.Licensing;
using ZalvoRo.Revit.MenuBuilder.Ribbon;
using ZalvoRo.Revit.BeamReinforcement.Commands;
using ZalvoRo.Utilities;
using ZalvoRo.Utilities.AppDomainUtils;

namespace ZalvoRo.Revit.BeamReinforcement.Menu
{
    class CreateMenu
    {
        /// <summary>
        /// StartUp.OnStartup sets this to true just before it calls Create.
        /// </summary>
        public static bool InitializedFromRevitStartUp = false;
        private static MenuBuilder.Ribbon.MenuBuilder _menuBuilder;

        public static void Create(UIControlledApplication application)
        {
            Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

            // MenuBuilder
            _menuBuilder = new MenuBuilder.Ribbon.MenuBuilder(application, System.Reflection.Assembly.GetExecutingAssembly().Location, GetLocalizedString, GetLocalizedBitmap, GetEHelpLink);
            // New style menu
            CreateNewStyleMenu(GetTabName(), GetPanelName());
        }

        public static string GetPanelName()
        {
            return CurrentComponent.Component.DisplayName;
        }

        public static string GetTabName()
        {
            string tabName = CurrentPackage.Package.Parameters.GetValue("RibbonTabName");
            // An empty or whitespace package value, such as an unset RibbonTabName, falls back to
            // the component's own RibbonTabName.
            if (string.IsNullOrWhiteSpace(tabName))
            {
                tabName = CurrentComponent.Component.Parameters.GetValue("RibbonTabName");
            }
            return tabName;
        }

        // New style menu
        // Use simplified interface (MenuBuilder + Menu class + StackMenuItem class)
        private static void CreateNewStyleMenu(string tabName, string panelName)
        {
            // Create ribbon
            CreateRibbon ribbon = new CreateRibbon(_menuBuilder);

            // A second Menu over the same builder, used here only for separators; the push and
            // stack items come from the Menu that CreateRibbon holds.
            MenuBuilder.Ribbon.Menu menu = new MenuBuilder.Ribbon.Menu(_menuBuilder);

            /////////// Beam Reinforcement

            _menuBuilder.AddMenuItem(ribbon.CreateReinfInsertMenuItem());
            _menuBuilder.AddMenuItem(menu.CreateSeparator("FirstSeparator"));
            _menuBuilder.AddMenuItem(ribbon.CreateReinfModifyMenuItem());
            _menuBuilder.AddMenuItem(menu.CreateSeparator());
            _menuBuilder.AddMenuItem(ribbon.CreateReinfUpdateMenuItem());

            _menuBuilder.AddMenuItem(menu.CreateSeparator());

            _menuBuilder.AddMenuItem(ribbon.CreateReinfConfigMenuItem());

            // Build all
            _menuBuilder.BuildMenu(tabName, panelName);

            // Hide logs
            _menuBuilder.UpdateMenuItemVisibility(tabName, panelName, "Logs", false);

            // The visibility calls come after BuildMenu and address items by tab, panel and item
            // name, so they need the same tab and panel names that were just built.
            _menuBuilder.UpdateMenuItemVisibility(tabName, panelName, "logSeparator", false);
        }

        /// <summary>
        /// NoInlining keeps this method and GetLocalizedBitmap as their own stack frames when the
        /// builder calls them through its delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLocalizedString(string key)
        {
            return Localization.GetString(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap GetLocalizedBitmap(string key)
        {
            return GetImageFromResource(key);
        }

        public static string GetEHelpLink()
        {
            return cEHelp.GetHelpURL();
        }

        #region Get images from string

        private static Bitmap GetImageFromResource(string name)
        {
            // The as-cast returns null when no resource has that name or the resource is not a
            // Bitmap.
            return Properties.Resources.ResourceManager.GetObject(name) as Bitmap;

        }
        #endregion
    }
}
