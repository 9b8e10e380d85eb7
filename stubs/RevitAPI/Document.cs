// Stand-in for Revit's Document, Application and transactions (Autodesk.Revit.DB and
// Autodesk.Revit.ApplicationServices). A document lives in memory and opens from and saves to a
// small XML model file of the stand-in's own (see ModelFile.cs). Changes need a started
// transaction; a rollback restores the state the transaction or group started from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>Revit's short-curve tolerance, in feet (about 0.8 mm).</summary>
        internal const double ShortCurveToleranceValue = 0.00256;

        public double ShortCurveTolerance => ShortCurveToleranceValue;
        public string LoginUserId { get; set; } = Environment.UserName;
        public string VersionNumber => "2024";
    }
}

namespace Autodesk.Revit.DB
{
    public class Document
    {
        readonly Dictionary<ElementId, Element> _elements = new Dictionary<ElementId, Element>();
        readonly List<FailureMessage> _pendingFailures = new List<FailureMessage>();
        readonly List<FailureMessage> _warnings = new List<FailureMessage>();
        readonly List<string> _undoHistory = new List<string>();
        int _nextId = 1;

        public string Title { get; set; } = "Untitled";
        public string PathName { get; private set; } = "";
        public DisplayUnit DisplayUnitSystem { get; set; } = DisplayUnit.METRIC;
        public bool IsModifiable => OpenTransaction != null;

        internal Transaction OpenTransaction { get; set; }
        internal TransactionGroup OpenGroup { get; set; }
        internal IEnumerable<Element> Elements => _elements.Values;

        /// <summary>Names of the undo steps, oldest first (a stand-in view of Revit's undo list).</summary>
        public IReadOnlyList<string> UndoHistory => _undoHistory;

        public Element GetElement(ElementId id) => id != null && _elements.TryGetValue(id, out var e) ? e : null;

        public ICollection<ElementId> Delete(ElementId id)
        {
            CheckModifiable();
            var deleted = new List<ElementId>();
            if (_elements.Remove(id))
            {
                deleted.Add(id);
                // Like Revit, deleting a host deletes the rebar it hosts.
                foreach (var hosted in _elements.Values.OfType<Structure.Rebar>().Where(r => r.GetHostId() == id).Select(r => r.Id).ToList())
                {
                    deleted.AddRange(Delete(hosted));
                }
            }
            return deleted;
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> ids) => ids.SelectMany(Delete).ToList();

        public void PostFailure(FailureMessage message)
        {
            CheckModifiable();
            _pendingFailures.Add(message);
        }

        public IList<FailureMessage> GetWarnings() => _warnings.ToList();

        /// <summary>Loads a family file of the stand-in's own format (see ModelFile.cs).</summary>
        public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
        {
            CheckModifiable();
            family = null;
            if (!File.Exists(filename))
            {
                return false;
            }
            string name = Path.GetFileNameWithoutExtension(filename);
            family = Elements.OfType<Family>().FirstOrDefault(f => f.Name == name);
            bool overwrite = false;
            if (family != null && !(familyLoadOptions?.OnFamilyFound(true, out overwrite) ?? false))
            {
                return false;
            }
            family = ModelFile.ReadFamily(this, XElement.Load(filename), name, family, overwrite);
            return true;
        }

        public static Document Open(string path)
        {
            var doc = new Document { PathName = path, Title = Path.GetFileNameWithoutExtension(path) };
            ModelFile.Read(doc, XElement.Load(path));
            return doc;
        }

        public void Save() => SaveAs(PathName);

        public void SaveAs(string path)
        {
            ModelFile.Write(this).Save(path);
            PathName = path;
        }

        internal T Add<T>(T element) where T : Element
        {
            if (element.Id == null || element.Id == ElementId.InvalidElementId)
            {
                element.Id = new ElementId(_nextId);
            }
            _nextId = Math.Max(_nextId, element.Id.IntegerValue + 1);
            element.Document = this;
            _elements[element.Id] = element;
            return element;
        }

        /// <summary>Elements created by the add-in need an open transaction, as in Revit.</summary>
        internal T Create<T>(T element) where T : Element
        {
            CheckModifiable();
            return Add(element);
        }

        internal void CheckModifiable()
        {
            if (!IsModifiable)
            {
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            }
        }

        internal XElement Snapshot() => ModelFile.Write(this);

        internal void Restore(XElement snapshot)
        {
            _elements.Clear();
            _pendingFailures.Clear();
            ModelFile.Read(this, snapshot);
        }

        internal void RunFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            var accessor = new FailuresAccessor(_pendingFailures);
            preprocessor?.PreprocessFailures(accessor);
            _warnings.AddRange(_pendingFailures);
            _pendingFailures.Clear();
        }

        internal void AddUndoStep(string name) => _undoHistory.Add(name);

        internal void TrimUndoSteps(int from) => _undoHistory.RemoveRange(from, _undoHistory.Count - from);

