/*
 * A parsed layer that holds no beams. It carries the layer models, sills, free nailing zone
 * elements, hosted cuts and curve-parsing planes through IParsedLayer, but has no parsed-beam list
 * and no pad or stud getters. Its virtual and flipped-export flags are derived from Layers in the
 * same way as in ParsedLayerFrame.
 */
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    public class ParsedLayerVoid : IParsedLayer
    {
        private Plane _externalFromCoreP;
        private Plane _internalFromCoreP;
        private Plane _curvesParsingPlane;
        private FrameVectors _curvesParsingVectors;
        public List<FrameLayerM> Layers { get; set; }
        public List<IParsedElement> Sills { get; set; }
        public List<IParsedElement> LayerFreeNailingZoneElements { get; set; }
        /// <summary>
        /// True when any layer is virtual by compound structure info. A null Layers is caught and
        /// reported as false.
        /// </summary>
        public bool IsVirtualByCompoundLayerStructureInfo
        {
            get
            {
                try
                {
                    return Layers.Any(l => l.IsVirtualByCompoundLayerStructureInfo);
                }
                catch { }
                return false;
            }
        }

        /// <summary>
        /// A plain auto-property, independent of the compound-structure flag above.
        /// </summary>
        public bool IsVirtual { get; set; }

        /// <summary>
        /// The first layer decides. An empty or null Layers throws inside the try and yields false.
        /// </summary>
        public bool ExportFlipped
        {
            get
            {
                try
                {
                    return Layers[0]?.ExportFlipped ?? false;
                }
                catch (System.Exception)
                {
                }
                return false;
            }
        }

        public int LayerIndex { get; set; } = -1;

        public Plane ExternalFromCoreP
        {
            get => _externalFromCoreP;
            set => _externalFromCoreP = value;
        }

        public Plane InternalFromCoreP
        {
            get => _internalFromCoreP;
            set => _internalFromCoreP = value;
        }

        public Plane CurvesParsingPlane
        {
            get => _curvesParsingPlane;
            set => _curvesParsingPlane = value;
        }

        public FrameVectors CurvesParsingVectors
        {
            get => _curvesParsingVectors;
            set => _curvesParsingVectors = value;
        }
        public List<ICut> HostedCuts { get; set; } = new List<ICut>();
    }
}
