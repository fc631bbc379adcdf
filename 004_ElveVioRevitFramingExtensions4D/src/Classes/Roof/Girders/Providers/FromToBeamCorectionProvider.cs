using System;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers
{
    // Shortens a line running from the axis of side beam 0 to the axis of side beam 1 so it ends on their side faces.
    public class FromToBeamCorectionProvider
    {
        private DocumentContainer _docH;

        public FromToBeamCorectionProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public Line Provide(Line line, GirderSideBeams sideBeams)
        {
            XYZ dir = line.Direction;
            double HalfWidthAlong(FamilyInstance beam)
            {
                XYZ side = XYZ.BasisZ.CrossProduct(LocationUtils.GetVectorOfElementLocationLine(beam));
                side = side.IsZeroLength() ? XYZ.BasisX : side.Normalize();
                return BeamUtils.GetB(beam) / 2 / Math.Max(Math.Abs(dir.DotProduct(side)), 1e-6);
            }
            return Line.CreateBound(line.GetEndPoint(0) + dir * HalfWidthAlong(sideBeams.Beams[0]), line.GetEndPoint(1) - dir * HalfWidthAlong(sideBeams.Beams[1]));
        }
    }
}
