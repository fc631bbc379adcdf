/*
 * Wraps a host element and derives its frame directions on first read, caching them; HasFrameInfo
 * reruns the frame search on every call.
 */
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>A wall, floor, roof or truss that carries a frame, with its frame directions.</summary>
    public class FramingHost
    {
        public FramingHost(Element element)
        {
            DirectFrameHost = element;
        }

        public Element DirectFrameHost { get; }
        public Element ParentHost => DirectFrameHost;
        public Document Document => DirectFrameHost?.Document;

        private FrameVectors _fv;
        /// <summary>Walls: along the location line, up, exterior side. Floors and roofs: X, Y, up.</summary>
        public FrameVectors Fv
        {
            get
            {
                if (_fv == null && DirectFrameHost != null)
                {
                    // Defaults for any other host: left-to-right along X, bottom-to-top along Z,
                    // normal toward minus Y.
                    XYZ l2r = XYZ.BasisX, b2t = XYZ.BasisZ, n = XYZ.BasisY.Negate();
                    // A wall without a curve location keeps the defaults; for a wall drawn from
                    // (0,0,0) to (10,0,0), l2r is (1,0,0) and the normal is the wall's
                    // Orientation.
                    if (DirectFrameHost is Wall wall && (wall.Location as LocationCurve)?.Curve is Curve c)
                    {
                        l2r = (c.GetEndPoint(1) - c.GetEndPoint(0)).Normalize();
                        n = wall.Orientation;
                    }
                    else if (DirectFrameHost is CeilingAndFloor || DirectFrameHost is RoofBase)
                    {
                        // Floors and roofs are framed in plan: bottom-to-top becomes Y and the
                        // normal points up along Z.
                        b2t = XYZ.BasisY;
                        n = XYZ.BasisZ;
                    }
                    _fv = new FrameVectors(FrameVectorBase.Create(n, l2r, b2t));
                }
                return _fv;
            }
        }

        public bool HasFrameInfo() => TotalFrame.GetFrames(this).Count > 0;
    }
}
