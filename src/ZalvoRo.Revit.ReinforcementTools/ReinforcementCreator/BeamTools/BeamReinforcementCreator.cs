using System;
using System.Collections.Generic;
using System.Linq;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ZalvoRo.Geometry;
using ZalvoRo.Revit.ReinforcementTools.Enums;
using ZalvoRo.Revit.ReinforcementTools.RebarHost;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;
using ZalvoRo.Revit.ReinforcementTools.View.Beam;

namespace ZalvoRo.Revit.ReinforcementTools.ReinforcementCreator.BeamTools
{
    /// <summary>
    /// Makes, rebuilds and deletes the bars of beams from their configurations. The beam's location
    /// line runs along the top centre of its section (Revit's default); its type gives the width "b"
    /// and the height "h". Each bar's comments name the configuration that made it.
    /// </summary>
    public class BeamReinforcementCreator
    {
        #region Constants
        public const string MarkPrefix = "BeamReinforcement:";
        #endregion Constants

        #region Variables
        readonly UIApplication _uiApp;
        #endregion Variables

        #region Constructors
        public BeamReinforcementCreator(UIApplication uiApp)
        {
            _uiApp = uiApp;
        }
        #endregion Constructors

        #region Properties
        Document Doc => _uiApp.ActiveUIDocument.Document;
        #endregion Properties

        #region Actions
        /// <summary>
        /// Reinforces the picked beams with the configuration linked to their type. Beams without
        /// link, or already reinforced, are named in one dialog and left as they are.
        /// </summary>
        public Result CreateBeamReinforcement()
        {
            List<FamilyInstance> beams = PickBeams("cCreateBeamReinforcement");
            if (beams == null)
            {
                return Result.Cancelled;
            }
            var skipped = new List<string>();
            int made = 0;
            foreach (FamilyInstance beam in beams)
            {
                if (GetBars(beam).Any())
                {
                    skipped.Add(Describe(beam, Localization.GetString("messageAlreadyReinforced", "already reinforced")));
                    continue;
                }
                BeamReinforcementConfiguration configuration = LinkedConfiguration(beam);
                if (configuration == null)
                {
                    skipped.Add(Describe(beam, Localization.GetString("messageNoBeamLink", "its type is linked to no configuration")));
                    continue;
                }
                made += Rebuild(new[] { beam }, _ => configuration, false, skipped);
            }
            ShowSkipped("cCreateBeamReinforcement", skipped);
            return made > 0 ? Result.Succeeded : Result.Cancelled;
        }

        /// <summary>
        /// Deletes the bars this tool made in the picked beams.
        /// </summary>
        public Result DeleteBeamReinforcement()
        {
            List<FamilyInstance> beams = PickBeams("cDeleteBeamReinforcement");
            List<ElementId> bars = beams?.SelectMany(GetBars).Select(b => b.Id).ToList();
            if (bars == null || bars.Count == 0)
            {
                return Result.Cancelled;
            }
            Doc.Delete(bars);
            return Result.Succeeded;
        }

        /// <summary>
        /// Rebuilds the picked beams' bars from the configuration named on them.
        /// </summary>
        public Result UpdateBeamReinforcement()
        {
            return RebuildPicked("cUpdateBeamReinforcement", false);
        }

        /// <summary>
        /// As update, but a beam whose bars already match what would be built keeps them.
        /// </summary>
        public Result PartialUpdateBeamReinforcement()
        {
            return RebuildPicked("cPartialUpdateBeamReinforcement", true);
        }

        /// <summary>
        /// Rebuilds the reinforced beams with the configuration their type is linked to now: all of
        /// the document's, or only picked ones.
        /// </summary>
        public Result UpdateByBeamLinkReinforcement(bool selectedBeamsOnly)
        {
            List<FamilyInstance> beams = selectedBeamsOnly
                ? PickBeams("cUpdateByBeamLinkReinforcement")
                : new FilteredElementCollector(Doc).OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralFraming).Cast<FamilyInstance>().ToList();
            if (beams == null)
            {
                return Result.Cancelled;
            }
            return RebuildAndReport("cUpdateByBeamLinkReinforcement", beams.Where(b => GetBars(b).Any()), LinkedConfiguration, false);
        }

