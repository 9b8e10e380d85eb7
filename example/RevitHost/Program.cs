// Example host: does Revit's part and no more. It reads an add-in manifest, starts the add-in's
// external application on the Revit stand-in and prints the ribbon it built, then the menus of the
// assembly's dockable-menu creators. Given a model file and a command class name, it opens the
// model, runs the command, prints its Result and saves the model.
//   RevitHost <manifest.addin> [<model.xml> <CommandClassName>]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Ac.AppApi.Controllers.Interfaces;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1 && args.Length != 3)
            {
                Console.WriteLine("Usage: RevitHost <manifest.addin> [<model.xml> <CommandClassName>]");
                return 2;
            }
            string folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            var addIns = XElement.Load(args[0]).Elements("AddIn").Select(a => new
            {
                Type = (string)a.Attribute("Type"),
                Assembly = Assembly.LoadFrom(Path.Combine(folder, (string)a.Element("Assembly"))),
                ClassName = (string)a.Element("FullClassName")
            }).ToList();

            var application = new UIControlledApplication();
            var uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            foreach (var addIn in addIns.Where(a => a.Type == "Application"))
            {
                var startUp = (IExternalApplication)Activator.CreateInstance(addIn.Assembly.GetType(addIn.ClassName, true));
                Result result = startUp.OnStartup(application);
                Console.WriteLine("OnStartup: " + result);
                if (result != Result.Succeeded)
                {
                    return 1;
                }
            }
            PrintRibbon(application);

            foreach (Type type in addIns.Select(a => a.Assembly).Distinct().SelectMany(LoadableTypes)
                .Where(t => Implements<IDocableMenuCreator>(t)))
            {
                var menu = ((IDocableMenuCreator)Activator.CreateInstance(type)).CreateDocableAplicationMenus(uiApp);
                Console.WriteLine("Dockable menu of " + type.FullName);
                foreach (var group in menu.MenuGroups)
                {
                    Console.WriteLine("  [" + group.Definition.Text + "]");
                    group.MenuItems.ForEach(i => Console.WriteLine("    " + i.Text + " (" + i.ClassName + ") - " + i.ToolTip));
                }
            }

            if (args.Length == 3)
            {
                Document document = uiApp.OpenAndActivateDocument(args[1]).Document;
                Type commandType = addIns.Select(a => a.Assembly).Distinct().SelectMany(LoadableTypes)
                    .First(t => t.Name == args[2] && Implements<IExternalCommand>(t));
                string message = "";
                Result result = ((IExternalCommand)Activator.CreateInstance(commandType)).Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());
                Console.WriteLine(args[2] + ": " + result + (string.IsNullOrEmpty(message) ? "" : " - " + message));
                document.Save();
            }
            return 0;
        }

        /// <summary>
        /// The assembly's types that load here; WPF screens do not load where WPF is missing.
        /// </summary>
        private static Type[] LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }

        private static bool Implements<T>(Type type)
        {
            try
            {
                return typeof(T).IsAssignableFrom(type) && !type.IsAbstract;
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        private static void PrintRibbon(UIControlledApplication application)
        {
            foreach (string tab in application.RibbonTabNames)
            {
                Console.WriteLine("Tab: " + tab);
                foreach (RibbonPanel panel in application.GetRibbonPanels(tab))
                {
                    Console.WriteLine("  Panel: " + panel.Name);
                    foreach (RibbonItem item in panel.GetItems())
                    {
                        PrintItem(item, "    ");
                        if (item is PulldownButton pulldown)
                        {
                            pulldown.GetItems().ToList().ForEach(child => PrintItem(child, "        "));
                        }
                    }
                }
            }
        }

        private static void PrintItem(RibbonItem item, string indent)
        {
            if (item is RibbonSeparator)
            {
                Console.WriteLine(indent + "----");
                return;
            }
            System.Drawing.Image image = item.LargeImage ?? item.Image;
            Console.WriteLine(indent + (item.StackIndex > 0 ? "[stack " + item.StackIndex + "] " : "") + item.Name + ": \"" + item.ItemText + "\" - " + item.ToolTip
                + " (image " + (image == null ? "none" : image.Width + "px") + (item.Visible ? "" : ", hidden") + ")");
        }
    }
}
