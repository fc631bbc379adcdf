using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils.PartUtilities
{
    public static class PartUtilities
    {
        // all parts made from the element, also parts of its parts
        public static List<Part> GetAllParts(Element host)
        {
            if (host?.Document == null) return new List<Part>();
            return PartUtils.GetAssociatedParts(host.Document, host.Id, true, true)
                .Select(id => host.Document.GetElement(id) as Part).Where(x => x != null).ToList();
        }

        // follows the source elements up while they are parts: the part divided first
        public static Part GetPartsMostParentPart(Part part)
        {
            Part current = part;
            while (current != null)
            {
                Part parent = current.GetSourceElementIds()
                    .Select(x => current.Document.GetElement(x.HostElementId) as Part).FirstOrDefault(x => x != null);
                if (parent == null) return current;
                current = parent;
            }
            return part;
        }

        // the planar face (given in local coordinates of t) whose world normal points most along direction
        public static PlanarFace GetPartFrontFace(IEnumerable<Face> faces, Transform t, XYZ direction)
        {
            if (faces == null || direction == null) return null;
            XYZ dir = direction.Normalize();
            return faces.OfType<PlanarFace>()
                .Select(f => new { f, d = (t == null ? f.FaceNormal : t.OfVector(f.FaceNormal)).Normalize().DotProduct(dir) })
                .Where(x => x.d > 1 - 1e-6).OrderByDescending(x => x.d).Select(x => x.f).FirstOrDefault();
        }

        public static PlanarFace GetPartFrontFace(XYZ direction, Part part)
        {
            var faces = ElveVio.ElementExtentions.ElementGeometryExtentions.GetVisibleSolids(part).SelectMany(s => s.Faces.Cast<Face>());
            return GetPartFrontFace(faces, null, direction);
        }
    }
}
