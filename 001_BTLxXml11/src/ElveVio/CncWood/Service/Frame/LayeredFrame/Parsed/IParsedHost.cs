/*
 * State of one analysed frame host, shared between analysis steps. It holds the source CncFrame
 * and document, the bounding planes and rotation, the parsed layers, the corner points, the hosted
 * cuts and the bounding sizes.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    /// <summary>A frame after analysis: its planes, rotation and parsed layers.</summary>
    public interface IParsedHost
    {
        DocumentContainer DocH { get; set; }
        CncFrame Frame { get; set; }
        BoundingPlanes BP { get; set; }
        FrameVectors FrameVectors { get; set; }
        Transform RotationToXYZTransform { get; set; }
        List<IParsedLayer> ParsedLayers { get; set; }
        List<XYZ> CornerPoints { get; set; }
        /// <summary>
        /// HostedCuts and LayersHostedCuts are get-only, so callers add to these lists instead of
        /// replacing them.
        /// </summary>
        List<ICut> HostedCuts { get; }
        List<ICut> LayersHostedCuts { get; }
        double BoundingL { get; set; }
        double BoundingH { get; set; }
        double BoundingThickness { get; set; }
    }
}