        /// <summary>Like Revit, a group that committed nothing leaves no undo step.</summary>
        internal void ReplaceUndoSteps(int from, string name)
        {
            if (_undoHistory.Count > from)
            {
                TrimUndoSteps(from);
                _undoHistory.Add(name);
            }
        }
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }

    public enum FailureProcessingResult { Continue, ProceedWithCommit, ProceedWithRollBack, WaitForUserInput }

    public enum FailureSeverity { None, Warning, Error, DocumentCorruption }

    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public bool Equals(FailureDefinitionId other) => other is not null && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a?.Equals(b) ?? b is null;
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static class BuiltInFailures
    {
        public static class RebarFailures
        {
            /// <summary>Revit's warning that a bar lies (partly) outside its host.</summary>
            public static readonly FailureDefinitionId RebarOutsideOfHost = new FailureDefinitionId(new Guid("0b8d8e2a-6f4c-4e4e-9a43-5d1f2f0c7a11"));
        }

        public static class GeneralFailures
        {
            public static readonly FailureDefinitionId DuplicateValue = new FailureDefinitionId(new Guid("7a3e5c61-2f0d-4f5b-8a0e-3c2b9d4e6f12"));
        }
    }

    public class FailureMessage
    {
        readonly FailureDefinitionId _id;
        readonly FailureSeverity _severity;
        string _description;

        public FailureMessage(FailureDefinitionId id) : this(id, FailureSeverity.Warning) { }

        public FailureMessage(FailureDefinitionId id, FailureSeverity severity)
        {
            _id = id;
            _severity = severity;
        }

        public FailureMessage SetDescriptionText(string text) { _description = text; return this; }
        public FailureDefinitionId GetFailureDefinitionId() => _id;
        public FailureSeverity GetSeverity() => _severity;
        public string GetDescriptionText() => _description ?? "";
    }

    public class FailureMessageAccessor
    {
        readonly FailureMessage _message;
        internal FailureMessageAccessor(FailureMessage message) { _message = message; }
        internal FailureMessage Message => _message;
        public FailureDefinitionId GetFailureDefinitionId() => _message.GetFailureDefinitionId();
        public FailureSeverity GetSeverity() => _message.GetSeverity();
        public string GetDescriptionText() => _message.GetDescriptionText();
    }

    public class FailuresAccessor
    {
        readonly List<FailureMessage> _failures;
        internal FailuresAccessor(List<FailureMessage> failures) { _failures = failures; }

        public IList<FailureMessageAccessor> GetFailureMessages() => _failures.Select(f => new FailureMessageAccessor(f)).ToList();

        public void DeleteWarning(FailureMessageAccessor failure)
        {
            if (failure.GetSeverity() != FailureSeverity.Warning)
            {
                throw new InvalidOperationException("Only warnings can be deleted.");
            }
            _failures.Remove(failure.Message);
        }
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureHandlingOptions
    {
        internal IFailuresPreprocessor Preprocessor { get; private set; }

        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            Preprocessor = preprocessor;
            return this;
        }
    }

    public class Transaction : IDisposable
    {
        readonly Document _document;
        FailureHandlingOptions _options = new FailureHandlingOptions();
        TransactionStatus _status = TransactionStatus.Uninitialized;
        XElement _snapshot;
        string _name;

        public Transaction(Document document) { _document = document; }
        public Transaction(Document document, string name) : this(document) { _name = name; }

        public string GetName() => _name;
        public TransactionStatus GetStatus() => _status;

        public TransactionStatus Start() => Start(_name);

        public TransactionStatus Start(string name)
        {
            if (_document.OpenTransaction != null)
            {
                throw new InvalidOperationException("Another transaction is already open in the document.");
            }
            if (string.IsNullOrEmpty(name))
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("The transaction needs a name.");
            }
            _name = name;
            _snapshot = _document.Snapshot();
            _document.OpenTransaction = this;
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            CheckStarted();
            _document.RunFailuresPreprocessor(_options.Preprocessor);
            _document.OpenTransaction = null;
            _document.AddUndoStep(_name);
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            CheckStarted();
            _document.Restore(_snapshot);
            _document.OpenTransaction = null;
            return _status = TransactionStatus.RolledBack;
        }

        public FailureHandlingOptions GetFailureHandlingOptions() => _options;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) => _options = options;

        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }

        void CheckStarted()
        {
            if (_status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction has not been started.");
            }
        }
    }

    public class TransactionGroup : IDisposable
    {
        readonly Document _document;
        TransactionStatus _status = TransactionStatus.Uninitialized;
        XElement _snapshot;
        int _firstUndoStep;
        string _name;

        public TransactionGroup(Document document) { _document = document; }

        public string GetName() => _name;
        public TransactionStatus GetStatus() => _status;
        public void SetName(string name) => _name = name;

        public TransactionStatus Start(string name)
        {
            _name = name;
            _snapshot = _document.Snapshot();
            _firstUndoStep = _document.UndoHistory.Count;
            _document.OpenGroup = this;
            return _status = TransactionStatus.Started;
        }

        /// <summary>Merges the transactions committed inside the group into one undo step.</summary>
        public TransactionStatus Assimilate()
        {
            CheckClosable();
            _document.ReplaceUndoSteps(_firstUndoStep, _name);
            _document.OpenGroup = null;
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            CheckClosable();
            _document.Restore(_snapshot);
            _document.TrimUndoSteps(_firstUndoStep);
            _document.OpenGroup = null;
            return _status = TransactionStatus.RolledBack;
        }

        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }

        void CheckClosable()
        {
            if (_status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction group has not been started.");
            }
            if (_document.OpenTransaction != null)
            {
                throw new InvalidOperationException("A transaction is still open inside the group.");
            }
        }
    }
}
