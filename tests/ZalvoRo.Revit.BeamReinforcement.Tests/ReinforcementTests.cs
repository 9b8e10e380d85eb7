using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Xunit;
using ZalvoRo.Revit.ReinforcementTools.RebarHost;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;
using ZalvoRo.Revit.ReinforcementTools.View.Beam;

namespace ZalvoRo.Revit.BeamReinforcement.Tests
{
    public class ReinforcementTests : RevitTest
    {
        static string Comment(Rebar bar) => bar.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).AsString();

        static void Move(UIApplication uiApp, int beamId, XYZ start, XYZ end) =>
            ((LocationCurve)uiApp.ActiveUIDocument.Document.GetElement(new ElementId(beamId)).Location).Curve = Line.CreateBound(start, end);

        [Fact]
        public void CreateReinforcesPickedBeamsOfALinkedType()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 3));

            Assert.Equal(Result.Succeeded, Run(uiApp, "cCreateBeamReinforcement", "20 21"));

            foreach (int beam in new[] { 20, 21 })
            {
                List<Rebar> bars = Bars(uiApp, beam);
                Assert.Equal(41, bars.Count(b => b.Style == RebarStyle.StirrupTie));
                Assert.Equal(5, bars.Count(b => b.Style == RebarStyle.Standard && b.Name == "20M"));
                Assert.All(bars, b => Assert.Equal("BeamReinforcement:C1", Comment(b)));
            }
            uiApp.ActiveUIDocument.Document.Save();
            Assert.Equal(92, new FilteredElementCollector(Document.Open(uiApp.ActiveUIDocument.Document.PathName)).OfClass(typeof(Rebar)).Count());
        }

        [Fact]
        public void DeleteRemovesTheBarsOfPickedBeams()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            Run(uiApp, "cCreateBeamReinforcement", "20 21");

            Assert.Equal(Result.Succeeded, Run(uiApp, "cDeleteBeamReinforcement", "20"));

            Assert.Empty(Bars(uiApp, 20));
            Assert.NotEmpty(Bars(uiApp, 21));
        }

        [Fact]
        public void UpdateRebuildsBarsForTheMovedBeam()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            Run(uiApp, "cCreateBeamReinforcement", "20");
            Move(uiApp, 20, new XYZ(0, 0, 10), new XYZ(10, 0, 10));

            Assert.Equal(Result.Succeeded, Run(uiApp, "cUpdateBeamReinforcement", "20"));

            List<Rebar> bars = Bars(uiApp, 20);
            Assert.Equal(21, bars.Count(b => b.Style == RebarStyle.StirrupTie));
            Assert.All(bars.SelectMany(Points), p => Assert.InRange(p.X, 0.1 - 1e-9, 9.9 + 1e-9));
        }

        [Fact]
        public void PartialUpdateKeepsBarsThatMatch()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            Run(uiApp, "cCreateBeamReinforcement", "20 21");
            var unchanged = Bars(uiApp, 20).Select(b => b.Id).ToList();
            var moved = Bars(uiApp, 21).Select(b => b.Id).ToList();
            Move(uiApp, 21, new XYZ(0, 10, 10), new XYZ(10, 10, 10));

            Assert.Equal(Result.Succeeded, Run(uiApp, "cPartialUpdateBeamReinforcement", "20 21"));

            Assert.Equal(unchanged, Bars(uiApp, 20).Select(b => b.Id));
            Assert.Empty(Bars(uiApp, 21).Select(b => b.Id).Intersect(moved));
            Assert.All(Bars(uiApp, 21).SelectMany(Points), p => Assert.True(p.X <= 9.9 + 1e-9));
        }

        [Fact]
        public void UpdateByLinkUsesTheConfigurationLinkedNow()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2), Configuration("C2", 0, 1));
            Run(uiApp, "cCreateBeamReinforcement", "20");
            RebarHostTypesConfig.SaveLinks(new List<BeamLink> { new BeamLink { FamilyName = "Concrete Beam", TypeName = "B1", ConfigurationName = "C2" } });

            Assert.Equal(Result.Succeeded, Run(uiApp, "cUpdateByBeamLinkReinforcement"));

            List<Rebar> bars = Bars(uiApp, 20);
            Assert.Single(bars, b => b.Style == RebarStyle.Standard);
            Assert.All(bars, b => Assert.Equal("BeamReinforcement:C2", Comment(b)));
            Assert.Empty(Bars(uiApp, 21));
        }

        [Fact]
        public void ModifyRebuildsWithTheConfigurationTheFormReturns()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            Run(uiApp, "cCreateBeamReinforcement", "20");
            BeamReinforcementView.ShowWindow = viewModel =>
            {
                Assert.Equal("C1", viewModel.SelectedConfiguration.Name);
                viewModel.HasTopLayer = false;
                viewModel.OkCommand.Execute(null);
                return true;
            };

            Assert.Equal(Result.Succeeded, Run(uiApp, "cModifyBeamReinforcement", "20"));

            Assert.Equal(2, Bars(uiApp, 20).Count(b => b.Style == RebarStyle.Standard));
            Assert.Null(BeamReinforcementConfiguration.Find("C1").TopLayer);

            BeamReinforcementView.ShowWindow = viewModel => false;
            Assert.Equal(Result.Cancelled, Run(uiApp, "cModifyBeamReinforcement", "20"));
            Assert.Equal(2, Bars(uiApp, 20).Count(b => b.Style == RebarStyle.Standard));
        }

        [Fact]
        public void LayerBarsSpreadAcrossTheWidthInsideTheCover()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 1, 3));

            Run(uiApp, "cCreateBeamReinforcement", "20");

            var bars = Bars(uiApp, 20).Where(b => b.Style == RebarStyle.Standard).Select(Points).ToList();
            Assert.Equal(new[] { 0.0 }, bars.Where(p => p[0].Z > 9).Select(p => System.Math.Round(p[0].Y, 9)));
            Assert.Equal(new[] { -0.33, 0, 0.33 }, bars.Where(p => p[0].Z < 9).Select(p => System.Math.Round(p[0].Y, 9)).OrderBy(y => y));
            Assert.All(bars.SelectMany(p => p), p => Assert.Equal(p.Z > 9 ? 9.83 : 8.17, p.Z, 9));
            // Every bar, stirrups included, lies inside the 0.1 ft cover of the 1 x 2 ft section.
            Assert.All(Bars(uiApp, 20).SelectMany(Points), p =>
            {
                Assert.InRange(p.X, 0.1 - 1e-9, 19.9 + 1e-9);
                Assert.InRange(p.Y, -0.4, 0.4);
                Assert.InRange(p.Z, 8.1, 9.9);
            });
        }

        [Fact]
        public void StirrupsSpanTheBeamNoFartherApartThanTheSpacing()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2, spacing: 0.6));

            Run(uiApp, "cCreateBeamReinforcement", "20");

            var stirrups = Bars(uiApp, 20).Where(b => b.Style == RebarStyle.StirrupTie).ToList();
            var positions = stirrups.Select(b => Points(b)[0].X).OrderBy(x => x).ToList();
            Assert.Equal(34, positions.Count);
            Assert.Equal(0.1, positions.First(), 9);
            Assert.Equal(19.9, positions.Last(), 9);
            Assert.All(positions.Zip(positions.Skip(1), (a, b) => b - a), gap => Assert.InRange(gap, 0.6 - 1e-9, 0.6 + 1e-9));
            Assert.All(stirrups, s => Assert.Equal(4, s.GetCenterlineCurves(false, true, true).Count));
        }

        [Fact]
        public void BeamsWithoutLinkOrAlreadyReinforcedAreNamedAndSkipped()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            Run(uiApp, "cCreateBeamReinforcement", "20");

            Assert.Equal(Result.Cancelled, Run(uiApp, "cCreateBeamReinforcement", "20 22 30"));

            Assert.Contains("20 Concrete Beam: B1 - already reinforced", Output.ToString());
            Assert.Contains("22 Concrete Beam: B2 - its type is linked to no configuration", Output.ToString());
            Assert.DoesNotContain("30 ", Output.ToString());
            Assert.Empty(Bars(uiApp, 22));
        }

        [Fact]
        public void CancelledPickChangesNothing()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));

            Assert.Equal(Result.Cancelled, Run(uiApp, "cCreateBeamReinforcement", ""));

            Assert.Empty(Bars(uiApp, 20));
            Assert.Empty(uiApp.ActiveUIDocument.Document.UndoHistory);
        }
    }
}
