/*
 * Makes each structural framing instance that intersects the beam's solid cut the beam, whatever
 * host either one belongs to. It finds the solid, collects the intersecting instances, then joins
 * each pair and orders the join. It changes the document, so a transaction must be open.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    public static class MultiHostCutBeamsService
    {
        // Joins the beam with every framing member (of any host) whose solid it overlaps; the other member cuts the beam.
        public static void CutBeamWithAroundBeams(FamilyInstance beam)
        {
            var doc = beam.Document;
            // Symbol geometry is expanded to instance geometry, and the first solid with positive
            // volume is used; the result is null when there is none.
            var solid = beam.get_Geometry(new Options())?
                .SelectMany(g => g is GeometryInstance gi ? gi.GetInstanceGeometry().Cast<GeometryObject>() : new[] { g })
                .OfType<Solid>().FirstOrDefault(s => s.Volume > 0);
            if (solid == null) return;
            var around = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_StructuralFraming).WhereElementIsNotElementType()
                .WherePasses(new ElementIntersectsSolidFilter(solid)).Where(e => e.Id != beam.Id).ToList();
            foreach (var other in around)
            {
                if (!JoinGeometryUtils.AreElementsJoined(doc, other, beam)) JoinGeometryUtils.JoinGeometry(doc, other, beam);
                // The other member must be the cutter, so the order is switched only where the
                // beam was cutting.
                if (!JoinGeometryUtils.IsCuttingElementInJoin(doc, other, beam)) JoinGeometryUtils.SwitchJoinOrder(doc, other, beam);
            }
        }
    }
}
