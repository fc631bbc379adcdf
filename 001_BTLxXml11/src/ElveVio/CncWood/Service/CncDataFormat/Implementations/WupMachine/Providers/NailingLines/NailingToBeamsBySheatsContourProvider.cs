/*
 * Produces CNC nailing lines that fasten the parts of one sheathing layer to the frame beams lying
 * beneath them. Provide finds the host's sheathing layer that matches the requested layer and
 * picks the nailing configuration for that layer's position. It then calls
 * CalculateLayerPartsNailingInfo, which sends each part either to NailingAnalysisEngine or through
 * an edge-by-edge search. That search relies on CalculateInitialLine, which offsets and shortens
 * each projected edge using VectorFrompartEdgeToInsidePart for the direction and GetOffsetFromEdge
 * for the distance. Provide finally removes filtered beams and parts and turns what remains into
 * sorted nailing curves, and exceptions at each level are caught and yield null or an empty list.
 */
using ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Other;
using ElveVio.ElementExtentions;
using Autodesk.Revit.DB.Structure;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementUtils;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Common.Filtering.Implementations.Filters;
using System.Security.Policy;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;


using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Geometry;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public class NailingToBeamsBySheatsContourProvider : INailingLinesProvider
    {
        public NailingToBeamsBySheatsContourProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        private DocumentContainer _docH;

        /// <summary>
        /// Returns null when the host, layer or config is missing, when the host has no sheathing
        /// layers, when no layer matches, when filtering leaves no parts, or when any exception
        /// escapes.
        /// </summary>
        public NailingLinesProviderResult Provide(NailingLinesProviderArgs item)
        {
            try
            {
                if (item?.Host == null)
                    return null;
                if (item.Layer == null)
                    return null;
                if (item.Config == null)
                    return null;
                CurrentCncNailingConfiguration appliedConfig = null;
                FramingHost framingHost = new FramingHost(item.Host.Frame.HostElement);
                // Only the first entry of the paneling's layers is used as the layer whose parts
                // get nailing lines.
                CompoundStructureLayerInfo layerToCalculate = item.Layer.Layers[0].CompoundLayerStructureInfo;
                List<HostObjectLayerConfigVM> sheathingLayersInfo = NailingToBeamsCompleteProvider.GetSheathingLayersInfo(item.Host.Frame);
                if (sheathingLayersInfo.Any())
                {
                    CncNailingConfiguration fullCncNailingConfiguration = item.Config.GetAsCncNailingConfig();
                    List<PartNailingInfo> result = new List<PartNailingInfo>();
                    // If layer matching throws here, result keeps its last assigned value and
                    // execution still reaches the empty check below.
                    try
                    {
                        // Splits sheathing layers into those exterior to or inside the core
                        // boundary and all others. Each group numbers its layers from 1, so the
                        // first outer and the first inner layer both ask for configuration 1; if
                        // the calculated layer is the second inner layer, layerIterator is 1 and
                        // index 2 is requested.
                        List<HostObjectLayerConfigVM> sheathingLayersInfoOutsize = sheathingLayersInfo.FindAll(x => x.IsExteriorFromCore || x.IsInCoreBoundary);
                        List<HostObjectLayerConfigVM> sheathingLayersInfoInSide = sheathingLayersInfo.FindAll(x => !x.IsExteriorFromCore && !x.IsInCoreBoundary);

                        // The loop does not stop at a match; if several layers compare equal, the
                        // later match replaces both result and appliedConfig.
                        for (int layerIterator = 0; layerIterator < sheathingLayersInfoOutsize.Count; layerIterator++)
                        {
                            if (LayerComparer.IsEqual(framingHost.Document, sheathingLayersInfoOutsize[layerIterator], layerToCalculate))
                            {
                                appliedConfig = CncNailingCalculator.GetCncNailingConfig(fullCncNailingConfiguration, layerIterator + 1);
                                result = CalculateLayerPartsNailingInfo(item.Layer, appliedConfig, framingHost, layerToCalculate, sheathingLayersInfo);
                            }
                        }

                        for (int layerIterator = 0; layerIterator < sheathingLayersInfoInSide.Count; layerIterator++)
                        {
                            if (LayerComparer.IsEqual(framingHost.Document, sheathingLayersInfoInSide[layerIterator], layerToCalculate))
                            {
                                appliedConfig = CncNailingCalculator.GetCncNailingConfig(fullCncNailingConfiguration, layerIterator + 1);
                                result = CalculateLayerPartsNailingInfo(item.Layer, appliedConfig, framingHost, layerToCalculate, sheathingLayersInfo);
                            }
                        }
                    }
                    catch
                    {
                    }


                    if (CollectionUtils.IsNullOrEmptyIList(result))
                        return null;

                    // Nailing sources whose element belongs to the element filter are removed from
                    // every part, so those beams get no lines; an EmptyFilter is treated the same
                    // as no filter.
                    if (item.NailingElementsFiltering != null && !(item.NailingElementsFiltering is EmptyFilter<Element>))
                    {
                        foreach (var partNailingInfo in result)
                        {
                            partNailingInfo.PartNailingSources?.RemoveAll(x => item.NailingElementsFiltering.Belongs(x.Element));
                        }
                    }

                    // Whole parts that belong to the configuration's parts filter are dropped,
                    // including all their nailing sources.
                    if (item.Config?.NailingPartsFiltering != null && !(item.Config.NailingPartsFiltering is EmptyFilter<Element>))
                    {
                        result.RemoveAll(x => item.Config.NailingPartsFiltering.Belongs(x.PartInfo.Part));
                    }

                    // Checked again because the parts filter can empty a list that was non-empty
                    // above.
                    if (CollectionUtils.IsNullOrEmptyIList(result))
                        return null;

                    List<NailingCurve> resultNailingCurves = new List<NailingCurve>();
                    // Curves are appended part by part in the order returned by
                    // CalculateLayerPartsNailingInfo, and within a part in the order
                    // GetNailingCurvesSorted gives.
                    foreach (var partNailingInfo in result)
                    {
                        resultNailingCurves.AddRange(CncNailingCalculator.GetNailingCurvesSorted(
                            partNailingInfo, framingHost));
                    }

                    // AppliedConfig is the configuration of the last matching layer, which is the
                    // one the curves were computed with.
                    return new NailingLinesProviderResult()
                    { AppliedConfig = appliedConfig, NailCurves = resultNailingCurves };
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Builds nailing information for each part of the layer. Parts flagged for complete
        /// nailing are delegated to NailingAnalysisEngine, and every other part gets one candidate
        /// line per contour edge lying over the faces of the beams beneath it. The result is sorted
        /// by each part's bottom-left point, and an empty list is returned when nothing is found or
        /// an exception occurs.
        /// </summary>
        private List<PartNailingInfo> CalculateLayerPartsNailingInfo(ParsedLayerPaneling layer, CurrentCncNailingConfiguration currentLayerConfig,
            FramingHost frameHost, 
            CompoundStructureLayerInfo layerToCalculate, List<HostObjectLayerConfigVM> sheetingLayersVm)
        {
            try
            {
                List<PartNailingInfo> result = new List<PartNailingInfo>();

                TotalFrame totalFrame;
                List<Part> parts;
                List<FamilyInstance> frameBeams;
                double minOverlap;

                // InitData returns the direction from frame toward sheathing and fills the frame,
                // the layer's parts, the frame beams and the minimum overlap through its out
                // parameters.
                var directionFromFrameToSheathing = NailingAnalysis.InitData(frameHost, layerToCalculate,
                    sheetingLayersVm, out totalFrame, out parts, out frameBeams, out minOverlap);
                
                // Part elements excluded from the paneling's first layer are removed by id; a null
                // layer or no exclusions leaves the parts list as it is.
                List<ElementId> filteredOutLayerPartsIds =  layer?.Layers[0].ExcludedLayerElements?.FindAll(x => x is Part)
                    ?.Select(x => x.Id).ToList();
                if (!CollectionUtils.IsNullOrEmptyIList(filteredOutLayerPartsIds))
                    parts.RemoveAll(part => filteredOutLayerPartsIds.Any(id => part.Id == id));

                // Points from the sheathing back into the frame and serves as the extrusion
                // direction when searching for beams under a part.
                var vectorFromSheathingToFramePartFront = directionFromFrameToSheathing.Negate();

                // Beam filter delegate handed only to NailingAnalysisEngine for complete-nailing
                // parts.
                Func<List<FamilyInstance>, List<FamilyInstance>> partsFilterByBeamsUnderPart =
                    new NailingFilterForFraming(totalFrame, frameHost.Document).FilterBeamsUnderPart;

                var reversedAnalisysFlow = false;
                var groupedBySearchResult = PartsAnalysisInfoBuilder
                    .Create(frameHost)
                    .SetAnalysisNormal(directionFromFrameToSheathing)
                    .Build((parts), reversedAnalisysFlow);

                foreach (var partInfo in groupedBySearchResult)
                {
                    // Parts whose "CNC Complete Nailing" parameter is true are exported by
                    // NailingAnalysisEngine one part at a time and skip all the edge-based logic
                    // below.
                    if (ParameterUtilsAc.GetParameterValueAsBooleanNotNullable(partInfo.Part, "CNC Complete Nailing"))
                    {
                        var partsMetaData = new NailingAnalysisEngine(currentLayerConfig, frameHost, minOverlap,
                                directionFromFrameToSheathing, partsFilterByBeamsUnderPart)
                            .Export(new List<PartAnalysisInfo> { partInfo }, frameBeams);
                        if (!CollectionUtils.IsNullOrEmptyIList(partsMetaData))
                        {
                            result.AddRange(partsMetaData);
                        }

                        continue;
                    }

                    // Beams under the part are found by extruding toward the frame with the
                    // minimum overlap; a part with no beams beneath it produces nothing.
                    var beamsUnderPart = UnderPartBeamsLookup
                        .ForPartInfo(partInfo)
                        .SetExtrusionData(vectorFromSheathingToFramePartFront, minOverlap)
                        .FindUnderPartBeams(frameBeams).ToList();

                    if (CollectionUtils.IsNullOrEmptyIList(beamsUnderPart))
                        continue;

                    List<PartNailingSource> partNailingSources = new List<PartNailingSource>();
                    List<Solid> beamsUnderPartSolids = new List<Solid>();
                    foreach (var beamItem in beamsUnderPart)
                    {
                        // Beams without visible solids contribute neither geometry to the union
                        // nor a nailing source.
                        var beamSolids = beamItem.GetVisibleSolids(Transform.Identity);
                        if (CollectionUtils.IsNullOrEmptyIList(beamSolids)) continue;

                        beamsUnderPartSolids.AddRange(beamSolids);

                        try
                        {
                            // Each beam also becomes a nailing source inflated along the layer's
                            // internal normal by 1.0. CalculateInitialLine searches these sources
                            // for a beam directly opposite an edge, and a failure here drops only
                            // this beam's source, not its solids.
                            var invertedParams = PartNailingSource.Create(beamItem, partInfo.ProfileModel.Normal)?
                                .GenerateInflatedBeamSolid(layer.InternalFromCoreP.Normal, 1.0);
                            if (invertedParams != null)
                                partNailingSources.Add(invertedParams);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (CollectionUtils.IsNullOrEmptyIList(beamsUnderPartSolids)) continue;

                    // Solids are folded into one union from left to right, so a single beam yields
                    // its own solid unchanged.
                    var unionedBeamSolid = beamsUnderPartSolids[0];
                    for (int i = 1; i < beamsUnderPartSolids.Count; i++)
                    {
                        unionedBeamSolid =
                            BooleanOperationsUtils.ExecuteBooleanOperation(unionedBeamSolid, beamsUnderPartSolids[i],
                                BooleanOperationsType.Union);
                    }

                    var faces = unionedBeamSolid.GetSolidFaces();
                    if (CollectionUtils.IsNullOrEmptyIList(faces)) continue;

                    // Keeps only the non-cylindrical union faces whose normal equals the
                    // frame-to-sheathing direction, meaning the beam faces turned toward the
                    // sheathing, which are the only faces nailing lines may lie on.
                    faces.RemoveAll(x => x is CylindricalFace ||
                                         !VectorUtils.IsVectorsEqual(x.GetNormal(),
                                             directionFromFrameToSheathing));
                    if (CollectionUtils.IsNullOrEmptyIList(faces)) continue;

                    // Edges are projected onto the back plane, which is built from the smallest
                    // face of the part's front face, to test them against the beam faces. Accepted
                    // lines are then projected onto the part's own face plane.
                    var planeOnFrameFront = partInfo.GetFacePlane();
                    var frontFacePartPlane2 = partInfo.PartFrontFace.GetSmallestFace();
                    var planeOnFrameBack = PlaneUtils.NewPlane(frontFacePartPlane2.FaceNormal, frontFacePartPlane2.Origin);

                    // Lines must be longer than this distance to be kept, both on the direct path
                    // and on the clipped path below.
                    var distanceEdgeOffsetBottomTop = currentLayerConfig.GetOffset(NailingLineOffsetType.DistanceTransverseBacking);
                    List<PartNailingSource> result2 = new List<PartNailingSource>();
                    // Covers the edges of the part's outer contour and of its inner contours.
                    foreach (var partModel in partInfo.GetOutterAndInnerModels())
                    {
                        foreach (var partEdge in partModel.GetAllEdges())
                        {
                            var edgeOnBack = partEdge.EdgeCurve.CurveProjectionOnPlane(planeOnFrameBack);
                            if (edgeOnBack == null)
                                continue;

                            // First attempt: offset and shorten the whole projected edge.
                            var step2Def = CalculateInitialLine(currentLayerConfig, faces, partEdge, edgeOnBack, partInfo,
                                partModel, frameHost, partNailingSources, frameHost.Document.Application.ShortCurveTolerance);

                            // Accepted only if longer than the minimum and if some beam face
                            // contains both the projected edge and the resulting line, each
                            // sampled at 100 points. Lines accepted here keep a reference to their
                            // part edge.
                            if (step2Def != null)
                                if (step2Def.ApproximateLength > distanceEdgeOffsetBottomTop && faces.Any(frontF =>
                                    frontF.IsOnFaceByNumberOfPoints(edgeOnBack, 100) &&
                                    frontF.IsOnFaceByNumberOfPoints(step2Def, 100)))
                            {
                                var nailingLine = PartNailingSource.Create(
                                    new List<Curve> { step2Def.CurveProjectionOnPlane(planeOnFrameFront) }, partEdge);
                                if (nailingLine != null)
                                    result2.Add(nailingLine);
                                continue;
                            }

                            

                            // Fallback when the direct line fails: keep only the parts of the
                            // projected edge that run inside the beam union.
                            var options = new SolidCurveIntersectionOptions();
                            options.ResultType = SolidCurveIntersectionMode.CurveSegmentsInside;

                            var intersections = unionedBeamSolid.IntersectWithCurve(edgeOnBack, options).ToList();
                            List<Curve> intersectedCurves =
                                intersections.ConnectConnectedParallelCurves()?.ToList();
                            // Proceeds only if the inside segments merge into exactly one curve;
                            // otherwise the edge yields no line.
                            if (!CollectionUtils.IsNullOrEmptyIList(intersectedCurves) &&
                                intersectedCurves.Count == 1)
                            {
                                foreach (var clip in intersectedCurves)
                                {
                                    // The clip must exceed the minimum length and lie on a beam
                                    // face before any line is derived from it.
                                    if (clip.ApproximateLength > distanceEdgeOffsetBottomTop && faces.Any(frontF =>
                                        frontF.IsOnFaceByNumberOfPoints(clip, 100)))
                                    {
                                        // Retries from the full projected edge first and uses the
                                        // clip only if that gives nothing. Lines created in this
                                        // branch carry no part edge reference.
                                        var step2DefIntersected= CalculateInitialLine(currentLayerConfig, faces, partEdge, edgeOnBack, partInfo,
                                            partModel, frameHost, partNailingSources, frameHost.Document.Application.ShortCurveTolerance);

                                        if (step2DefIntersected != null)
                                        {
                                            var nailingLine =
                                                PartNailingSource.Create(
                                                    new List<Curve> {step2DefIntersected.CurveProjectionOnPlane(planeOnFrameFront)});
                                            if (nailingLine != null)
                                                result2.Add(nailingLine);
                                        }
                                        else
                                        {
                                            var step2DefIntersected1 = CalculateInitialLine(currentLayerConfig, faces, partEdge, clip, partInfo,
                                                partModel, frameHost, partNailingSources, frameHost.Document.Application.ShortCurveTolerance);

                                            if (step2DefIntersected1 != null)
                                            {
                                                var nailingLine =
                                                    PartNailingSource.Create(
                                                        new List<Curve> { step2DefIntersected1.CurveProjectionOnPlane(planeOnFrameFront) });
                                                if (nailingLine != null)
                                                    result2.Add(nailingLine);
                                            }
                                        }
                                    }
                                }

                                continue;
                            }
                        }
                    }

                    // Parts for which no line was found are left out of the result.
                    if (!CollectionUtils.IsNullOrEmptyIList(result2))
                    {
                        result2 = CalculateFinalNailingCurves(result2);
                        result.Add(new PartNailingInfo(partInfo, result2));
                    }
                }


                // Sorting gives the output its order by each part's bottom-left point.
                if (!CollectionUtils.IsNullOrEmptyIList(result))
                    return NailingAnalysisEngine.SortByPartBottomLeftPoint(frameHost, result);
            }
            catch
            {
            }

            return new List<PartNailingInfo>();
        }

        /// <summary>
        /// Shifts the back-plane edge toward the inside of the part and trims both ends. It returns
        /// the trimmed curve only if it lies on a beam face and its projection lies on the part's
        /// front face, and null otherwise or on any exception.
        /// </summary>
        private Curve CalculateInitialLine(CurrentCncNailingConfiguration currentLayerConfig,
            List<Face> frameNailingFaces,
            PartEdgeInfo partEdge, Curve edgeOnBack, PartAnalysisInfo partInfo,
            PartProfileModel profileModel,
            FramingHost frameHost,
            List<PartNailingSource> partNailingSources, double shortCurveTolerance)
        {
            try
            {
                double bottomAndTopOffset =
                    currentLayerConfig.GetOffset(NailingLineOffsetType.DistanceEdgeOfPart);
                double cornerStapleOffest =
                    currentLayerConfig.GetOffset(NailingLineOffsetType.CornerStapleByLongerSideOffset);
                double distanceTransverseBacking = currentLayerConfig.GetOffset(NailingLineOffsetType.DistanceTransverseBacking);

                // The inward direction is derived from the original edge curve, not from its
                // back-plane projection.
                var vectorFrompartEdgeToInsidePart = VectorFrompartEdgeToInsidePart(shortCurveTolerance,
                    profileModel, partEdge, partEdge.EdgeCurve, partInfo.PartFrontFace);
                // A beam counts as directly opposite when its curve is parallel to the edge in
                // either sense, within 0.0001, and the edge midpoint falls inside its left-right
                // boundaries; the first such beam is used.
                var directlyOppositeBeamSurce = partNailingSources.Find(x=> x.ElementLcCurve.Direction().AreEqualInAnyDirection(partEdge.EdgeCurve.Direction(), 0.0001)      && 
                                                                            x.IsInLeftRightBoundaries(partEdge.EdgeCurve.MiddlePoint()));
                double offsetFromEdge = GetOffsetFromEdge(frameHost, partEdge, currentLayerConfig,
                    directlyOppositeBeamSurce, vectorFrompartEdgeToInsidePart);

                // Moves the projected edge inward by the offset; for example, an offset of 0.05
                // with inward direction (1,0,0) shifts the whole curve 0.05 along X.
                var offsetedCurve =
                    edgeOnBack.CreateTransformed(Transform.CreateTranslation(vectorFrompartEdgeToInsidePart *
                        offsetFromEdge));


                // The curve must stay longer than both the short-curve tolerance and the
                // transverse backing distance once the edge-of-part offset is taken from each end.
                // For example, length 2.0 with offset 0.1 leaves 1.8, which passes against a
                // backing distance of 0.5.
                if (offsetedCurve.ApproximateLength - bottomAndTopOffset * 2.0 > shortCurveTolerance &&
                        offsetedCurve.ApproximateLength - bottomAndTopOffset * 2.0 > distanceTransverseBacking)
                {
                    // Curves parallel to the frame's bottom-to-top direction are trimmed by the
                    // corner staple offset at each end, and all other curves by the edge-of-part
                    // offset. Both cases pass the amounts to LenthenCurve as negative values.
                    if (((FrameVectorBase)frameHost.Fv).BottomToTop.AreEqualInAnyDirection(offsetedCurve.Direction(), 0.0001))
                        offsetedCurve = CurveUtils.LenthenCurve(offsetedCurve, -cornerStapleOffest, -cornerStapleOffest);
                    else offsetedCurve = CurveUtils.LenthenCurve(offsetedCurve, -bottomAndTopOffset, -bottomAndTopOffset);

                    // Both checks sample 100 points; the second projects the curve onto the part's
                    // face plane before testing it against the part's front face.
                    if (frameNailingFaces.Any(frontF =>
                        frontF.IsOnFaceByNumberOfPoints(offsetedCurve, 100)) 
                        && partInfo.PartFrontFace.IsOnFaceByNumberOfPoints(
                            offsetedCurve.CurveProjectionOnPlane(partInfo.GetFacePlane()), 100))
                        return offsetedCurve;
                }
            }
            catch
            {
            }

            return null;
        }


        private List<PartNailingSource> CalculateFinalNailingCurves(List<PartNailingSource> nailingCurves)
        {
            return nailingCurves;
        }

        /// <summary>
        /// Takes the engine's edge-to-inside vector and tests a point one short-curve tolerance
        /// away from the curve's normalized midpoint. If that point is not on the face within
        /// 0.0001, the vector is reversed so it always points into the part.
        /// </summary>
        public static XYZ VectorFrompartEdgeToInsidePart(double shortCurveTolerance, PartProfileModel profileModel, PartEdgeInfo partEdge, Curve edgeOnBack, Face backFace)
        {
            var result =
                    NailingAnalysisEngine.VectorFromPartEdgeToInsidePart(profileModel, partEdge, backFace);
            var point = edgeOnBack.Evaluate(0.5, true) + result * shortCurveTolerance;
            if (!PointUtils.IsPointOnFace(backFace, point, 0.0001))
                result = result.Negate();
            return result;
        }

        /// <summary>
        /// Chooses the distance a nailing line keeps from an edge. Part edges use the edge-of-part
        /// offset. Other edges with a beam directly opposite defer to the engine's beam-aware
        /// offset, and all remaining edges use the engine's choice between the side-and-middle and
        /// bottom-and-top distances.
        /// </summary>
        public double GetOffsetFromEdge(FramingHost framingHost,
            PartEdgeInfo partEdge,
            CurrentCncNailingConfiguration currentLayerConfig,
            PartNailingSource beamSurce,
            XYZ vectorFrompartEdgeToInsidePart)
        {
            if (partEdge.EdgeType == PartEdgeType.PartEdge)
                return currentLayerConfig.GetOffset(NailingLineOffsetType.DistanceEdgeOfPart);

            if (beamSurce != null)
                return NailingAnalysisEngine.GetAppropriateSideOffsetNr1(framingHost, partEdge.EdgeCurve,
                    beamSurce, currentLayerConfig, vectorFrompartEdgeToInsidePart);


            return NailingAnalysisEngine.GetAppropriateSideOffset(framingHost, partEdge.EdgeCurve,
                currentLayerConfig.GetOffset(NailingLineOffsetType.DistanceEdgeSideAndMiddle),
                currentLayerConfig.GetOffset(NailingLineOffsetType.DistanceEdgeBottomAndTop));
        }
    }
}
