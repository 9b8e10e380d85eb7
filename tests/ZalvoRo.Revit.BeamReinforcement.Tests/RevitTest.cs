using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Xunit;
using ZalvoRo.Common.Model;
using ZalvoRo.DataAnalytics.GoogleAnalytics;
using ZalvoRo.Revit.ReinforcementTools.RebarHost;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;
using ZalvoRo.Utilities.AppDomainUtils;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalvoRo.Revit.BeamReinforcement.Tests
{
    /// <summary>
    /// Each test gets its own application-data folder, a console whose answers it sets, and opens
    /// stand-in models written from XML.
    /// </summary>
    public abstract class RevitTest : IDisposable
    {
        /// <summary>A concrete beam type 1 ft wide and 2 ft high, beams 20 and 21 (20 ft long), bar types and a shape.</summary>
        protected const string Beams = @"
  <Family Id='10' Name='Concrete Beam' Category='OST_StructuralFraming' Material='Concrete' />
  <FamilySymbol Id='11' Name='B1' Family='10'><Parameter Name='b' Double='1' /><Parameter Name='h' Double='2' /></FamilySymbol>
  <FamilySymbol Id='12' Name='B2' Family='10'><Parameter Name='b' Double='1' /><Parameter Name='h' Double='2' /></FamilySymbol>
  <FamilyInstance Id='20' Symbol='11' Start='0,0,10' End='20,0,10' />
  <FamilyInstance Id='21' Symbol='11' Start='0,10,10' End='20,10,10' />
  <FamilyInstance Id='22' Symbol='12' Start='0,20,10' End='20,20,10' />
  <RebarBarType Id='30' Name='10M' Diameter='0.04' />
  <RebarBarType Id='31' Name='20M' Diameter='0.06' />";

        protected const string Shape = "<RebarShape Id='40' Name='M_00' />";

        readonly TextWriter _out = Console.Out;
        readonly TextReader _in = Console.In;
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "BeamReinforcementTests", Guid.NewGuid().ToString("N"));
        protected readonly StringWriter Output = new StringWriter();

        protected RevitTest()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "config"));
            ConfigAppDomain.InitAppDomain("en", Properties.Resources.ApplicationData_ProductF20, Properties.Resources.ApplicationData_SubProductF20, null, CurrentComponent.Component.DisplayName);
            Ga4Helper.Endpoint = "http://localhost:1/";
            Console.SetOut(Output);
            Answer();
        }

        public void Dispose()
        {
            Console.SetOut(_out);
            Console.SetIn(_in);
        }

        /// <summary>The user's answers to the dialogs and picks to come, one a line.</summary>
        protected static void Answer(params string[] lines) => Console.SetIn(new StringReader(string.Join("\n", lines)));

        protected UIApplication OpenModel(string elements, string units = "Metric")
        {
            string path = Path.Combine(Folder, "model.xml");
            File.WriteAllText(path, "<Model Units='" + units + "'>" + elements + "</Model>");
            var uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.OpenAndActivateDocument(path);
            return uiApp;
        }

        /// <summary>Runs a command behind the licence gate, as Core.Start would once it passes.</summary>
        protected static Result Run(UIApplication uiApp, string action, params string[] answers)
        {
            Answer(answers);
            var core = new Core.Core { UiApp = uiApp, Action = action, ActionParam = "" };
            core.StartProtected();
            return core.Result;
        }

        protected static BeamReinforcementConfiguration Configuration(string name, int top, int bottom, double spacing = 0.5, double cover = 0.1) =>
            new BeamReinforcementConfiguration
            {
                Name = name,
                Cover = cover,
                TopLayer = top > 0 ? new BeamBarLayer { BarCount = top, RebarBarType = new DisplayModel { Name = "20M" } } : null,
                BottomLayer = bottom > 0 ? new BeamBarLayer { BarCount = bottom, RebarBarType = new DisplayModel { Name = "20M" } } : null,
                Stirrups = new BeamStirrups { MaxSpacing = spacing, RebarBarType = new DisplayModel { Name = "10M" } }
            };

        /// <summary>Saves the configurations and links type B1 to the first one.</summary>
        protected static void Seed(params BeamReinforcementConfiguration[] configurations)
        {
            BeamReinforcementConfiguration.Repository().SaveAll(configurations.ToList());
            RebarHostTypesConfig.SaveLinks(new List<BeamLink> { new BeamLink { FamilyName = "Concrete Beam", TypeName = "B1", ConfigurationName = configurations[0].Name } });
        }

        protected static List<Rebar> Bars(UIApplication uiApp, int beamId) =>
            new FilteredElementCollector(uiApp.ActiveUIDocument.Document).OfClass(typeof(Rebar)).Cast<Rebar>()
                .Where(r => r.GetHostId().IntegerValue == beamId).ToList();

        protected static List<XYZ> Points(Rebar bar) =>
            bar.GetCenterlineCurves(false, true, true).SelectMany(c => new[] { c.GetEndPoint(0), c.GetEndPoint(1) }).ToList();
    }
}
