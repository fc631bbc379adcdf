/*
 * Fluent builder that turns a framing member into a nailing solid. SetDirection must come before
 * Build, because Build matches faces against that direction; SetExtrusionData supplies the depth.
 * Build returns null for a null beam or when no planar face points along the direction.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;
using ElveVio.Geometry.Extensions;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // The frame member's face towards the sheathing (normal = direction) extruded by the depth, towards the sheathing.
    public class BeamInflatedSolidForNailingBuilder
    {
        private XYZ _direction;
        private double _depth;

        public static BeamInflatedSolidForNailingBuilder Create() => new BeamInflatedSolidForNailingBuilder();

        public BeamInflatedSolidForNailingBuilder SetDirection(XYZ direction)
        {
            _direction = direction;
            return this;
        }

        public BeamInflatedSolidForNailingBuilder SetExtrusionData(XYZ extrusionDirection, double extrusionDepth)
        {
            _depth = extrusionDepth;
            return this;
        }

        public Solid Build(FamilyInstance beam)
        {
            // Of the faces whose normal equals the direction, the one furthest along it is chosen:
            // faces at 0.2 and 0.5 along it give the 0.5 one.
            var face = beam?.GetVisibleSolids().SelectMany(s => s.Faces.OfType<PlanarFace>())
                .Where(f => f.FaceNormal.IsAlmostEqualTo(_direction, 1e-6))
                .OrderByDescending(f => f.Origin.DotProduct(_direction)).FirstOrDefault();
            return face?.GetSolid(_direction, _depth);
        }
    }
}
