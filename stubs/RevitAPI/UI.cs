// Stand-in for Revit's UI API (Autodesk.Revit.UI, Autodesk.Revit.Attributes): a console Revit.
// Its user answers on standard input: TaskDialog.Show prints its text and reads the answer, and a
// pick prints its prompt and reads element ids (an empty line is Esc).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.Attributes
{
    public enum RegenerationOption { Manual }

    public enum TransactionMode { Manual, ReadOnly }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { Option = option; }
        public RegenerationOption Option { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { Mode = mode; }
        public TransactionMode Mode { get; }
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Succeeded = 0, Cancelled = 1, Failed = -1 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public enum PostableCommand { LoadShapes }

    public class RevitCommandId
    {
        RevitCommandId(PostableCommand command) { Name = "ID_" + command.ToString().ToUpperInvariant(); }
        public string Name { get; }
        public static RevitCommandId LookupPostableCommandId(PostableCommand command) => new RevitCommandId(command);
    }

    public class UIApplication
    {
        readonly List<RevitCommandId> _postedCommands = new List<RevitCommandId>();

        public UIApplication(Autodesk.Revit.ApplicationServices.Application application)
        {
            // Revit always has WPF loaded, which registers the pack: URI scheme.
            if (!UriParser.IsKnownScheme("pack"))
            {
                UriParser.Register(new GenericUriParser(GenericUriParserOptions.GenericAuthority), "pack", -1);
            }
            Application = application;
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; private set; }

        /// <summary>Commands posted to run after the current one (the stand-in only records them).</summary>
        public IReadOnlyList<RevitCommandId> PostedCommands => _postedCommands;

        public void PostCommand(RevitCommandId commandId) => _postedCommands.Add(commandId);

        public UIDocument OpenAndActivateDocument(string path) => ActiveUIDocument = new UIDocument(Document.Open(path));

        /// <summary>Stand-in only: makes an in-memory document the active one.</summary>
        public UIDocument ActivateDocument(Document document) => ActiveUIDocument = new UIDocument(document);
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection(document);
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }
    }

    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

    public class TaskDialog
    {
        public TaskDialog(string title) { Title = title; }
        public string Title { get; }
        public string MainInstruction { get; set; }
        public string MainContent { get; set; }
        public TaskDialogCommonButtons CommonButtons { get; set; } = TaskDialogCommonButtons.Close;

        public static TaskDialogResult Show(string title, string mainInstruction) =>
            new TaskDialog(title) { MainInstruction = mainInstruction }.Show();

        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons) =>
            new TaskDialog(title) { MainInstruction = mainInstruction, CommonButtons = buttons }.Show();

        /// <summary>
        /// Prints the dialog and reads the button's name from standard input; no answer (end of
        /// input or an unknown word) closes the dialog.
        /// </summary>
        public TaskDialogResult Show()
        {
            var buttons = Enum.GetValues(typeof(TaskDialogCommonButtons)).Cast<TaskDialogCommonButtons>()
                .Where(b => b != TaskDialogCommonButtons.None && CommonButtons.HasFlag(b)).ToList();
            Console.WriteLine("[TaskDialog] " + Title + ": " + MainInstruction + (string.IsNullOrEmpty(MainContent) ? "" : Environment.NewLine + MainContent));
            Console.WriteLine("[TaskDialog] buttons: " + string.Join(", ", buttons));
            string answer = Console.In.ReadLine()?.Trim();
            var chosen = buttons.FirstOrDefault(b => string.Equals(b.ToString(), answer, StringComparison.OrdinalIgnoreCase));
            return chosen == TaskDialogCommonButtons.None ? TaskDialogResult.Close : (TaskDialogResult)Enum.Parse(typeof(TaskDialogResult), chosen.ToString());
        }
    }

    public enum DockPosition { Floating, Left, Right, Top, Bottom, Tabbed }

    public class DockablePaneState
    {
        public DockPosition DockPosition { get; set; }
        public Rectangle FloatingRectangle { get; private set; }
        public void SetFloatingRectangle(Rectangle rectangle) => FloatingRectangle = rectangle;
    }

    public class DockablePaneProviderData
    {
        public System.Windows.FrameworkElement FrameworkElement { get; set; }
        public DockablePaneState InitialState { get; set; } = new DockablePaneState();
        public bool VisibleByDefault { get; set; }
    }

    public interface IDockablePaneProvider
    {
        void SetupDockablePane(DockablePaneProviderData data);
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Element }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        public ElementId ElementId { get; }
    }

    public class Selection
    {
        readonly Document _document;
        internal Selection(Document document) { _document = document; }

        public Reference PickObject(ObjectType objectType, ISelectionFilter filter, string statusPrompt) =>
            Pick(filter, statusPrompt, single: true).First();

        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter filter, string statusPrompt) =>
            Pick(filter, statusPrompt, single: false);

        /// <summary>
        /// Reads whitespace- or comma-separated element ids; ids the filter refuses (or that do not
        /// exist) cannot be picked and are skipped. An empty line or no input is Esc.
        /// </summary>
        IList<Reference> Pick(ISelectionFilter filter, string prompt, bool single)
        {
            Console.WriteLine("[Pick] " + prompt);
            string line = Console.In.ReadLine();
            var picked = (line ?? "").Split(new[] { ' ', ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => int.TryParse(s, out int id) ? _document.GetElement(new ElementId(id)) : null)
                .Where(e => e != null && (filter == null || filter.AllowElement(e)))
                .Select(e => new Reference(e)).ToList();
            if (picked.Count == 0)
            {
                throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
            }
            return single ? picked.Take(1).ToList() : picked;
        }
    }
}
