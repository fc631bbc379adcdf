using System;
using System.Linq;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Boundary
{
    // Highest elevation a girder may have between the side beams: the lower of their upper (ridge) ends.
    public class RidgeBoundaryProvider : IValueProvider<GirderSideBeams, double>
    {
        private DocumentContainer _docH;

        public RidgeBoundaryProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public double Provide(GirderSideBeams sideBeams) =>
            sideBeams.Beams.Select(LocationUtils.GetLocationCurveCurve).Min(c => Math.Max(c.GetEndPoint(0).Z, c.GetEndPoint(1).Z));
    }
}
