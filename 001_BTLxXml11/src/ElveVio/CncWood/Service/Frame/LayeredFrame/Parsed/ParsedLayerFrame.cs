/*
 * Represents one parsed layer of a framed host: the compound-layer models it covers, its sills,
 * free nailing zone elements, parsed beams and hosted cuts, plus the planes and vectors used to
 * parse its curves. The virtual and flipped-export flags are read from the Layers list. The pad
 * and stud getters merge the lists of all layers into one.
 */
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    public class ParsedLayerFrame : IParsedLayer
    {
        private bool _isVirtual;
        private Plane _externalFromCoreP;
        private Plane _internalFromCoreP;
        private Plane _curvesParsingPlane;
        private FrameVectors _curvesParsingVectors;
        public List<FrameLayerM> Layers { get; set; }
        public List<IParsedElement> Sills { get; set; }
        public List<IParsedElement> LayerFreeNailingZoneElements { get; set; }
        public List<IParsedBeamWithCuts> ParsedBeams { get; set; } = new List<IParsedBeamWithCuts>();
        public List<ICut> HostedCuts { get; set; } = new List<ICut>();
        /// <summary>
        /// True when any layer is virtual by compound structure info. A null Layers makes Any
        /// throw, and the catch reports that as false.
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
        /// Set from outside and not derived from Layers, unlike
        /// IsVirtualByCompoundLayerStructureInfo.
        /// </summary>
        public bool IsVirtual
        {
            get => _isVirtual;
            set => _isVirtual = value;
        }

        /// <summary>
        /// Only the first layer decides. An empty list throws an out-of-range error and a null
        /// Layers throws too; both are caught and reported as false.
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

        /// <summary>
        /// Stays -1 until an index is assigned.
        /// </summary>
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

        /// <summary>
        /// Concatenates each layer's top pads in layer order and skips null or empty lists. There
        /// is no try block here, so Layers must be non-null.
        /// </summary>
        public List<Element> GetLayerTopPads()
        {
            List<Element> res = new List<Element>();
            foreach (var fl in Layers)
            {
                if (!CollectionUtils.IsNullOrEmptyIList(fl.LayerTopPads))
                {
                    res.AddRange(fl.LayerTopPads);
                }
            }
            return res;
        }

        /// <summary>
        /// Works like GetLayerTopPads but for bottom pads, with the same requirement that Layers is
        /// non-null.
        /// </summary>
        public List<Element> GetLayerBottomPads()
        {
            List<Element> res = new List<Element>();
            foreach (var fl in Layers)
            {
                if (!CollectionUtils.IsNullOrEmptyIList(fl.LayerBottomPads))
                {
                    res.AddRange(fl.LayerBottomPads);
                }
            }
            return res;
        }

        /// <summary>
        /// An exception from any layer stops the loop, and the studs gathered before it are still
        /// returned.
        /// </summary>
        public List<Element> GetAllSeparatelyPlacedTopStuds(Document doc)
        {
            List<Element> res = new List<Element>();
            try
            {
                foreach (var l in Layers)
                {
                    var studs = l.GetAllSeparatelyPlacedTopStuds(doc);
                    if (!CollectionUtils.IsNullOrEmptyIList(studs))
                    {
                        res.AddRange(studs);
                    }
                }

            }
            catch
            {
            }
            return res;
        }
    }
}
