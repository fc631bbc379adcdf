using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ElveVio.ElementExtentions
{
    // Holds the running application and its active document; one sub-transaction at a time.
    public class DocumentContainer
    {
        private SubTransaction _subTransaction;

        public DocumentContainer(UIApplication uiApp)
        {
            UiApp = uiApp;
        }

        public UIApplication UiApp { get; }
        public UIDocument ActiveUiDocument => UiApp?.ActiveUIDocument;
        public UIDocument UiDoc => ActiveUiDocument;
        public Document Doc => ActiveUiDocument?.Document;
        public Document CurrentProjectDocument => Doc;

        public void RegenerateDocument()
        {
            Doc?.Regenerate();
        }

        public void StartSubTransaction()
        {
            _subTransaction = new SubTransaction(Doc);
            _subTransaction.Start();
        }

        // rollBack: undo what was done since StartSubTransaction (e.g. temporarily deleted elements)
        public void CommitSubTransaction(bool rollBack, bool regenerate)
        {
            if (_subTransaction == null) return;
            if (rollBack) _subTransaction.RollBack(); else _subTransaction.Commit();
            _subTransaction = null;
            if (regenerate) RegenerateDocument();
        }
    }
}