        /// <summary>
        /// The user edits or chooses the picked beams' configuration in the configurator; the beams
        /// are rebuilt with what it returns.
        /// </summary>
        public Result ModifyBeamReinforcement()
        {
            List<FamilyInstance> beams = PickBeams("cModifyBeamReinforcement")?.Where(b => GetBars(b).Any()).ToList();
            if (beams == null || beams.Count == 0)
            {
                return Result.Cancelled;
            }
            BeamReinforcementConfiguration input = BeamReinforcementConfiguration.Find(ConfigurationName(GetBars(beams[0])));
            BeamReinforcementConfiguration chosen = BeamReinforcementView.ShowForm(_uiApp, Localization.GetString("cModifyBeamReinforcement"), input, showWindow: true, useInputFromView: true, OwnerProperty.None);
            if (chosen == null)
            {
                return Result.Cancelled;
            }
            return RebuildAndReport("cModifyBeamReinforcement", beams, _ => chosen, false);
        }
        #endregion Actions

        #region Methods
        Result RebuildPicked(string action, bool keepMatchingBars)
        {
            List<FamilyInstance> beams = PickBeams(action);
            if (beams == null)
            {
                return Result.Cancelled;
            }
            return RebuildAndReport(action, beams.Where(b => GetBars(b).Any()), b => BeamReinforcementConfiguration.Find(ConfigurationName(GetBars(b))), keepMatchingBars);
        }

        /// <summary>
        /// Rebuilds the beams and names the skipped ones in one dialog; Succeeded when a beam has bars.
        /// </summary>
        Result RebuildAndReport(string action, IEnumerable<FamilyInstance> beams, Func<FamilyInstance, BeamReinforcementConfiguration> configurationOf, bool keepMatchingBars)
        {
            var skipped = new List<string>();
            int rebuilt = Rebuild(beams, configurationOf, keepMatchingBars, skipped);
            ShowSkipped(action, skipped);
            return rebuilt > 0 ? Result.Succeeded : Result.Cancelled;
        }

