using System.IO;
using System.Linq;
using Autodesk.Revit.UI;
using Xunit;
using ZalvoRo.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using ZalvoRo.Repository.Repositories.Implementations;
using ZalvoRo.Revit.ReinforcementTools.RebarHost;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;
using ZalvoRo.Revit.ReinforcementTools.View.Beam;

namespace ZalvoRo.Revit.BeamReinforcement.Tests
{
    public class ScreensTests : RevitTest
    {
        [Fact]
        public void ConfiguratorSavesAnAddedConfiguration()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            BeamReinforcementView.ShowWindow = viewModel =>
            {
                viewModel.AddCommand.Execute(null);
                viewModel.Name = "Main beams";
                viewModel.SelectedConfiguration.Cover = 0.15;
                viewModel.HasBottomLayer = true;
                viewModel.SelectedConfiguration.BottomLayer.BarCount = 4;
                viewModel.OkCommand.Execute(null);
                return true;
            };

            Assert.Equal(Result.Succeeded, Run(uiApp, "cBeamReinforcementConfigurator"));

            BeamReinforcementConfiguration saved = BeamReinforcementConfiguration.Find("Main beams");
            Assert.Equal(0.15, saved.Cover);
            Assert.Null(saved.TopLayer);
            Assert.Equal(4, saved.BottomLayer.BarCount);
            Assert.Equal("10M", saved.BottomLayer.RebarBarType.Name);
            Assert.Equal("10M", saved.Stirrups.RebarBarType.Name);
        }

        [Fact]
        public void ConfiguratorRefusesEmptyAndDuplicateNames()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            var viewModel = new BeamReinforcementViewModel(uiApp.ActiveUIDocument.Document, "", null, default);

            viewModel.CopyCommand.Execute(null);
            Assert.Equal("C1 2", viewModel.Name);
            viewModel.Name = "C1";
            Assert.Equal("Another configuration has this name.", viewModel["Name"]);
            Assert.False(viewModel.OkCommand.CanExecute(null));
            viewModel.Name = " ";
            Assert.Equal("Enter a name.", viewModel["Name"]);
            viewModel.Name = "C2";
            Assert.Null(viewModel["Name"]);
            Assert.True(viewModel.OkCommand.CanExecute(null));
        }

        [Fact]
        public void BeamLinkSavesTheChosenLink()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2), Configuration("C2", 1, 1));
            LinkHostObjectLayers.ShowWindow = viewModel =>
            {
                Assert.Equal(new[] { "", "C1", "C2" }, viewModel.ConfigurationNames);
                Assert.Equal("C1", viewModel.Links.Single(l => l.TypeName == "B1").ConfigurationName);
                viewModel.Links.Single(l => l.TypeName == "B2").ConfigurationName = "C2";
                viewModel.OkCommand.Execute(null);
                return true;
            };

            Assert.Equal(Result.Succeeded, Run(uiApp, "cBeamLink"));

            Assert.Equal(new[] { "B1:C1", "B2:C2" }, RebarHostTypesConfig.GetAllLinkInfo().Select(l => l.TypeName + ":" + l.ConfigurationName).OrderBy(s => s));
        }

        [Fact]
        public void ConfigurePathsMovesTheRepository()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            string folder = Directory.CreateDirectory(Path.Combine(Folder, "shared")).FullName;
            ConfigurePathsShower.ShowWindow = viewModel =>
            {
                viewModel.Folder = Path.Combine(folder, "missing");
                Assert.False(viewModel.OkCommand.CanExecute(null));
                ConfigurePathsShower.BrowseForFolder = current => folder;
                viewModel.BrowseCommand.Execute(null);
                viewModel.HelpCommand.Execute(null);
                viewModel.OkCommand.Execute(null);
                return true;
            };

            Assert.Equal(Result.Succeeded, Run(uiApp, "cConfigurePaths"));

            Assert.Equal(folder, RepositoryPath.GetFolder());
            Assert.Contains("[Link] https://docs.vendor.example/precast-concrete/beam-reinforcement/help", Output.ToString());
            Seed(Configuration("C1", 2, 2));
            Assert.True(File.Exists(Path.Combine(folder, "BeamReinforcementConfigurations.Metric.xml")));
        }
    }
}
