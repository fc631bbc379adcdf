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
        /// <summary>
        /// Nothing ever adds to _failing, so this stub always returns an empty collection. Revit
        /// returns the elements set on the message with SetFailingElement or SetFailingElements,
        /// and this stub has neither method.
        /// </summary>
        public ICollection<ElementId> GetFailingElements() => _failing.ToList();
    }

    public class FailureMessageAccessor
    {
        readonly FailureMessage _m;
        /// <summary>Stand-in: wraps a posted failure message.</summary>
        public FailureMessageAccessor(FailureMessage message) { _m = message; }
        internal readonly List<FailureResolutionType> Attempted = new List<FailureResolutionType>();
        public FailureDefinitionId GetFailureDefinitionId() => _m.GetFailureDefinitionId();
        public FailureSeverity GetSeverity() => _m.Severity;
    }

    public class FailuresAccessor
    {
        readonly Document _doc; readonly List<FailureMessageAccessor> _messages; readonly string _tname;
        /// <summary>Stand-in: built by Transaction.Commit from the posted failures, or by a host/test.</summary>
        public FailuresAccessor(Document document, IList<FailureMessageAccessor> messages, string transactionName = "")
        { _doc = document; _messages = messages.ToList(); _tname = transactionName; }
        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.ToList();
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.Attempted.ToList();
    }

    public class FailureHandlingOptions
    {
        IFailuresPreprocessor _pre;
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) { _pre = preprocessor; return this; }
        public IFailuresPreprocessor GetFailuresPreprocessor() => _pre;
    }
}
