/*
 * Holds the parse state of one frame host: the source document, the CncFrame, its bounding planes,
 * frame vectors, corner points and parsed layers. Length, height and thickness come from pairs of
 * opposite bounding planes. Rotation and hosted cuts pass through to Frame, and LayersHostedCuts
 * merges the cuts of all layers.
 */
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    public class ParsedHost : IParsedHost
    {
        public DocumentContainer DocH { get; set; }
        public CncFrame Frame { get; set; }
        public BoundingPlanes BP { get; set; }
        public List<IParsedLayer> ParsedLayers { get; set; } = new List<IParsedLayer>();

        public FrameVectors FrameVectors { get; set; }
        public List<XYZ> CornerPoints { get; set; }

        /// <summary>
        /// Distance from the left plane's origin to its projection onto the right plane, which is
        /// the gap between the two planes when they are parallel (planes 3 apart give 3). BP must
        /// be set before this is read.
        /// </summary>
        public double BoundingL
        {
            get => BP.Left.Origin.DistanceTo(ElveVio.Geometry.ProjectionUtils.PointProjectionOnPlane(BP.Right, BP.Left.Origin));
            set => throw new System.NotImplementedException();
        }
            
        public double BoundingH
        {
            get => BP.Bottom.Origin.DistanceTo(ElveVio.Geometry.ProjectionUtils.PointProjectionOnPlane(BP.Top, BP.Bottom.Origin));
            set => throw new System.NotImplementedException();
        }

        public double BoundingThickness
        {
            get => BP.Back.Origin.DistanceTo(ElveVio.Geometry.ProjectionUtils.PointProjectionOnPlane(BP.Front, BP.Back.Origin));
            set => throw new System.NotImplementedException();
        }

        public Transform RotationToXYZTransform
        {
            get => Frame.RotationToXYZTransform;
            set => Frame.RotationToXYZTransform = value;
        }

        /// <summary>
        /// Returns null when Frame is null, whereas RotationToXYZTransform dereferences Frame
        /// directly.
        /// </summary>
        public List<ICut> HostedCuts { get => Frame?.HostedCuts; }

        public List<ICut> LayersHostedCuts
        {
            get
            {
                List<ICut> cuts = new List<ICut>();
                // Cuts are concatenated in layer order. A null ParsedLayers yields an empty list.
                ParsedLayers?.ForEach(layer =>
                {
                    cuts.AddRange(layer.HostedCuts);
                });
                return cuts;
            }
        }
    }
}
