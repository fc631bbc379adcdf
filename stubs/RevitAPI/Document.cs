// Stand-in for the Revit API (Revit 2019-2021): Document (in-memory element store), transactions with undo, Creation.Document,
// ApplicationServices.Application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    public class Document : IDisposable
    {
        readonly List<Element> _order = new List<Element>();
        readonly Dictionary<int, Element> _byId = new Dictionary<int, Element>();
        internal readonly List<Action> UndoLog = new List<Action>();
        internal readonly List<FailureMessage> PendingFailures = new List<FailureMessage>();
        internal Transaction OpenTransaction; internal int OpenGroups;
        internal Units UnitsValue = new Units(DisplayUnitType.DUT_MILLIMETERS);
        internal Document(ApplicationServices.Application app) { Application = app; Create = new Creation.Document(this); }

        public string Title { get; internal set; } = "";
        public string PathName { get; internal set; } = "";
        public View ActiveView { get; internal set; }
        public ApplicationServices.Application Application { get; }
        public Creation.Document Create { get; }
        public bool IsModifiable => OpenTransaction != null;
        public Units GetUnits() => UnitsValue;
        public void Dispose() { }

        internal IEnumerable<Element> All => _order;
        internal int NextId() => (_byId.Count == 0 ? 0 : _byId.Keys.Max()) + 1;
        internal void Add(Element e)
        {
            e.Document = this; if (e.Location != null) e.Location.Owner = e;
            if (e.UniqueId == null) e.UniqueId = MakeUniqueId(e.Id.IntegerValue);
            _order.Add(e); _byId[e.Id.IntegerValue] = e;
        }
        internal static string MakeUniqueId(int id) => "5e1ab7e0-7e57-4a11-9d0c-0000000e1e00-" + id.ToString("x8");
        /// <summary>Adds an element created by the API (inside a transaction).</summary>
        internal void AddNew(Element e)
        {
            Modify(() => { _order.Remove(e); _byId.Remove(e.Id.IntegerValue); });
            e.Id = new ElementId(NextId()); Add(e);
        }
        /// <summary>Every model change goes through here: refused outside a transaction, undone on roll-back.</summary>
        internal void Modify(Action undo)
        {
            if (OpenTransaction == null) throw new Exceptions.ModificationOutsideTransactionException("Attempt to modify the model outside of transaction.");
            UndoLog.Add(undo);
        }
        internal void UndoTo(int mark) { while (UndoLog.Count > mark) { var a = UndoLog[UndoLog.Count - 1]; UndoLog.RemoveAt(UndoLog.Count - 1); a(); } }

        public Element GetElement(ElementId id) => id != null && _byId.TryGetValue(id.IntegerValue, out var e) ? e : null;
        public Element GetElement(string uniqueId) => _order.FirstOrDefault(e => e.UniqueId == uniqueId);
        public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);
        /// <summary>
        /// Delete treats only two kinds of element as dependants: instances hosted by a deleted
        /// element and parts made from it. Revit also removes other elements that depend on the
        /// ones deleted.
        /// </summary>
        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            var gone = new List<Element>(); var todo = new Queue<ElementId>(elementIds);
            while (todo.Count > 0)
            {
                var e = GetElement(todo.Dequeue()); if (e == null || gone.Contains(e)) continue;
                gone.Add(e);
                // dependants: inserts hosted by it and parts made from it
                foreach (var d in _order.Where(x => (x as FamilyInstance)?.HostId == e.Id || (x is Part && x.Sources.Contains(e.Id)))) todo.Enqueue(d.Id);
            }
            foreach (var e in gone)
            {
                int idx = _order.IndexOf(e);
                Modify(() => { _order.Insert(Math.Min(idx, _order.Count), e); _byId[e.Id.IntegerValue] = e; });
                _order.Remove(e); _byId.Remove(e.Id.IntegerValue);
            }
            return gone.Select(e => e.Id).ToList();
        }
        /// <summary>
        /// Regenerate does nothing in this stub, unlike Revit, which updates the model's dependent
        /// data and geometry after changes.
        /// </summary>
        public void Regenerate() { }
        public FailureMessageKey PostFailure(FailureMessage message) { PendingFailures.Add(message); return new FailureMessageKey(); }
        public void Save() => ModelFile.Write(this, PathName);
        public void SaveAs(string filepath)
        {
            ModelFile.Write(this, filepath); PathName = Path.GetFullPath(filepath); Title = Path.GetFileNameWithoutExtension(filepath);
        }
    }

    public class Transaction : IDisposable
    {
        readonly Document _doc; string _name; int _mark; TransactionStatus _status = TransactionStatus.Uninitialized;
        FailureHandlingOptions _options = new FailureHandlingOptions();
        public Transaction(Document document, string name) { _doc = document; _name = name; }
        public FailureHandlingOptions GetFailureHandlingOptions() => _options;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) => _options = options;
        public TransactionStatus Start()
        {
            if (_doc.OpenTransaction != null) throw new Exceptions.InvalidOperationException("Starting a new transaction is not permitted. It could be because another transaction already started and has not been completed yet.");
            if (string.IsNullOrEmpty(_name)) throw new Exceptions.InvalidOperationException("The transaction's name is empty.");
            _doc.OpenTransaction = this; _mark = _doc.UndoLog.Count; _doc.PendingFailures.Clear();
            return _status = TransactionStatus.Started;
        }
        public TransactionStatus Commit()
        {
            if (_status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            if (_doc.PendingFailures.Count > 0)
            {
                var acc = new FailuresAccessor(_doc, _doc.PendingFailures.Select(f => new FailureMessageAccessor(f)).ToList(), _name);
                var pre = _options.GetFailuresPreprocessor();
                var result = pre?.PreprocessFailures(acc) ?? FailureProcessingResult.Continue;
                _doc.PendingFailures.Clear();
                if (result == FailureProcessingResult.ProceedWithRollBack || acc.GetFailureMessages().Any(m => m.GetSeverity() == FailureSeverity.Error))
                    return RollBack();
            }
            _doc.OpenTransaction = null;
            if (_doc.OpenGroups == 0) _doc.UndoLog.Clear();
            return _status = TransactionStatus.Committed;
        }
        public TransactionStatus RollBack()
        {
            if (_status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            _doc.UndoTo(_mark); _doc.OpenTransaction = null; _doc.PendingFailures.Clear();
            return _status = TransactionStatus.RolledBack;
        }
        public void Dispose() { if (_status == TransactionStatus.Started) RollBack(); }
    }


    public class SubTransaction : IDisposable
    {
        readonly Document _doc; int _mark; TransactionStatus _status = TransactionStatus.Uninitialized;
        public SubTransaction(Document document) { _doc = document; }
        public TransactionStatus Start()
        {
            if (_doc.OpenTransaction == null) throw new Exceptions.InvalidOperationException("A sub-transaction needs an open transaction.");
            _mark = _doc.UndoLog.Count; return _status = TransactionStatus.Started;
        }
        /// <summary>
        /// Commit here does not check that Start ran, unlike Revit, which throws when the
        /// sub-transaction has not been started.
        /// </summary>
        public TransactionStatus Commit() => _status = TransactionStatus.Committed;
        public TransactionStatus RollBack() { _doc.UndoTo(_mark); return _status = TransactionStatus.RolledBack; }
        public void Dispose() { if (_status == TransactionStatus.Started) RollBack(); }
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public class Document
    {
        readonly DB.Document _doc;
        internal Document(DB.Document doc) { _doc = doc; }
        FamilyInstance Place(FamilySymbol symbol, Location loc, Level level, StructuralType st, Element host)
        {
            if (!symbol.IsActive) throw new Exceptions.ArgumentException("The symbol is not active.");
            var fi = new FamilyInstance
            {
                Name = symbol.Name, Category = symbol.Category, TypeId = symbol.Id, Location = loc, StructuralType = st,
                LevelId = level?.Id ?? ElementId.InvalidElementId, HostId = host?.Id ?? ElementId.InvalidElementId
            };
            if (loc is LocationCurve lc && lc.Curve is Line l)
            {
                var side = XYZ.BasisZ.CrossProduct(l.Direction); fi.Hand = l.Direction; fi.Facing = side.IsZeroLength() ? XYZ.BasisY : side.Normalize();
            }
            // instance parameters the symbol declares (model file: <param ... instance="1"/>)
            foreach (var p in symbol.InstanceTemplate)
                fi.Params.Add(new Parameter(fi, p.Definition.Name, p.Bip, p.StorageType, p.Definition.ParameterType, p.Value) { Guid = p.Guid, IsReadOnly = p.IsReadOnly });
            _doc.AddNew(fi); return fi;
        }
        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType) =>
            Place(symbol, new LocationCurve { Curve = curve }, level, structuralType, null);
        public ModelCurve NewModelCurve(Curve geometryCurve, SketchPlane sketchPlane)
        {
            var mc = new ModelCurve { Location = new LocationCurve { Curve = geometryCurve }, SketchPlane = sketchPlane }; _doc.AddNew(mc); return mc;
        }
        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            if (references.Size < 2) throw new Exceptions.ArgumentException("At least two references are needed.");
            var d = new Dimension { Line0 = line, OwnerViewId = view.Id, Category = Category.Get((int)BuiltInCategory.OST_Dimensions), TypeId = dimensionType?.Id ?? ElementId.InvalidElementId };
            foreach (var r in references) d.Refs.Append(r);
            _doc.AddNew(d); return d;
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    using Autodesk.Revit.DB;

    public class Application
    {
        internal const double ShortCurveToleranceValue = 1.0 / 256, VertexToleranceValue = 0.0005233;
        public Application() { }
        public double ShortCurveTolerance => ShortCurveToleranceValue;
        public string Username { get; set; } = Environment.UserName;
        /// <summary>
        /// The version name and number are fixed in this stub, unlike Revit, which reports the
        /// release that is running.
        /// </summary>
        public string VersionName => "Autodesk Revit 2021";
        public string VersionNumber => "2021";
        public Document OpenDocumentFile(string modelPathName) => ModelFile.Read(this, modelPathName);
    }
}
