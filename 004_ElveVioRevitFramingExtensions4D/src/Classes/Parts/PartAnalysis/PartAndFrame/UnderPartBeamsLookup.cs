/*
 * Finds the beams lying under a part by combining two tests against the extruded outer profile:
 * Revit's ElementIntersectsSolidFilter, and a boolean intersection with a solid built from each
 * beam's bounding planes. Call ForPartInfo, then SetExtrusionData, then FindUnderPartBeams. The
 * bounding-plane solids are cached per UniqueId across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementUtils;
using ElveVio.Geometry.Extensions;
using ElveVio.GeometryAnalyzer.Utils;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public class UnderPartBeamsLookup : ISetExtrusionData<UnderPartBeamsLookup>
    {
        private PartAnalysisInfo _partInfo;
        /// <summary>
        /// Entries are never removed. A beam whose planes were null or threw is not cached, so it
        /// is retried on the next call.
        /// </summary>
        private readonly Dictionary<string, BoundingPlanes> _cachedBoundingPlanes = new Dictionary<string, BoundingPlanes>();

        private XYZ _extrusionDirection;
        private double _extrusionDepth;

        private UnderPartBeamsLookup(PartAnalysisInfo partInfo)
        {
            _partInfo = partInfo;
        }

        public static ISetExtrusionData<UnderPartBeamsLookup> ForPartInfo(PartAnalysisInfo partInfo)
        {
            if (partInfo == null)
            {
                throw new ArgumentNullException("partInfo");
            }
            return new UnderPartBeamsLookup(partInfo);
        }

        public UnderPartBeamsLookup SetExtrusionData(XYZ extrusionDirection, double extrusionDepth)
        {
            _extrusionDirection = extrusionDirection;
            _extrusionDepth = extrusionDepth;
            return this;
        }

        public IEnumerable<FamilyInstance> FindUnderPartBeams(IEnumerable<FamilyInstance> allBeams)
        {
            // Uses only the outer profile, so inner openings do not reduce the search region. A
            // null solid returns no beams.
            var partSearchSolid = CreatePartSearchSolid();
            if (partSearchSolid == null)
            {
                return Enumerable.Empty<FamilyInstance>();
            }
            CollectBoundingPlanesForBeams(allBeams);

            var solidFilter = new ElementIntersectsSolidFilter(partSearchSolid);

            // Distinct removes beams found by both tests. ToList runs the lazy boundary search
            // exactly once, here.
            return allBeams.Where(x => solidFilter.PassesFilter(x))
                .Concat(SearchByBeamBoundarySolid(partSearchSolid, allBeams))
                .Distinct(ElementComparer<FamilyInstance>.Instance)
                .ToList();
        }

        private Solid CreatePartSearchSolid()
        {
            return _partInfo.ProfileModel.GetInflatedSolid(_extrusionDirection, _extrusionDepth);
        }

        private void CollectBoundingPlanesForBeams(IEnumerable<FamilyInstance> allBeams)
        {
            foreach (var b in allBeams)
            {
                try
                {
                    if (!_cachedBoundingPlanes.ContainsKey(b.UniqueId))
                    {
                        var boundingPlanes = BoundingPlanesUtils.CreateBoundingPlanes(b);
                        if(boundingPlanes != null)
                            _cachedBoundingPlanes.Add(b.UniqueId, boundingPlanes);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Lazily yields beams whose cached bounding-plane solid has a non-empty intersection with
        /// the part solid. Beams missing from the cache are skipped.
        /// </summary>
        private IEnumerable<FamilyInstance> SearchByBeamBoundarySolid(Solid inflatedPartSolid, IEnumerable<FamilyInstance> allBeams)
        {
            foreach (var b in allBeams)
            {
                if (_cachedBoundingPlanes.ContainsKey(b.UniqueId))
                {
                    var plane = _cachedBoundingPlanes[b.UniqueId];
                    var res = BooleanOperationsUtils.ExecuteBooleanOperation(
                        plane.GetSolid(),
                        inflatedPartSolid,
                        BooleanOperationsType.Intersect);
                    if (res.IsNonEmpty())
                    {
                        yield return b;
                    }
                }
            }
        }
    }
}
