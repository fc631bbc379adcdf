/*
 * Gathers the parsed output of one or more FrameLayerM layers: sheets, beams with cuts, hosted
 * cuts, paneling contours, sills and free nailing zone elements, along with the planes and vectors
 * used for parsing curves. The virtual-by-compound flag and the flip flag are derived from the
 * wrapped layers. The other values are plain settable storage.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Analyzers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    /// <summary>
    /// Contains Beams and sheats
    /// </summary>
    public class ParsedLayerCLT : IParsedLayer
    {
        public List<FrameLayerM> Layers { get; set; }

        public int LayerIndex { get; set; } = -1;

        /// <summary>
        /// Layer contains also cuts
        /// </summary>
        public List<IParsedSheat> Sheets { get; set; } = new List<IParsedSheat>();

        public List<IParsedBeamWithCuts> ParsedBeams { get; set; } = new List<IParsedBeamWithCuts>();

        public List<ICut> HostedCuts { get; set; } = new List<ICut>();

        public List<ContourAnalyzerByVectors> PanelingContours { get; set; }
        public List<IParsedElement> Sills { get; set; }

        public List<IParsedElement> LayerFreeNailingZoneElements { get; set; }

        /// <summary>
        /// True when any wrapped layer is virtual by its compound structure. A null Layers list
        /// makes the check throw, which is caught and gives false.
        /// </summary>
        public bool IsVirtualByCompoundLayerStructureInfo
        {
            get
            {
                try
                {
                    return Layers.Any(l => l.IsVirtualByCompoundLayerStructureInfo);
                }
                catch
                {
                    // ignored
                }

                return false;
            }
        }

        /// <summary>
        /// Plain stored flag. Unlike FrameLayerM.IsVirtual, it is not derived from element lists.
        /// </summary>
        public bool IsVirtual { get; set; }

        public bool ExportFlipped
        {
            get
            {
                try
                {
                    // Only the first layer decides the flag. A null or empty Layers list gives
                    // false through the caught exception.
                    return Layers[0]?.ExportFlipped ?? false;
                }
                catch
                {
                    // ignored
                }

                return false;
            }
        }

        /// <summary>
        /// The fields are public as well as wrapped by properties, so writing either one changes
        /// the same value.
        /// </summary>
        public Plane _externalFromCoreP;

        public Plane ExternalFromCoreP
        {
            get => _externalFromCoreP;
            set => _externalFromCoreP = value;
        }

        public Plane _internalFromCoreP;
        public Plane InternalFromCoreP
        {
            get => _internalFromCoreP;
            set => _internalFromCoreP = value;
        }

        public Plane _curvesParsingPlane;

        public Plane CurvesParsingPlane
        {
            get => _curvesParsingPlane;
            set => _curvesParsingPlane = value;
        }

        public FrameVectors _curvesParsingVectors;

        public FrameVectors CurvesParsingVectors
        {
            get => _curvesParsingVectors;
            set => _curvesParsingVectors = value;
        }
    }
}
