// Stand-in for the Revit API (Revit 2019-2021): failures API (preprocessor, accessor, messages, built-in failure ids).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public bool Equals(FailureDefinitionId o) => !(o is null) && o.Guid == Guid;
        public override bool Equals(object o) => Equals(o as FailureDefinitionId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("2f1e0a5c-32b1-4e87-a5b8-7a4ec6a8e101"));
        }
        public static class GeneralFailures
        {
            public static FailureDefinitionId DuplicateValue { get; } = new FailureDefinitionId(new Guid("2f1e0a5c-32b1-4e87-a5b8-7a4ec6a8e102"));
        }
        public static class OverlapFailures
        {
            public static FailureDefinitionId WallsOverlap { get; } = new FailureDefinitionId(new Guid("2f1e0a5c-32b1-4e87-a5b8-7a4ec6a8e103"));
        }
    }

    public class FailureMessageKey { }

    public class FailureMessage
    {
        readonly List<ElementId> _failing = new List<ElementId>();
        public FailureMessage(FailureDefinitionId id) { Id = id; }
        internal FailureDefinitionId Id;
        public FailureSeverity Severity { get; set; } = FailureSeverity.Warning;
        public string Description { get; set; } = "";
        public FailureDefinitionId GetFailureDefinitionId() => Id;
        public string GetDescriptionText() => Description;
        public FailureMessage SetFailingElement(ElementId id) { _failing.Clear(); _failing.Add(id); return this; }
        public FailureMessage SetFailingElements(ICollection<ElementId> ids) { _failing.Clear(); _failing.AddRange(ids); return this; }
        public ICollection<ElementId> GetFailingElements() => _failing.ToList();
    }

    public class FailureMessageAccessor
    {
        readonly FailureMessage _m;
        /// <summary>Stand-in: wraps a posted failure message.</summary>
        public FailureMessageAccessor(FailureMessage message) { _m = message; }
        internal readonly List<FailureResolutionType> Attempted = new List<FailureResolutionType>();
        public FailureDefinitionId GetFailureDefinitionId() => _m.GetFailureDefinitionId();
        public string GetDescriptionText() => _m.GetDescriptionText();
        public FailureSeverity GetSeverity() => _m.Severity;
        public ICollection<ElementId> GetFailingElementIds() => _m.GetFailingElements();
        public bool HasResolutions() => false;
        public FailureResolutionType GetCurrentResolutionType() => FailureResolutionType.Invalid;
    }

    public class FailuresAccessor
    {
        readonly Document _doc; readonly List<FailureMessageAccessor> _messages; readonly string _tname;
        /// <summary>Stand-in: built by Transaction.Commit from the posted failures, or by a host/test.</summary>
        public FailuresAccessor(Document document, IList<FailureMessageAccessor> messages, string transactionName = "")
        { _doc = document; _messages = messages.ToList(); _tname = transactionName; }
        public Document GetDocument() => _doc;
        public string GetTransactionName() => _tname;
        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.ToList();
        public IList<FailureMessageAccessor> GetFailureMessages(FailureSeverity severity) => _messages.Where(m => m.GetSeverity() == severity).ToList();
        public FailureSeverity GetSeverity() => _messages.Count == 0 ? FailureSeverity.None : _messages.Max(m => m.GetSeverity());
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.Attempted.ToList();
        public void DeleteWarning(FailureMessageAccessor failure) { if (failure.GetSeverity() == FailureSeverity.Warning) _messages.Remove(failure); }
        public void DeleteAllWarnings() => _messages.RemoveAll(m => m.GetSeverity() == FailureSeverity.Warning);
        public void ResolveFailure(FailureMessageAccessor failure) { failure.Attempted.Add(FailureResolutionType.Default); _messages.Remove(failure); }
    }

    public class FailureHandlingOptions
    {
        IFailuresPreprocessor _pre;
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) { _pre = preprocessor; return this; }
        public IFailuresPreprocessor GetFailuresPreprocessor() => _pre;
        public FailureHandlingOptions SetClearAfterRollback(bool clear) => this;
        public FailureHandlingOptions SetForcedModalHandling(bool forced) => this;
        public FailureHandlingOptions SetDelayedMiniWarnings(bool delayed) => this;
    }
}