        /// <summary>
        /// Replaces each beam's bars with those of its configuration; returns how many beams now
        /// have them. A beam without configuration, or whose bar types the document lacks, is skipped.
        /// </summary>
        int Rebuild(IEnumerable<FamilyInstance> beams, Func<FamilyInstance, BeamReinforcementConfiguration> configurationOf, bool keepMatchingBars, List<string> skipped)
        {
            int rebuilt = 0;
            foreach (FamilyInstance beam in beams.ToList())
            {
                BeamReinforcementConfiguration configuration = configurationOf(beam);
                if (configuration == null)
                {
                    skipped.Add(Describe(beam, Localization.GetString("messageConfigurationNotFound", "its configuration does not exist")));
                    continue;
                }
                List<BarData> bars = BuildBars(beam, configuration, out string missingBarType);
                if (bars == null)
                {
                    skipped.Add(Describe(beam, Localization.GetString("messageBarTypeNotFound", "the project has no bar type") + " " + missingBarType));
                    continue;
                }
                List<Rebar> existing = GetBars(beam);
                rebuilt++;
                if (keepMatchingBars && Matches(existing, bars))
                {
                    continue;
                }
                Doc.Delete(existing.Select(b => b.Id).ToList());
                foreach (BarData bar in bars)
                {
                    Rebar rebar = Rebar.CreateFromCurves(Doc, bar.Style, bar.BarType, null, null, beam, bar.Normal, bar.Curves,
                        RebarHookOrientation.Left, RebarHookOrientation.Left, true, true);
                    rebar.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).Set(MarkPrefix + configuration.Name);
                }
            }
            return rebuilt;
        }

        /// <summary>
        /// The bars of <paramref name="configuration"/> for the beam as it is now, or null when a bar
        /// type is missing (named in <paramref name="missingBarType"/>).
        /// </summary>
        List<BarData> BuildBars(FamilyInstance beam, BeamReinforcementConfiguration configuration, out string missingBarType)
        {
            var bars = new List<BarData>();
            var line = (Line)((LocationCurve)beam.Location).Curve;
            double width = beam.Symbol.LookupParameter("b")?.AsDouble() ?? 0;
            double height = beam.Symbol.LookupParameter("h")?.AsDouble() ?? 0;
            XYZ start = line.GetEndPoint(0);
            XYZ direction = line.Direction;
            XYZ side = XYZ.BasisZ.CrossProduct(direction).Normalize();
            XYZ up = direction.CrossProduct(side);
            // s runs along the beam, t across its width from the centre, u down from its top (negative).
            Func<double, double, double, XYZ> point = (s, t, u) => start + direction * s + side * t + up * u;

            double cover = configuration.Cover;
            double alongStart = cover;
            double alongEnd = line.Length - cover;

            missingBarType = configuration.Stirrups?.RebarBarType?.Name;
            RebarBarType stirrupType = FindBarType(missingBarType);
            if (stirrupType == null)
            {
                return null;
            }
            double stirrupDiameter = stirrupType.BarDiameter;
            double stirrupHalfWidth = width / 2 - cover - stirrupDiameter / 2;
            double stirrupTop = -(cover + stirrupDiameter / 2);
            double stirrupBottom = -(height - cover - stirrupDiameter / 2);
            foreach (double s in StirrupPositions(alongEnd - alongStart, configuration.Stirrups.MaxSpacing).Select(p => alongStart + p))
            {
                var corners = new[]
                {
                    point(s, -stirrupHalfWidth, stirrupTop), point(s, stirrupHalfWidth, stirrupTop),
                    point(s, stirrupHalfWidth, stirrupBottom), point(s, -stirrupHalfWidth, stirrupBottom)
                };
                List<Curve> curves = Enumerable.Range(0, 4).Select(i => CreateLine(corners[i], corners[(i + 1) % 4])).ToList();
                if (curves.All(c => c != null))
                {
                    bars.Add(new BarData { BarType = stirrupType, Style = RebarStyle.StirrupTie, Normal = direction, Curves = curves });
                }
            }

            foreach (var layer in new[] { new { Layer = configuration.TopLayer, Top = true }, new { Layer = configuration.BottomLayer, Top = false } })
            {
                if (layer.Layer == null)
                {
                    continue;
                }
                missingBarType = layer.Layer.RebarBarType?.Name;
                RebarBarType barType = FindBarType(missingBarType);
                if (barType == null)
                {
                    return null;
                }
                double inset = cover + stirrupDiameter + barType.BarDiameter / 2;
                double u = layer.Top ? -inset : -(height - inset);
                foreach (double t in LayerPositions(layer.Layer.BarCount, width / 2 - inset))
                {
                    Curve curve = CreateLine(point(alongStart, t, u), point(alongEnd, t, u));
                    if (curve != null)
                    {
                        bars.Add(new BarData { BarType = barType, Style = RebarStyle.Standard, Normal = side, Curves = new List<Curve> { curve } });
                    }
                }
            }
            missingBarType = null;
            return bars;
        }

        /// <summary>
        /// Stirrups from one end of <paramref name="length"/> to the other, evenly spaced no farther
        /// apart than <paramref name="maxSpacing"/>.
        /// </summary>
        static IEnumerable<double> StirrupPositions(double length, double maxSpacing)
        {
            if (length < 0 || maxSpacing <= 0)
            {
                return Enumerable.Empty<double>();
            }
            int spaces = Math.Max(1, (int)Math.Ceiling(length / maxSpacing - 1e-9));
            return Enumerable.Range(0, spaces + 1).Select(i => length * i / spaces);
        }

        /// <summary>
        /// Bars across the width, from -<paramref name="halfWidth"/> to +<paramref name="halfWidth"/>;
        /// a single bar sits in the middle.
        /// </summary>
        static IEnumerable<double> LayerPositions(int count, double halfWidth)
        {
            if (count == 1)
            {
                return new[] { 0.0 };
            }
            return Enumerable.Range(0, Math.Max(0, count)).Select(i => -halfWidth + 2 * halfWidth * i / (count - 1));
        }

        /// <summary>
        /// A line, or null when it is shorter than Revit's short-curve tolerance.
        /// </summary>
        static Curve CreateLine(XYZ start, XYZ end)
        {
            return start.DistanceTo(end) < LineUtils.ShortCurveTolerance ? null : Line.CreateBound(start, end);
        }

        static bool Matches(List<Rebar> existing, List<BarData> bars)
        {
            var comparer = new LineComparer();
            return existing.Count == bars.Count && bars.All(bar => existing.Any(rebar =>
                rebar.GetTypeId() == bar.BarType.Id && rebar.Style == bar.Style
                && rebar.GetCenterlineCurves(false, true, true).Select(c => c as Line).SequenceEqual(bar.Curves.Select(c => c as Line), comparer)));
        }

        RebarBarType FindBarType(string name)
        {
            return new FilteredElementCollector(Doc).OfClass(typeof(RebarBarType)).Cast<RebarBarType>().FirstOrDefault(t => t.Name == name);
        }

        BeamReinforcementConfiguration LinkedConfiguration(FamilyInstance beam)
        {
            return BeamReinforcementConfiguration.Find(RebarHostTypesConfig.GetConfigurationName(beam.Symbol));
        }

        /// <summary>
        /// The bars this tool made in the beam.
        /// </summary>
        List<Rebar> GetBars(FamilyInstance beam)
        {
            return new FilteredElementCollector(Doc).OfClass(typeof(Rebar)).Cast<Rebar>()
                .Where(r => r.GetHostId() == beam.Id && (r.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).AsString() ?? "").StartsWith(MarkPrefix))
                .ToList();
        }

        static string ConfigurationName(List<Rebar> bars)
        {
            return bars.Select(b => b.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).AsString().Substring(MarkPrefix.Length)).FirstOrDefault();
        }

        /// <summary>
        /// The picked beams, or null when the user cancels the pick.
        /// </summary>
        List<FamilyInstance> PickBeams(string action)
        {
            try
            {
                return _uiApp.ActiveUIDocument.Selection.PickObjects(ObjectType.Element, new BeamSelectionFilter(), Localization.GetString("messageSelectBeams", "Select beams"))
                    .Select(r => (FamilyInstance)Doc.GetElement(r.ElementId)).ToList();
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }

        static string Describe(FamilyInstance beam, string reason)
        {
            return beam.Id + " " + beam.Symbol?.FamilyName + ": " + beam.Name + " - " + reason;
        }

        static void ShowSkipped(string action, List<string> skipped)
        {
            if (skipped.Count > 0)
            {
                TaskDialog.Show(Localization.GetString(action), Localization.GetString("messageBeamsSkipped", "These beams were left as they are:") + Environment.NewLine + string.Join(Environment.NewLine, skipped));
            }
        }
        #endregion Methods

        #region Classes
        /// <summary>
        /// One bar to make: its type, style, the normal of its plane and its curves.
        /// </summary>
        class BarData
        {
            public RebarBarType BarType;
            public RebarStyle Style;
            public XYZ Normal;
            public IList<Curve> Curves;
        }
        #endregion Classes
    }

    /// <summary>
    /// Lets the user pick structural framing only.
    /// </summary>
    public class BeamSelectionFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            return elem is FamilyInstance && elem.Category?.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
    }
}
