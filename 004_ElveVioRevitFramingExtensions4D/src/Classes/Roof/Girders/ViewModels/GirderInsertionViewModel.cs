/*
 * Drives the girder insertion dialog by holding the position and symbol-selection child view
 * models and exposing OK and Close commands. Child view models report validation problems through
 * Prism aggregator events, which this class adds to or removes from the base error set by property
 * path. OK can execute only while that set is empty. When it runs, it asks the position view model
 * to compute the insertion line and then closes with true. Close closes with false and computes
 * nothing.
 */
using ElveVio.Common.Events;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.ConfigsSelection;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.ViewModels;
using ElveVio.Revit.WPFStyles.Base;
using Autodesk.Revit.DB.Structure;
using Prism.Events;
using System;
using System.Linq;


namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.ViewModels
{
    public class GirderInsertionViewModel : ViewModelBaseWithUIValidation
    {
        private IEventAggregator _eventAggregator;
        private DocumentContainer _docH;


        private GirderInsertPositionViewModel _positionVm;
        private GirderSymbolSelectionViewModel _girderSymbolSelectionVM;

        public RelayCommandWithRS OkCommand { get; private set; }
        public RelayCommandWithRS CloseCommand { get; private set; }

        public GirderInsertPositionViewModel PositionVM
        {
            get => _positionVm;
            set => SetProperty(ref _positionVm, value);
        }
        public GirderSymbolSelectionViewModel GirderSymbolSelectionVM
        {
            get => _girderSymbolSelectionVM;
            set => SetProperty(ref _girderSymbolSelectionVM, value);
        }

        public GirderInsertionViewModel(DocumentContainer docH, IEventAggregator eventAggregator, GirderInsertPositionViewModel positionVM, GirderSymbolSelectionViewModel girderSymbolSelectionVM)
        {
            _docH = docH;

            _eventAggregator = eventAggregator;
            PositionVM = positionVM;
            GirderSymbolSelectionVM = girderSymbolSelectionVM;
            // Commands are created here before the event subscriptions that feed the error set
            // they depend on.
            Initialize();
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            // Child view models publish errors through the aggregator, so they need no reference
            // to this object.
            _eventAggregator.GetEvent<AddViewModelErrorEvent>().Subscribe(AddUIValidationError);
            _eventAggregator.GetEvent<RemoveViewModelErrorEvent>().Subscribe(RemoveUIValidationError);
        }

        private void OkCommand_CanExecuteChanged(object sender, EventArgs e)
        {
            CanExecuteOkCommand(null);
        }

        private void Initialize()
        {
            OkCommand = new RelayCommandWithRS(ExecuteOkCommand, CanExecuteOkCommand);
            CloseCommand = new RelayCommandWithRS(ExecuteCloseCommand);
           
        }

        public override void ViewLoaded()
        {
            LoadConfigs();
        }

        private void LoadConfigs()
        {
        }

        private bool CanExecuteOkCommand(object obj)
        {
            // For example, one error added by the position view model keeps OK disabled until a
            // RemoveViewModelErrorEvent with the same property path arrives.
            return !_uiErrors.Any();
        }

        private void ExecuteOkCommand(object obj)
        {
            // The line is computed only on OK, so it reflects the final inputs.
            PositionVM.CalculateInsertionLine();
            CloseView(true);
        }

        private void ExecuteCloseCommand(object obj)
        {
            CloseView(false);
        }

        public void AddUIValidationError(ViewModelError error)
        {
            // Errors with a null, empty or whitespace path or content are ignored; a path such as
            // "Width" with blank content adds nothing.
            if (!string.IsNullOrWhiteSpace(error?.PropertyPath))
            {
                if (!string.IsNullOrWhiteSpace(error?.ErrorContent))
                {
                    AddUIValidationError(error.PropertyPath, error.ErrorContent);
                }
            }
        }

        public void RemoveUIValidationError(ViewModelError error)
        {
            if (!string.IsNullOrWhiteSpace(error?.PropertyPath))
            {
                // Removal needs only the property path; the error content is not checked.
                base.RemoveUIValidationError(error.PropertyPath);
            }
        }
    }
}
