using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;

namespace ElveVio.Geometry
{
    public static class SolidUtilities
    {
        /// <summary>Extrudes the profile loops (outer first, then inner) along direction by depth.
        /// With orientCurves, each curve is reversed where needed so that the loop runs on end to start.</summary>
        public static Solid GetInflatedSolid(IEnumerable<IEnumerable<Curve>> loops, XYZ direction, double depth, bool orientCurves)
        {
            var curveLoops = new List<CurveLoop>();
            foreach (var loop in loops)
            {
                var cl = new CurveLoop();
                XYZ last = null;
                foreach (Curve c in loop)
                {
                    Curve cc = c;
                    if (orientCurves && last != null && !c.GetEndPoint(0).IsAlmostEqualTo(last, 1e-6) && c.GetEndPoint(1).IsAlmostEqualTo(last, 1e-6))
                        cc = c.CreateReversed();
                    cl.Append(cc);
                    last = cc.GetEndPoint(1);
                }
                curveLoops.Add(cl);
            }
            return GeometryCreationUtilities.CreateExtrusionGeometry(curveLoops, direction, depth);
        }

        public static List<Solid> GetVisibleSolids(Element e, Transform transform)
        {
            return e.GetVisibleSolids(transform);
        }

        /// <summary>Elements whose solids cut the element (solid-solid cuts).</summary>
        public static List<Element> GetSolidCuttingElements(Element e)
        {
            return SolidSolidCutUtils.GetCuttingSolids(e).Select(id => e.Document.GetElement(id)).Where(x => x != null).ToList();
        }

        /// <summary>Void family instances cutting the element.</summary>
        public static List<Element> GetInstanceVoidCuttingElements(Element e)
        {
            return InstanceVoidCutUtils.GetCuttingVoidInstances(e).Select(id => e.Document.GetElement(id)).Where(x => x != null).ToList();
        }
    }
}
