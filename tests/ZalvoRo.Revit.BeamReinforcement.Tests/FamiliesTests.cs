using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;
using ZalvoRo.Revit.FramingExtensions4D;

namespace ZalvoRo.Revit.BeamReinforcement.Tests
{
    public class FamiliesTests : RevitTest
    {
        string Library => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.ApplicationData_ProductF20, "Reinforcement & Structural Families");

        void AddFamily(string fileName) =>
            File.WriteAllText(Path.Combine(Library, fileName), "<Family Category='OST_StructuralFraming' Material='Concrete'><Type Name='T1'><Parameter Name='b' Double='1' /></Type></Family>");

        [Fact]
        public void LoadsTheChosenFamiliesOfTheLibrary()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Directory.CreateDirectory(Library);
            AddFamily("2024_Metric_Rectangular Beam.rfa");
            AddFamily("2023 Imperial L-Shaped Beam.rfa");
            AddFamily("T-Beam.rfa");
            LoadFramingTypesFromLibraryService.ShowWindow = model =>
            {
                Assert.Equal(new[] { "L-Shaped Beam", "Rectangular Beam", "T-Beam" }, model.Items.Select(i => i.DisplayName));
                model.Items[0].IsSelected = true;
                model.Items[2].IsSelected = true;
                return true;
            };

            Assert.Equal(Result.Succeeded, Run(uiApp, "cLoadFamilies"));

            var families = new FilteredElementCollector(uiApp.ActiveUIDocument.Document).OfClass(typeof(Family)).Select(f => f.Name).OrderBy(n => n);
            Assert.Equal(new[] { "2023 Imperial L-Shaped Beam", "Concrete Beam", "T-Beam" }, families);
        }

        [Fact]
        public void EmptyLibraryLoadsNothing()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            LoadFramingTypesFromLibraryService.ShowWindow = model => throw new InvalidOperationException("No window for an empty library.");

            Assert.Equal(Result.Cancelled, Run(uiApp, "cLoadFamilies"));

            Assert.Single(new FilteredElementCollector(uiApp.ActiveUIDocument.Document).OfClass(typeof(Family)));
            Assert.Contains("The family library has no families", Output.ToString());
        }
    }
}
