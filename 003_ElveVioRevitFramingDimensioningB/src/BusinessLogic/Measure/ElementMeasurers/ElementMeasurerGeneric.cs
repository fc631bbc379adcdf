/*
 * Adds one length dimension per element. It finds the outermost planar faces perpendicular to the
 * location line and dimensions between their references on a line drawn in the view plane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace ElveVio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    // Dimensions an element in the active view: its overall length along its straight location line,
    // between its two end faces. Nothing for elements without such a line or seen end-on.
    public class ElementMeasurerGeneric
    {
        private readonly UIDocument _uiDoc;

        public ElementMeasurerGeneric(UIDocument uiDoc)
        {
            _uiDoc = uiDoc;
            Dimensioner = new Dimensioner(uiDoc.Document);
        }

        public Dimensioner Dimensioner { get; }

        public IList<Autodesk.Revit.DB.Dimension> MeasureElement(Element element, ElementMeasureRule rule)
        {
            var dimensions = new List<Autodesk.Revit.DB.Dimension>();
            var view = _uiDoc.ActiveView;
            // 0.999 is the cosine of about 2.6 degrees, so lines that close to the view direction
            // are seen end-on.
            if (view == null || !((element.Location as LocationCurve)?.Curve is Line line) || Math.Abs(line.Direction.DotProduct(view.ViewDirection)) > 0.999)
                return dimensions;
            // References must be computed for the faces to be dimensioned. Only solids at the top
            // level of the geometry are searched, and faces are sorted by position along the line.
            var ends = element.get_Geometry(new Options { ComputeReferences = true, View = view })?.OfType<Solid>().SelectMany(s => s.Faces.Cast<Face>())
                .OfType<PlanarFace>().Where(f => f.Reference != null && Math.Abs(f.FaceNormal.DotProduct(line.Direction)) > 0.999)
                .OrderBy(f => f.Origin.DotProduct(line.Direction)).ToList();
            if (ends == null || ends.Count < 2)
                return dimensions;
            // Drops the component along the view direction, which moves a point into the plane
            // through the view origin.
            XYZ InView(XYZ p) => p - view.ViewDirection * (p - view.Origin).DotProduct(view.ViewDirection);
            var references = new ReferenceArray();
            references.Append(ends.First().Reference);
            references.Append(ends.Last().Reference);
            dimensions.Add(Dimensioner.Create(view, Line.CreateBound(InView(line.GetEndPoint(0)), InView(line.GetEndPoint(1))), references));
            return dimensions;
        }
    }
}
