using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;
using ZalvoRo.Revit.BeamReinforcement.Applications;
using ZalvoRo.Revit.BeamReinforcement.Commands;
using ZalvoRo.Revit.BeamReinforcement.Menu;
using ZalvoRo.Revit.MenuBuilder.Ribbon;
using ZalvoRo.Utilities.AppDomainUtils;

namespace ZalvoRo.Revit.BeamReinforcement.Tests
{
    public class StartTests : RevitTest
    {
        [Fact]
        public void StartUpBuildsThePanelOfThePackageWithEveryCommand()
        {
            var application = new UIControlledApplication();

            Assert.Equal(Result.Succeeded, new StartUp().OnStartup(application));

            RibbonPanel panel = Assert.Single(application.GetRibbonPanels("ZalvoRo Precast"));
            Assert.Equal("Beam Reinforcement", panel.Name);
            var items = panel.GetItems().Where(i => !(i is RibbonSeparator)).ToList();
            Assert.Equal(new[] { "cCreateBeamReinforcement", "cModifyBeamReinforcement", "cUpdateBeamReinforcement", "cUpdateByBeamLinkReinforcement",
                "cDeleteBeamReinforcement", "cBeamReinforcementConfigurator", "cBeamLink", "settingsPullDown" }, items.Select(i => i.Name));
            Assert.Equal(new[] { "cConfigurePaths", "cLoadFamilies", "cEHelp" },
                ((PulldownButton)items.Last()).GetItems().Where(i => !(i is RibbonSeparator)).Select(i => i.Name));
            Assert.Equal("Insert Beam Reinforcement", items[0].ItemText);
            Assert.Equal(32, items[0].LargeImage.Width);
            Assert.DoesNotContain(items, i => i.Name == "Logs" && i.Visible);
        }

        [Fact]
        public void DockableMenuHasTheTwoGroups()
        {
            var menu = new DocableAppLauncher().CreateDocableAplicationMenus(new UIApplication(new Autodesk.Revit.ApplicationServices.Application()));

            Assert.Equal(new[] { "Insert, Modify, Update", "Configure" }, menu.MenuGroups.Select(g => g.Definition.Text));
            Assert.Equal(5, menu.MenuGroups[0].MenuItems.Count);
            Assert.Equal(typeof(cBeamReinforcementConfigurator).FullName, menu.MenuGroups[1].MenuItems[0].ClassName);
            Assert.Equal("Create and reuse configuration for a beam reinforcement", menu.MenuGroups[1].MenuItems[0].ToolTip);
        }

        [Fact]
        public void HelpOpensTheConfiguredAddressElseThePackageOne()
        {
            var uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            string displayName = CurrentComponent.Component.DisplayName;

            ConfigAppDomain.InitAppDomain("en", "", "", " ", displayName);
            string message = "";
            Assert.Equal(Result.Succeeded, new cEHelp().Execute(new ExternalCommandData(uiApp), ref message, new ElementSet()));
            Assert.Contains("[Link] https://docs.vendor.example/precast-concrete/beam-reinforcement/help", Output.ToString());

            ConfigAppDomain.InitAppDomain("en", "", "", "https://help.vendor.example/beams", displayName);
            cEHelp.Execute(uiApp);
            Assert.Contains("[Link] https://help.vendor.example/beams", Output.ToString());
        }

        [Fact]
        public void BuilderStacksPulldownsWithSmallImagesAndHidesByName()
        {
            var application = new UIControlledApplication();
            application.CreateRibbonTab("Tab");
            var builder = new MenuBuilder.Ribbon.MenuBuilder(application, "addin.dll", key => "text " + key, key => new Bitmap(int.Parse(key.Substring(key.Length - 2)), 1), () => "help");
            var menu = new MenuBuilder.Ribbon.Menu(builder);
            builder.AddMenuItem(menu.CreatePushItem<cCreateBeamReinforcement>());
            builder.AddMenuItem(menu.CreateSeparator("logSeparator"));
            builder.AddMenuItem(menu.CreateStackMenuItem(new StackMenuItem
            {
                Items = new List<IMenuItem>
                {
                    menu.CreatePushItem<cBeamLink>(),
                    new PulldownMenuItem { Name = "settingsPullDown", Items = new List<IMenuItem> { menu.CreatePushItem<cEHelp>() }, UseSmallImagesForChildItems = true }
                }
            }));

            builder.BuildMenu("Tab", "Panel");
            builder.UpdateMenuItemVisibility("Tab", "Panel", "cEHelp", false);
            builder.UpdateMenuItemVisibility("Tab", "Panel", "Logs", false);

            var items = application.GetRibbonPanels("Tab").Single().GetItems();
            Assert.Equal(32, items[0].LargeImage.Width);
            Assert.Equal("text cCreateBeamReinforcementTooltip", items[0].ToolTip);
            Assert.Equal("help", items[0].GetContextualHelp().HelpPath);
            Assert.IsType<RibbonSeparator>(items[1]);
            Assert.Equal(new[] { 1, 1 }, items.Skip(2).Select(i => i.StackIndex));
            Assert.Equal(16, items[3].Image.Width);
            PushButton help = (PushButton)((PulldownButton)items[3]).GetItems().Single();
            Assert.Equal(16, help.Image.Width);
            Assert.Equal(typeof(cEHelp).FullName, help.ClassName);
            Assert.False(help.Visible);
            Assert.All(items.Take(3), i => Assert.True(i.Visible));
        }
    }
}
