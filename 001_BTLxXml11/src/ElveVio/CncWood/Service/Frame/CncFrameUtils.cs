using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.CncWood.Service.Frame
{
    public static class CncFrameUtils
    {
        /// <summary>The host and every member of its frames.</summary>
        public static IEnumerable<ElementId> CollectWallAndFrameElementsIds(WallAndFrames wallAndFrames) =>
            new[] { wallAndFrames.FrameHost.DirectFrameHost.Id }.Concat(wallAndFrames.Frames.SelectMany(f => f.MemberIds));

        /// <summary>Rotation into the frame coordinates of the points (walls, trusses): away from the left, bottom and front planes onto X, Y and Z.</summary>
        public static Transform TranformToX(BoundingPlanes bp) => Rows(bp.Left.Normal.Negate(), bp.Bottom.Normal.Negate(), bp.Front.Normal.Negate());

        /// <summary>Rotation bringing the frame plane onto XZ: left-to-right onto X, bottom-to-top onto Z.</summary>
        public static Transform TranformToXZ(BoundingPlanes bp) => Rotation(bp.Left.Normal.Negate(), bp.Top.Normal);

        public static Transform VoidTransform(BoundingPlanes bp) => Transform.Identity;

        // rotation taking x onto X and up (made normal to x) onto Z: its rows are x, up × x, up
        private static Transform Rotation(XYZ x, XYZ up)
        {
            x = x.Normalize();
            var z = (up - x * x.DotProduct(up)).Normalize();
            return Rows(x, z.CrossProduct(x), z);
        }

        // the transform giving a vector's components along x, y and z
        private static Transform Rows(XYZ x, XYZ y, XYZ z)
        {
            var t = Transform.Identity;
            t.BasisX = new XYZ(x.X, y.X, z.X);
            t.BasisY = new XYZ(x.Y, y.Y, z.Y);
            t.BasisZ = new XYZ(x.Z, y.Z, z.Z);
            return t;
        }
    }
}
