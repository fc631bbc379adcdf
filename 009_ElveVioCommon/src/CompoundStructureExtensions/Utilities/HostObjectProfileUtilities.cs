using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.ElementUtils.GeometryUtils;

namespace ElveVio.CompoundStructureExtensions.Utilities
{
    public static class HostObjectProfileUtilities
    {
        // The layers of a wall, floor or roof, exterior (top) first. Walls: centre curves follow the location line, the exterior
        // face is the host's outermost point along Orientation (the location line is taken as the wall centre without geometry).
        // Floors and roofs: centre curves run along X through the middle of the host, exterior = up.
        public static List<CompoundStructureLayerInfo> GetAllLayers(Element host)
        {
            var result = new List<CompoundStructureLayerInfo>();
            CompoundStructure cs = (host?.Document?.GetElement(host.GetTypeId()) as HostObjAttributes)?.GetCompoundStructure();
            if (cs == null) return result;

            XYZ n = host is Wall wall ? wall.Orientation : XYZ.BasisZ;
            List<XYZ> points = ElementGeometryBoundaryUtils.GetAllPoints(new List<Element> { host }, false);
            Curve baseCurve = null;
            double exteriorFace = 0;
            if (host.Location is LocationCurve lc && lc.Curve != null)
            {
                baseCurve = lc.Curve;
                exteriorFace = points.Count > 0 ? points.Max(p => p.DotProduct(n)) : baseCurve.GetEndPoint(0).DotProduct(n) + cs.GetWidth() / 2;
            }
            else if (host.get_BoundingBox(null) is BoundingBoxXYZ bb)
            {
                double y = (bb.Min.Y + bb.Max.Y) / 2;
                baseCurve = Line.CreateBound(new XYZ(bb.Min.X, y, 0), new XYZ(bb.Max.X, y, 0));
                exteriorFace = points.Count > 0 ? points.Max(p => p.DotProduct(n)) : bb.Max.DotProduct(n);
            }

            IList<CompoundStructureLayer> layers = cs.GetLayers();
            int firstCore = cs.GetFirstCoreLayerIndex(), lastCore = cs.GetLastCoreLayerIndex();
            double depth = 0;
            for (int i = 0; i < layers.Count; i++)
            {
                Curve center = null;
                if (baseCurve != null)
                {
                    double shift = exteriorFace - depth - layers[i].Width / 2 - baseCurve.GetEndPoint(0).DotProduct(n);
                    center = baseCurve.CreateTransformed(Transform.CreateTranslation(n * shift));
                }
                result.Add(new CompoundStructureLayerInfo(layers[i], i < firstCore, i >= firstCore && i <= lastCore, center));
                depth += layers[i].Width;
            }
            return result;
        }
    }
}
