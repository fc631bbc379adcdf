/*
 * Fluent builder that turns a part's candidate beams into PartNailingSource entries whose beam
 * curves are clipped to the part's extruded solid. The chained interfaces enforce the call order:
 * Create, SetSource, SetDirection, SetExtrusionData, SetFrameVectors, then Build. Build extrudes
 * the part once and prepares a beam-solid helper with the same direction and extrusion. It then
 * creates, clips and keeps one source per beam, provided the source survives clipping.
 */
using System.Collections.Generic;
using System.Linq;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Composite;
using Autodesk.Revit.DB;
using ElveVio.Geometry;
using ElveVio.Geometry.DataClasses;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame 
{
    public class PartNailingSourceBuilder : 
        ISetNailingSource,
        ISetSource<IEnumerable<FamilyInstance>,
            ISetDirectionFromFrameToSheathing>,
        ISetDirectionFromFrameToSheathing,
        ISetDirection<ISetPartProfileExtrusionData>,
        ISetPartProfileExtrusionData,
        ISetExtrusionData<ISetAnalyzedFrameVectors>,
        ISetAnalyzedFrameVectors,
        ISetFrameVectors<IBuilder<IEnumerable<PartNailingSource>>>,
        IBuilder<IEnumerable<PartNailingSource>>
    {
        private readonly PartAnalysisInfo _partInfo;

        private IEnumerable<FamilyInstance> _source;
        private XYZ _directionFromFrame;

        private XYZ _extrusionDirection;
        private double _extrusionDepth;
        private FrameVectorBase _frameVectors;

        /// <summary>
        /// Computed once per Build and shared by every source produced in that run.
        /// </summary>
        private Solid _inflatedPartSolid;

        //helper
        private BeamInflatedSolidForNailingBuilder _beamSolidBuilder;

        private PartNailingSourceBuilder(PartAnalysisInfo partInfo)
        {
            _partInfo = partInfo;
        }

        public static ISetSource<IEnumerable<FamilyInstance>, ISetDirectionFromFrameToSheathing> Create(
            PartAnalysisInfo partInfo)
        {
            return new PartNailingSourceBuilder(partInfo);
        }

        public ISetDirectionFromFrameToSheathing SetSource(IEnumerable<FamilyInstance> source)
        {
            _source = source;
            return this;
        }

        public ISetPartProfileExtrusionData SetDirection(XYZ direction)
        {
            _directionFromFrame = direction;
            return this;
        }

        public ISetAnalyzedFrameVectors SetExtrusionData(XYZ extrusionDirection, double extrusionDepth)
        {
            _extrusionDirection = extrusionDirection;
            _extrusionDepth = extrusionDepth;
            return this;
        }

        public IBuilder<IEnumerable<PartNailingSource>> SetFrameVectors(FrameVectorBase frameVectors)
        {
            _frameVectors = frameVectors;
            return this;
        }

        /// <summary>
        /// Recomputes both solids on every call. A part with no solid yields an empty sequence, and
        /// the beams are never examined.
        /// </summary>
        public IEnumerable<PartNailingSource> Build()
        {
            _inflatedPartSolid = _partInfo.GetInflatedSolid(_extrusionDirection, _extrusionDepth);
            if (_inflatedPartSolid == null)
            {
                return Enumerable.Empty<PartNailingSource>();
            }

            _beamSolidBuilder = BeamInflatedSolidForNailingBuilder.Create()
                .SetDirection(_directionFromFrame)
                .SetExtrusionData(_extrusionDirection, _extrusionDepth);

            var resSources = new List<PartNailingSource>();

            //attantion: _partInfo must initialization to call this method - it is done via constructor!
            foreach (var beam in _source)
            {
                // Beams for which no source can be created are skipped.
                var pns = PartNailingSource.Create(beam, _directionFromFrame);
                if (pns != null)
                {
                    pns = ClipToPartAndBeamSolid(pns);
                    if (pns != null)
                    {
                        resSources.Add(pns);
                    }
                }
            }

            // Drops sources whose ElementCurvesClipedToPartAndElementSolid list is empty after
            // clipping, so only beams with usable nailing segments remain.
            resSources.RemoveAll(x => x.ElementCurvesClipedToPartAndElementSolid.Count == 0);

            return resSources;
        }

        /// <summary>
        /// Returns null when no inflated solid can be built for the beam; Build then discards that
        /// beam.
        /// </summary>
        private PartNailingSource ClipToPartAndBeamSolid(PartNailingSource nailingSource)
        {
            nailingSource.InflatedBeamSolid = _beamSolidBuilder.Build(nailingSource.Element);

            if (nailingSource.InflatedBeamSolid == null)
            {
                return null;
            }

            var solidOptions = new SolidCurveIntersectionOptions();
            // CurveSegmentsInside returns only the pieces of the curve that lie inside the part
            // solid.
            solidOptions.ResultType = SolidCurveIntersectionMode.CurveSegmentsInside;
            nailingSource.InflatedPartSolid = _inflatedPartSolid;

            // The beam curve is extended by 3 internal units (feet in Revit) at each end before
            // clipping. This lets the part solid, not the beam's own length, set where the
            // segments end.
            var lengthenDelta = 3;
            nailingSource.ElementCurvesClipedToPart = _inflatedPartSolid.IntersectWithCurve(LengthenCurve(nailingSource.ElementCurve, lengthenDelta, lengthenDelta), solidOptions)
                .ToList();

            #region Error analysis
            // If the beam's curve misses the part, the local curve is shifted half the beam width
            // along the right side plane's normal and retried, then shifted along the left side
            // plane's normal.
            if (nailingSource.ElementCurvesClipedToPart.Count == 0)
            {
                nailingSource.ElementCurve = LineUtils.MoveLine(nailingSource.ElementLcCurve as Line, nailingSource.RightSidePlane.Normal * nailingSource.Width / 2);
                nailingSource.ElementCurvesClipedToPart = _inflatedPartSolid.IntersectWithCurve(LengthenCurve(nailingSource.ElementCurve, lengthenDelta, lengthenDelta), solidOptions)
                    .ToList();
                if (nailingSource.ElementCurvesClipedToPart.Count == 0)
                {
                    nailingSource.ElementCurve = LineUtils.MoveLine(nailingSource.ElementLcCurve as Line, nailingSource.LeftSidePlane.Normal * nailingSource.Width / 2);
                    nailingSource.ElementCurvesClipedToPart = _inflatedPartSolid.IntersectWithCurve(LengthenCurve(nailingSource.ElementCurve, lengthenDelta, lengthenDelta), solidOptions)
                        .ToList();
                }
            }
            #endregion
            
            // Each clipped segment is passed to the source, which intersects it with the beam
            // solid.
            foreach (var curve in nailingSource.ElementCurvesClipedToPart)
            {
                nailingSource.InitIntersectWithBeamSolid(curve);
            }

            return nailingSource;
        }

        /// <summary>
        /// Only lengthens when the curve is longer than 0.001 plus the size of any negative amount.
        /// Example: start −0.5 and end 3 give a threshold of 0.501, so a curve of length 0.4 comes
        /// back unchanged. Any exception also returns the original curve.
        /// </summary>
        public static Curve LengthenCurve(Curve c, double lengthenStart, double lengthenEnd)
        {
            try
            {
                var extra = 0.001;

                if (lengthenStart < 0)
                {
                    extra += -lengthenStart;
                }

                if (lengthenEnd < 0)
                {
                    extra += -lengthenEnd;
                }

                if (c.ApproximateLength > extra)
                {
                    return CurveUtils.LenthenCurve(c, lengthenStart, lengthenEnd);
                }
            }
            catch
            {
                //ignored
            }

            return c;
        }
    }
}
