/*
 * State of one parsed layer. It holds the FrameLayerM layers it groups, its index, hosted cuts,
 * sills, free-nailing-zone elements, virtual flags, and the plane and vectors used when parsing
 * curves.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    public interface IParsedLayer
    {
        /// <summary>
        /// A parsed layer holds a list of FrameLayerM, not a single one.
        /// </summary>
        List<FrameLayerM> Layers { get; set; }
        int LayerIndex { get; set; }
        List<ICut> HostedCuts { get; set; }
        List<IParsedElement> Sills { get; set; }
        List<IParsedElement> LayerFreeNailingZoneElements { get; set; }
        bool IsVirtualByCompoundLayerStructureInfo { get; }
        bool IsVirtual { get; set; }
        bool ExportFlipped { get; }
        Plane ExternalFromCoreP { get; set; }
        Plane InternalFromCoreP { get; set; }
        Plane CurvesParsingPlane { get; set; }
        FrameVectors CurvesParsingVectors { get; set; }
    }
}
