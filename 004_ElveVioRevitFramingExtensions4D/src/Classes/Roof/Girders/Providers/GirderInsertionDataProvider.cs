/*
 * Gathers everything needed to insert or change one girder, stopping with null as soon as a step
 * yields nothing. A configuration comes first, then the side beams, then their common roof.
 * DataByConfig turns the configuration into initial data, and stored info of an existing girder
 * overrides it. Position and type view models share one event aggregator and are shown in one
 * dialog; after OK, their line, offset and type replace the values in the data, and a missing line
 * or type is reported to the user.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.ViewModels;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Views;
using Prism.Events;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers
{
    // Girder data: configuration, side beams and their roof, then the insertion dialog (height and type, defaults from the
    // configuration or from the girder's stored info) gives the line and the type. Null when something is missing or cancelled.
    public class GirderInsertionDataProvider : IProvider<GirderInsertionData>
    {
        private DocumentContainer _docH;
        private IProvider<GirderInsertionConfig> _configProvider;
        private IProvider<GirderSideBeams> _sideBeamsProvider;
        private IValueProvider<GirderSideBeams, Element> _hostRoofProvider;
        private IValueProvider<GirderSideBeams, Plane> _planeDatumProvider;
        private FromToBeamCorectionProvider _fromToCorrectionProvider;
        private IValueProvider<GirderSideBeams, double> _ridgeBoundaryProvider;
        private IValueProvider<GirderInsertionConfig, GirderInsertionData> _dataByConfigProvider;

        public GirderInsertionDataProvider(DocumentContainer docH, IProvider<GirderInsertionConfig> configProvider, IProvider<GirderSideBeams> sideBeamsProvider,
            IValueProvider<GirderSideBeams, Element> hostRoofProvider, IValueProvider<GirderSideBeams, Plane> planeDatumProvider, FromToBeamCorectionProvider fromToCorrectionProvider,
            IValueProvider<GirderSideBeams, double> ridgeBoundaryProvider, IValueProvider<GirderInsertionConfig, GirderInsertionData> dataByConfigProvider)
        {
            _docH = docH;
            _configProvider = configProvider;
            _sideBeamsProvider = sideBeamsProvider;
            _hostRoofProvider = hostRoofProvider;
            _planeDatumProvider = planeDatumProvider;
            _fromToCorrectionProvider = fromToCorrectionProvider;
            _ridgeBoundaryProvider = ridgeBoundaryProvider;
            _dataByConfigProvider = dataByConfigProvider;
        }

        public GirderInsertionData Provide()
        {
            var config = _configProvider.Provide();
            // Each step runs only if the previous one returned something; a null configuration or
            // side-beam set leaves roof null and ends here.
            var sideBeams = config == null ? null : _sideBeamsProvider.Provide();
            var roof = sideBeams == null ? null : _hostRoofProvider.Provide(sideBeams);
            if (roof == null) return null;

            var data = DataByConfig(config);
            data.SideBeams = sideBeams;
            data.HostRoof = roof;
            data.GirderInstance = sideBeams.Girder;
            // When an existing girder is changed, its stored offset and type take precedence over
            // the configuration; a type id no longer in the document keeps the configured type.
            if (sideBeams.Info != null)
            {
                data.Offset = sideBeams.Info.Offset;
                data.GirderSymbol = _docH.Doc.GetElement(sideBeams.Info.SymbolUniqueId) ?? data.GirderSymbol;
            }

            // A fresh aggregator per call links the position and type view models with the dialog.
            var eventAggregator = new EventAggregator();
            // The position view model gets the datum plane, the ridge height limit and the line
            // corrector, and starts from the current offset.
            var positionVm = new GirderInsertPositionViewModel(eventAggregator, sideBeams, _planeDatumProvider.Provide(sideBeams),
                _ridgeBoundaryProvider.Provide(sideBeams), _fromToCorrectionProvider, data.Offset);
            var symbolVm = new GirderSymbolSelectionViewModel(_docH, data.GirderSymbol as FamilySymbol);
            // Cancelling returns null before any dialog result is read.
            if (!ShowDialog(eventAggregator, new GirderInsertionViewModel(_docH, eventAggregator, positionVm, symbolVm))) return null;

            // Dialog results overwrite the data even when null, so the check below sees what the
            // dialog produced.
            data.LC = positionVm.InsertionLine;
            data.Offset = positionVm.Offset;
            data.GirderSymbol = symbolVm.SelectedSymbol;
            if (data.LC != null && data.GirderSymbol != null) return data;
            TaskDialog.Show("Girder", "No girder fits between the beams at this height.");
            return null;
        }

        /// <summary>
        /// Overridable hook for the initial data; the subclass replaces the type here.
        /// </summary>
        protected virtual GirderInsertionData DataByConfig(GirderInsertionConfig config) => _dataByConfigProvider.Provide(config);

        // Where WPF cannot run (not Windows, e.g. Mono) no window is shown: the dialog's OK is taken with the view model's defaults.
        private static bool ShowDialog(IEventAggregator eventAggregator, GirderInsertionViewModel vm)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) return ShowWindow(eventAggregator, vm);
            bool accepted = false;
            // The view model's Close event records the result; if OK cannot execute, accepted
            // stays false and the caller gets null.
            vm.Close += ok => accepted = ok;
            if (vm.OkCommand.CanExecute(null)) vm.OkCommand.Execute(null);
            return accepted;
        }

        /// <summary>
        /// No inlining keeps the view's types from being resolved while ShowDialog is compiled, so
        /// they load only when a window is really shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShowWindow(IEventAggregator eventAggregator, GirderInsertionViewModel vm) => new GirderInsertionView(eventAggregator, vm).ShowDialog() == true;
    }
}
