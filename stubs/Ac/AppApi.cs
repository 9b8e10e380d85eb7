// Stand-in for the vendor's app platform (Ac.AppApi): the interfaces its dockable apps panel calls
// and the menu model it shows.
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace Ac.AppApi.Controllers.Interfaces
{
    /// <summary>An app the panel can start with only the UI application.</summary>
    public interface ISmartRevitAppWithResult
    {
        Result Start(UIApplication UiApp);
    }

    /// <summary>Found by the panel in an add-in assembly; gives the add-in's menu.</summary>
    public interface IDocableMenuCreator
    {
        Ac.AppApi.Models.Menu.DocableMenu CreateDocableAplicationMenus(UIApplication uiApp);
    }
}

namespace Ac.AppApi.Models.Menu
{
    public class DocableMenu
    {
        public List<DocableMenuGroup> MenuGroups { get; } = new List<DocableMenuGroup>();
    }

    public class MenuDefinition
    {
        public string Text { get; set; }
    }

    public class DocableMenuGroup
    {
        public MenuDefinition Definition { get; } = new MenuDefinition();
        public List<DockableMenuItem> MenuItems { get; } = new List<DockableMenuItem>();
    }

    public class DockableMenuItem
    {
        public DockableMenuItem(string id, string text, string assemblyPath, string className)
        {
            Id = id;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
        }

        public string Id { get; }
        public string Text { get; }
        public string AssemblyPath { get; }
        public string ClassName { get; }
        public string ToolTip { get; set; }
    }
}
