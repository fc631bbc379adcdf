/*
 * Holds the girder's height offset for the insertion dialog and turns it into the girder's line
 * between the two side beams. Each change of Offset recomputes where both beam axes reach that
 * height and publishes an add or a remove of a view-model error through the event aggregator, so
 * the dialog can flag a height that does not work. CalculateInsertionLine has to be called once
 * the offset is final. It leaves InsertionLine null when a crossing is missing or the two points
 * nearly coincide. Otherwise it hands the raw line to the correction provider, which adjusts it
 * against the side beams.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.Events;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers;
using ElveVio.Revit.WPFStyles.Base;
using Prism.Events;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.ViewModels
{
    // Height of the girder (offset over the datum plane, feet, at most the ridge) and the line it gets between the side beams.
    public class GirderInsertPositionViewModel : BindableBase
    {
        private IEventAggregator _eventAggregator;
        private GirderSideBeams _sideBeams;
        private Plane _datum;
        private double _ridgeElevation;
        private FromToBeamCorectionProvider _fromToCorrection;
        private double _offset;

        public GirderInsertPositionViewModel(IEventAggregator eventAggregator, GirderSideBeams sideBeams, Plane datum, double ridgeElevation, FromToBeamCorectionProvider fromToCorrection, double offset)
        {
            _eventAggregator = eventAggregator;
            _sideBeams = sideBeams;
            _datum = datum;
            _ridgeElevation = ridgeElevation;
            _fromToCorrection = fromToCorrection;
            _offset = offset;
        }

        public double Offset
        {
            get => _offset;
            set
            {
                // An unchanged value publishes nothing.
                if (!SetProperty(ref _offset, value)) return;
                // Add and remove carry the same PropertyPath and text, so a later remove names the
                // same error as an earlier add.
                var error = new ViewModelError { PropertyPath = nameof(Offset), ErrorContent = "The girder does not meet both beams at this height." };
                if (Points().Any(p => p is null)) _eventAggregator.GetEvent<AddViewModelErrorEvent>().Publish(error);
                else _eventAggregator.GetEvent<RemoveViewModelErrorEvent>().Publish(error);
            }
        }

        public Line InsertionLine { get; private set; }

        public void CalculateInsertionLine()
        {
            var p = Points();
            // Points closer than 1e-3 ft give no line, as do missing crossings; otherwise the
            // bound line from the first beam's point to the second's goes through the correction
            // provider.
            InsertionLine = p.Any(x => x is null) || p[0].DistanceTo(p[1]) < 1e-3 ? null : _fromToCorrection.Provide(Line.CreateBound(p[0], p[1]), _sideBeams);
        }

        // where the side beams' axes reach the girder's elevation (null where one does not)
        private XYZ[] Points()
        {
            // The height is capped at the ridge: with the datum at Z 10, an offset of 8 and the
            // ridge at 15, z is 15, not 18.
            double z = Math.Min(_datum.Origin.Z + _offset, _ridgeElevation);
            return _sideBeams.Beams.Select(b =>
            {
                Curve c = LocationUtils.GetLocationCurveCurve(b);
                XYZ s = c.GetEndPoint(0), e = c.GetEndPoint(1);
                // A level beam (end Z values within 1e-9) or a beam whose Z range excludes z gives
                // null; otherwise the point is interpolated linearly. Example: ends at Z 10 and 16
                // with z 13 give t = 3/6 = 0.5, the midpoint. A z exactly at an end gives a
                // product of 0 and is accepted.
                return Math.Abs(e.Z - s.Z) < 1e-9 || (z - s.Z) * (z - e.Z) > 1e-9 ? null : s + (e - s) * ((z - s.Z) / (e.Z - s.Z));
            }).ToArray();
        }
    }
}
