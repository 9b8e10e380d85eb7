using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvoRo.CommonControls.LoadFamilies;
using ZalvoRo.DataAnalytics.GoogleAnalytics;
using ZalvoRo.Revit.BeamReinforcement.Commands;
using ZalvoRo.Revit.FramingExtensions4D;
using ZalvoRo.Revit.ReinforcementTools.Services;
using ZalvoRo.Utilities.AppDomainUtils;

namespace ZalvoRo.Revit.BeamReinforcement.Tests
{
    public class PipelineTests : RevitTest
    {
        [Fact]
        public void CommandStopsAtTheLicenceGate()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            Answer("20 21");

            string message = "";
            new cCreateBeamReinforcement().Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());

            Assert.Contains("No valid licence", Output.ToString());
            Assert.DoesNotContain("[Pick]", Output.ToString());
            Assert.Empty(Bars(uiApp, 20));
            Assert.Empty(uiApp.ActiveUIDocument.Document.UndoHistory);
        }

        [Fact]
        public void MissingRebarShapesWarnAndCancelWithoutTransaction()
        {
            UIApplication uiApp = OpenModel(Beams);

            Assert.Equal(Result.Cancelled, Run(uiApp, "cCreateBeamReinforcement", "Yes"));

            Assert.Contains("No rebar shapes", Output.ToString());
            Assert.Equal("ID_LOADSHAPES", Assert.Single(uiApp.PostedCommands).Name);
            Assert.Empty(uiApp.ActiveUIDocument.Document.UndoHistory);
            Assert.DoesNotContain("[Pick]", Output.ToString());
        }

        [Fact]
        public void MissingConcreteFramingCancelsOrLoadsFamiliesInstead()
        {
            const string steelBeams = "<Family Id='10' Name='Steel Beam' Category='OST_StructuralFraming' Material='Steel' /><FamilySymbol Id='11' Name='W1' Family='10' />" + Shape;
            UIApplication uiApp = OpenModel(steelBeams);
            Assert.Equal(Result.Cancelled, Run(uiApp, "cCreateBeamReinforcement", "No"));
            Assert.Contains("No concrete Structural Framing family", Output.ToString());
            Assert.Empty(uiApp.ActiveUIDocument.Document.UndoHistory);

            string library = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Properties.Resources.ApplicationData_ProductF20, "Reinforcement & Structural Families");
            Directory.CreateDirectory(library);
            File.WriteAllText(Path.Combine(library, "2024_Metric_Concrete Beam.rfa"), "<Family Category='OST_StructuralFraming' Material='Concrete'><Type Name='B1' /></Family>");
            LoadFramingTypesFromLibraryService.ShowWindow = model => model.Items.All(i => i.IsSelected = true);

            Assert.Equal(Result.Succeeded, Run(uiApp, "cCreateBeamReinforcement", "Yes"));

            Assert.True(OptionProvider.IsConcreteStructuralFamilyLoaded(uiApp.ActiveUIDocument.Document, BuiltInCategory.OST_StructuralFraming));
            Assert.Equal(new[] { "Load Families" }, uiApp.ActiveUIDocument.Document.UndoHistory);
            Assert.DoesNotContain("[Pick]", Output.ToString());
        }

        [Fact]
        public void SuccessfulActionBecomesOneUndoStepNamedAfterIt()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));

            Assert.Equal(Result.Succeeded, Run(uiApp, "cCreateBeamReinforcement", "20"));

            Assert.Equal(new[] { "Insert Beam Reinforcement" }, uiApp.ActiveUIDocument.Document.UndoHistory);
            Assert.NotEmpty(Bars(uiApp, 20));
            Assert.Equal("1", File.ReadAllText(Path.Combine(ConfigAppDomain.GetApplicationDataFolder(), "Survey", "CommandsRun.txt")));
        }

        [Fact]
        public void ThrowingActionRollsBack()
        {
            UIApplication uiApp = OpenModel(Beams + Shape);
            Seed(Configuration("C1", 2, 2));
            // Beam 21 has no location line: reinforcing it throws after beam 20 got its bars.
            uiApp.ActiveUIDocument.Document.GetElement(new ElementId(21)).Location = null;
            // The error's message box is closed as soon as it shows.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            timer.Start();

            Result result = Run(uiApp, "cCreateBeamReinforcement", "20 21");
            timer.Dispose();

            Assert.Equal(Result.Failed, result);
            Assert.Empty(Bars(uiApp, 20));
            Assert.Empty(uiApp.ActiveUIDocument.Document.UndoHistory);
        }

        [Fact]
        public void WarningRemovalKeepsOtherWarnings()
        {
            Document doc = OpenModel(Beams).ActiveUIDocument.Document;
            var transaction = new Transaction(doc, "t");
            transaction.Start();
            transaction.SetFailureHandlingOptions(transaction.GetFailureHandlingOptions().SetFailuresPreprocessor(new RebarHostWarningRemoval()));
            doc.PostFailure(new FailureMessage(BuiltInFailures.RebarFailures.RebarOutsideOfHost));
            doc.PostFailure(new FailureMessage(BuiltInFailures.GeneralFailures.DuplicateValue));

            transaction.Commit();

            Assert.Equal(BuiltInFailures.GeneralFailures.DuplicateValue, Assert.Single(doc.GetWarnings()).GetFailureDefinitionId());
        }

        [Fact]
        public void AnalyticsPostsTheQueuedEvents()
        {
            int port = new Random().Next(20000, 40000);
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:" + port + "/collect/");
                listener.Start();
                Task<HttpListenerContext> request = listener.GetContextAsync();
                Ga4Helper.Endpoint = "http://localhost:" + port + "/collect/";
                Ga4Helper.InitializeGA4Tracking("user", "G-TEST", "secret", "2024", "Package", "4");
                Ga4Helper.SendCommandEventToGa("Insert Beam Reinforcement", "Succeeded", "None");

                Task.Run(() => Ga4Helper.SendEvents());

                Assert.True(request.Wait(10000));
                HttpListenerContext context = request.Result;
                JObject body = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                context.Response.Close();
                Assert.Equal("G-TEST", context.Request.QueryString["measurement_id"]);
                Assert.Equal("Insert Beam Reinforcement", (string)body["events"][0]["name"]);
                Assert.Equal("Succeeded", (string)body["events"][0]["params"]["result"]);
                Assert.Equal("user", (string)body["user_id"]);
            }
        }
    }
}
