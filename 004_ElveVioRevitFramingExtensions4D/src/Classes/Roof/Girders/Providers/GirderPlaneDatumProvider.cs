/*
 * Builds a girder's horizontal datum plane from the heights of the middle points of its side
 * beams' location curves.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers
{
    // The girder's datum: the horizontal plane at the mean height of the side beams' middles.
    public class GirderPlaneDatumProvider : IValueProvider<GirderSideBeams, Plane>
    {
        private DocumentContainer _docH;

        public GirderPlaneDatumProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        /// <summary>
        /// For middles at Z 3.0 and 4.0 the plane passes through Z 3.5; origin X and Y stay 0, so
        /// only height counts; no beams makes Average throw.
        /// </summary>
        public Plane Provide(GirderSideBeams sideBeams) =>
            Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, sideBeams.Beams.Average(b => LocationUtils.GetLocationCurveCurve(b).GetMiddlePointOfCurve().Z)));
    }
}
