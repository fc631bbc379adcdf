// Stand-in for the Revit API (RevitAPIUI.dll, Revit 2019-2021): external commands/applications, UIApplication/UIDocument, selection
// answered from queues a host or test fills, TaskDialog that prints, ribbon calls that are recorded. Also .Attributes and .Exceptions.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }
    public enum TaskDialogResult { Ok = 1, Cancel = 2, Yes = 6, Close = 8 }
    [Flags] public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Close = 32 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
    }

    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class UIApplication
    {
        public UIApplication(ApplicationServices.Application application) { Application = application; }
        public ApplicationServices.Application Application { get; }
        /// <summary>Set by the host (or by OpenAndActivateDocument).</summary>
        public UIDocument ActiveUIDocument { get; set; }
        public UIDocument OpenAndActivateDocument(string modelPath)
        {
            ActiveUIDocument = new UIDocument(Application.OpenDocumentFile(modelPath)) { Application = this };
            return ActiveUIDocument;
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }
        public Document Document { get; }
        public UIApplication Application { get; set; }
        public Selection.Selection Selection { get; }
        public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = value; }
        /// <summary>
        /// The body is empty, so nothing is redrawn, whereas in Revit this call refreshes the
        /// active view on screen.
        /// </summary>
        public void RefreshActiveView() { }
    }

    public class UIControlledApplication
    {
        /// <summary>Stand-in record of the ribbon tabs created.</summary>
        public static readonly List<string> Tabs = new List<string>();
        readonly List<RibbonPanel> _panels = new List<RibbonPanel>();
        public void CreateRibbonTab(string tabName)
        {
            if (Tabs.Contains(tabName)) throw new Exceptions.ArgumentException("A tab with this name already exists.");
            Tabs.Add(tabName);
        }
        /// <summary>
        /// There is no check that a tab with this name exists, while Revit throws ArgumentException
        /// when asked for a panel on an unknown tab.
        /// </summary>
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var p = new RibbonPanel(tabName, panelName); _panels.Add(p); return p;
        }
    }

    public class RibbonPanel
    {
        /// <summary>Stand-in record of every button added to any panel.</summary>
        public static readonly List<PushButton> AddedButtons = new List<PushButton>();
        internal RibbonPanel(string tab, string name) { Tab = tab; Name = name; }
        internal string Tab;
        public string Name { get; }
        public RibbonItem AddItem(RibbonItemData itemData)
        {
            // Any item data other than PushButtonData throws NotSupportedException here, whereas
            // Revit also accepts other item kinds such as pulldown buttons.
            var b = itemData as PushButtonData ?? throw new NotSupportedException("Stand-in: only PushButtonData.");
            var pb = new PushButton(b, this); AddedButtons.Add(pb); return pb;
        }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }
        public string Name { get; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
    }

    public abstract class ButtonData : RibbonItemData { protected ButtonData(string name) : base(name) { } }

    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name) { Text = text; AssemblyName = assemblyName; ClassName = className; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
    }

    public abstract class RibbonItem
    {
        public string Name { get; internal set; }
        public string ItemText { get; set; }
        public string ToolTip { get; set; }
    }

    public abstract class RibbonButton : RibbonItem
    {
    }

    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData d, RibbonPanel panel)
        {
            Name = d.Name; ItemText = d.Text; ToolTip = d.ToolTip; AssemblyName = d.AssemblyName; ClassName = d.ClassName; Panel = panel;
        }
        public string AssemblyName { get; }
        public string ClassName { get; }
        public RibbonPanel Panel { get; }
    }

    public class TaskDialog
    {
        /// <summary>Stand-in record: "title: text" of every dialog shown.</summary>
        public static readonly List<string> Shown = new List<string>();
        /// <summary>Stand-in: answers for the next dialogs (Ok when empty).</summary>
        public static readonly Queue<TaskDialogResult> Answers = new Queue<TaskDialogResult>();
        public string Title { get; set; }
        public string MainInstruction { get; set; }
        public string MainContent { get; set; }
        public TaskDialogCommonButtons CommonButtons { get; set; }
        public static TaskDialogResult Show(string title, string mainInstruction) => Show(title, mainInstruction, TaskDialogCommonButtons.None);
        /// <summary>
        /// No dialog appears, unlike Revit, where the user picks the answer. The line is printed,
        /// and the result is the next queued answer if there is one. Otherwise it comes from the
        /// buttons, so Yes|No with an empty queue gives Yes.
        /// </summary>
        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons)
        {
            var line = title + ": " + mainInstruction; Shown.Add(line); Console.Out.WriteLine(line);
            if (Answers.Count > 0) return Answers.Dequeue();
            return buttons == TaskDialogCommonButtons.None || buttons.HasFlag(TaskDialogCommonButtons.Ok) ? TaskDialogResult.Ok
                : buttons.HasFlag(TaskDialogCommonButtons.Yes) ? TaskDialogResult.Yes : buttons.HasFlag(TaskDialogCommonButtons.Close) ? TaskDialogResult.Close : TaskDialogResult.Cancel;
        }
    }
    public enum TaskDialogCommandLinkId { }
}

namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Element = 1 }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }

    public class Selection
    {
        /// <summary>Stand-in: what the user picks, in order. Empty queue = the user pressed Esc.</summary>
        public static readonly Queue<Reference> Picks = new Queue<Reference>();
        /// <summary>Stand-in: points the user picks.</summary>
        public static readonly Queue<XYZ> PointPicks = new Queue<XYZ>();
        readonly Document _doc; List<ElementId> _ids = new List<ElementId>();
        internal Selection(Document doc) { _doc = doc; }
        public ICollection<ElementId> GetElementIds() => _ids.ToList();
        public void SetElementIds(ICollection<ElementId> elementIds) => _ids = elementIds.ToList();
        bool Ok(Reference r, ISelectionFilter f) => f == null || (f.AllowElement(_doc.GetElement(r)) && (r.Index < 0 || f.AllowReference(r, r.GlobalPoint)));
        /// <summary>
        /// Picks the filter rejects are dequeued and skipped, and an empty queue gives the cancel
        /// exception that Revit raises when the user presses Esc.
        /// </summary>
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            while (Picks.Count > 0) { var r = Picks.Dequeue(); if (Ok(r, selectionFilter)) return r; }
            throw new Exceptions.OperationCanceledException("The user aborted the pick operation.");
        }
        /// <summary>
        /// In Revit the user ends a multiple pick. Here every queued pick is taken at once and
        /// those the filter rejects are dropped. The method throws only when the queue is empty at
        /// the start, so it can return an empty list.
        /// </summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            if (Picks.Count == 0) throw new Exceptions.OperationCanceledException("The user aborted the pick operation.");
            var res = new List<Reference>(); while (Picks.Count > 0) { var r = Picks.Dequeue(); if (Ok(r, selectionFilter)) res.Add(r); }
            return res;
        }
        public XYZ PickPoint(string statusPrompt)
        {
            if (PointPicks.Count == 0) throw new Exceptions.OperationCanceledException("The user aborted the pick operation.");
            return PointPicks.Dequeue();
        }
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class IdlingEventArgs : EventArgs { }
}

namespace Autodesk.Revit.DB
{
    public class ElementSet : System.Collections.Generic.IEnumerable<Element>
    {
        readonly List<Element> _items = new List<Element>();
        public System.Collections.Generic.IEnumerator<Element> GetEnumerator() => _items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute { public TransactionAttribute(TransactionMode mode) { Mode = mode; } public TransactionMode Mode { get; } }

}

namespace Autodesk.Revit.Exceptions
{
    public class ApplicationException : System.Exception { public ApplicationException(string message) : base(message) { } }
    public class InvalidOperationException : ApplicationException { public InvalidOperationException(string message) : base(message) { } }
    public class ModificationOutsideTransactionException : InvalidOperationException { public ModificationOutsideTransactionException(string message) : base(message) { } }
    public class ArgumentException : ApplicationException { public ArgumentException(string message) : base(message) { } }
    public class ArgumentsInconsistentException : ArgumentException { public ArgumentsInconsistentException(string message) : base(message) { } }
    public class OperationCanceledException : ApplicationException { public OperationCanceledException(string message) : base(message) { } }
}
