/*
 * Builds CNC nailing lines for one wall sheathing layer. For each framing part behind the
 * sheathing, it projects the part's profile edges onto the part's back plane and keeps the
 * segments that lie inside the part's solid. It then shifts those segments inward by a configured
 * edge offset, trims their ends, and projects them onto the part's face plane. Provide checks its
 * arguments, calls CalculateLayerPartsNailingInfo, removes parts matched by the configured filter
 * and flattens the rest into curves. Parts that belong to a sheet of the layer also get lines
 * along the sheet's CenterL and CenterH when the torturada offsets are nonzero. Most stages catch
 * and drop exceptions, so a failure shows up as a null result or missing lines rather than an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils.PartUtilities;
using ElveVio.Geometry;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;
using CncNailing = ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.PartAnalyzers;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Utilities;
using ElveVio.Geometry.Extensions;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    /// <summary>
    /// Обшивка -- контура листов обшивки с обычным расчетом заториц
    /// + -- торцевания для деталей и листов, не достающих до верха/низа/стороны,
    /// дополнительно к расчетному креплению
    /// </summary>
    public class NailingBySheatsContourProvider : INailingLinesProvider, IValueProvider<NailingLinesProviderArgs, NailingLinesProviderResult>
    {
        private DocumentContainer _docH;

        public NailingBySheatsContourProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        /// <summary>
        /// Returns null in several cases: when Host, Layer, Config or CurrentLayerConfig is
        /// missing, when there are no sheathing layers, when no part gets nailing sources, when the
        /// filter removes every part, or when any exception escapes. Otherwise the result pairs the
        /// applied layer config with the nailing curves of all parts, concatenated.
        /// </summary>
        public NailingLinesProviderResult Provide(NailingLinesProviderArgs item)
        {
            try
            {
                // если есть конфигурация крепления оболочки стены, то производим
                if (item?.Host != null && item?.Layer != null && item?.Config != null && item?.CurrentLayerConfig != null)
                {
                    // крепления деталей слоя оболочки стены 
                    var nailingParts = new List<PartNailingInfo>();

                    var currentLayerConfig = item.CurrentLayerConfig;
                    // Хозяин стены
                    var frameHost = new FramingHost(item.Host.Frame.HostElement);
                    // непосредственно слой обшивки
                    var layerToCalculate = item.Layer.Layers[0].CompoundLayerStructureInfo;
					
                    // An empty sheathing list means the host frame has nothing to nail sheathing
                    // to, and the method falls through to the null return.
                    var sheetingLayersVm = NailingToBeamsCompleteProvider.GetSheathingLayersInfo(item.Host.Frame);
                    if (sheetingLayersVm.Any())
                    {
                        // If the calculation throws, nailingParts keeps the empty list created
                        // above, so the checks below send control to the null return.
                        try
                        {
                            nailingParts = CalculateLayerPartsNailingInfo(item.Layer, currentLayerConfig, frameHost, layerToCalculate, sheetingLayersVm);
                        }
                        catch
                        {
                            // ignored
                        }

                        // CalculateLayerPartsNailingInfo returns null when no part produced
                        // sources; this null-or-empty check covers that case as well.
                        if (!CollectionUtils.IsNullOrEmptyIList(nailingParts))
                        {
                            // The filter works as an exclusion list: every part it reports as
                            // belonging is removed. An EmptyFilter is skipped explicitly, so the
                            // parts list is left untouched in that case.
                            if (item.Config?.NailingPartsFiltering != null && !(item.Config.NailingPartsFiltering is Common.Filtering.Implementations.Filters.EmptyFilter<Element>))
                            {
                                nailingParts.RemoveAll(x => item.Config.NailingPartsFiltering.Belongs(x.PartInfo.Part));
                            }

                            // Checked again because the filter may have removed every part. An
                            // empty result then gives null instead of a result with no curves.
                            if (!CollectionUtils.IsNullOrEmptyIList(nailingParts))
                            {
                                var allCurves = new List<NailingCurve>();

                                foreach (var nailingPart in nailingParts)
                                {
                                    // Curves are appended part by part, so parts keep the order
                                    // returned by SortByPartBottomLeftPoint. The order within each
                                    // part comes from GetNailingCurvesSorted.
                                    allCurves.AddRange(CncNailingCalculator.GetNailingCurvesSorted(nailingPart, frameHost));
                                }

                                // перечень элементов с креплениями, отсортирован
                                return new NailingLinesProviderResult
                                {
                                    AppliedConfig = currentLayerConfig,
                                    NailCurves = allCurves
                                };
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            return null;
        }

        /// <summary>
        /// Works out the nailing sources of each framing part behind the layer and returns them
        /// sorted by each part's bottom-left point. It returns null when no part yields a source or
        /// when setup throws. An exception on a single edge or sheet line only skips that line.
        /// </summary>
        private List<PartNailingInfo> CalculateLayerPartsNailingInfo(
            ParsedLayerPaneling layer, 
            CurrentCncNailingConfiguration currentLayerConfig,
            FramingHost frameHost,
            CompoundStructureExtensions.Classes.CompoundStructureLayerInfo layerToCalculate,
            List<HostObjectLayerConfigVM> sheetingLayersVm)
        {
            try
            {
                List<PartNailingInfo> resListParts = new List<PartNailingInfo>();

                var sheathingLayers = sheetingLayersVm;
                // InitData supplies the frame-to-sheathing direction as its return value. Through
                // out parameters it also gives the frame analysis data and the list of framing
                // parts that is filtered and analysed below.
                XYZ directionFromFrameToSheathing = NailingAnalysis.InitData(
                    frameHost, 
                    layerToCalculate, 
                    sheathingLayers, 
                    out var frameAnalysisInfo, 
                    out var framingParts, 
                    out var famInstsCanBePart, 
                    out var sheatingThickness);

                // SLOS-1503
                // исключаем детали, которые к раме прикрепляются гвоздями в заводе - они к обшивке не применяются
                List<ElementId> filteredOutLayerPartsIds = layer?.Layers[0].ExcludedLayerElements
                    ?.FindAll(x => x is Part)
                    .Select(x => x.Id).ToList();
                // Parts listed among the layer's excluded elements are dropped from framingParts
                // by element id. If there is no layer or the list is empty, every framing part
                // stays.
                if (!CollectionUtils.IsNullOrEmptyIList(filteredOutLayerPartsIds))
                {
                    framingParts.RemoveAll(part => filteredOutLayerPartsIds.Any(id => part.Id == id));
                }

                // After this line the variable holds the reverse of what InitData returned. The
                // analysis normal and the face-normal test use this reversed vector, while the
                // back-face lookup negates it again to get the original direction.
                directionFromFrameToSheathing = ((directionFromFrameToSheathing.Negate()));

                NailingFilterForFraming filterForFraming = new NailingFilterForFraming(frameAnalysisInfo, frameHost.Document);

                // Each remaining framing part is analysed against the reversed direction. The
                // PartAnalysisInfo objects built here provide the face plane, the profile models
                // and the front face used below.
                List<PartAnalysisInfo> partsInfo = PartsAnalysisInfoBuilder
                    .Create(frameHost)
                    .SetAnalysisNormal(directionFromFrameToSheathing)
                    .Build(framingParts)
                    ;

                foreach (PartAnalysisInfo partInfo in partsInfo)
                {
                    // Parts without visible solids are skipped. A part with several solids is
                    // merged by boolean union, so the intersection tests below see the whole part
                    // as one solid.
                    List<Solid> frameNailingSolids = partInfo.Part.GetVisibleSolids();
                    if (CollectionUtils.IsNullOrEmptyIList(frameNailingSolids))
                    {
                        continue;
                    }

                    Solid sld = frameNailingSolids[0];
                    for (int i = 1; i < frameNailingSolids.Count; i++)
                    {
                        sld = BooleanOperationsUtils.ExecuteBooleanOperation(sld, frameNailingSolids[i], BooleanOperationsType.Union);
                    }

                    var frameNailingFaces = sld.GetSolidFaces();
                    if (CollectionUtils.IsNullOrEmptyIList(frameNailingFaces))
                    {
                        continue;
                    }

                    // Only non-cylindrical faces whose normal matches the reversed direction are
                    // kept. A part with no such face produces no lines at all.
                    frameNailingFaces.RemoveAll(x => x is CylindricalFace || !x.GetNormal().IsVectorsEqual(directionFromFrameToSheathing));
                    if (CollectionUtils.IsNullOrEmptyIList(frameNailingFaces))
                    {
                        continue;
                    }

                    // Every accepted line is finally projected onto this plane, so all of a part's
                    // nailing curves lie in one plane.
                    Plane facePlane = partInfo.GetFacePlane();

                    // The back plane is built from the front face found along the original
                    // InitData direction. Edges and sheet center lines are flattened onto it
                    // before they are clipped against the solid.
                    PlanarFace backFace = PartUtilities.GetPartFrontFace(directionFromFrameToSheathing.Negate(), partInfo.Part);

                    Plane backPlane = PlaneUtils.NewPlane(backFace.FaceNormal, backFace.Origin);

                    // This offset also serves as a minimum segment length: a clipped segment no
                    // longer than it is ignored. For example, with an offset of 0.2 a segment of
                    // 0.15 is dropped and one of 0.25 goes on to CalculateInitialLine.
                    double baseOffset = currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.FromBottomForRidgesFrame);

                    var allSources = new List<PartNailingSource>();

                    
                    // Edges of both the outer and the inner profile models are processed. Each
                    // edge can produce zero, one or several sources, one per clipped segment that
                    // is long enough.
                    foreach (var model in partInfo.GetOutterAndInnerModels())
                    {
                        var edges = model.GetAllEdges();
                        foreach (var partEdge in edges)
                        {
                            try
                            {
                                Curve partEdgeLocation = partEdge.EdgeCurve;

                                // A projection that gives null is skipped. Otherwise the projected
                                // edge is clipped to the segments that lie inside the merged
                                // solid.
                                Curve edgeOnBack = partEdgeLocation.ProjectionOnPlane(backPlane);
                                if (!(edgeOnBack is null))
                                {
                                    var ops = new SolidCurveIntersectionOptions { ResultType = SolidCurveIntersectionMode.CurveSegmentsInside };
                                    var result = sld.IntersectWithCurve(edgeOnBack, ops);
                                    var resultCurves = result.ToList();
                                
                                    // SLOS-1380 может разбить результат для Part с криволинейными гранями.
                                    // Нужно склеить curves, которые соединены линейно
                                    resultCurves = resultCurves.ConnectConnectedParallelCurves()?.ToList();
                                    
                                    // ConnectConnectedParallelCurves can return null, and the
                                    // null-or-empty check then skips the edge.
                                    if (!CollectionUtils.IsNullOrEmptyIList(resultCurves))
                                    {
                                        foreach (var curve in resultCurves)
                                        {
                                            //  SLOS-1347
                                            if (curve.ApproximateLength > baseOffset)
                                            {
                                                // The first attempt offsets the whole projected edge
                                                // rather than the clipped segment. Only when that
                                                // gives null is the clipped segment tried instead.
                                                var initialLine = CalculateInitialLine(
                                                    currentLayerConfig, 
                                                    frameNailingFaces, 
                                                    partEdge, 
                                                    edgeOnBack,
                                                    partInfo, 
                                                    model,
                                                    frameHost,
                                                    frameHost.Document.Application.ShortCurveTolerance);
                                                PartNailingSource nailingSource = null;
                                                if (initialLine is null)
                                                {
                                                    initialLine = CalculateInitialLine(
                                                        currentLayerConfig, 
                                                        frameNailingFaces, 
                                                        partEdge, 
                                                        curve,
                                                        partInfo, 
                                                        model,
                                                        frameHost,
                                                        frameHost.Document.Application.ShortCurveTolerance);
                                                    if (!(initialLine is null))
                                                    {
                                                        //  возможно, выпираем в сторону от partInfo.PartFaces[0] - надо вернуть
                                                        nailingSource = PartNailingSource.Create(new List<Curve> { initialLine.ProjectionOnPlane(facePlane) }, null);
                                                    }
                                                }
                                                else
                                                {
                                                    nailingSource = PartNailingSource.Create(new List<Curve> { initialLine.ProjectionOnPlane(facePlane) }, null);
                                                }

                                                if (!(nailingSource is null))
                                                {
                                                    // Only lines made from profile edges get the edge
                                                    // marked as Front and attached as EdgeInfo. The
                                                    // sheet center lines added below carry no edge info.
                                                    partEdge.EdgePositionByProfile = PartEdgePosition.Front;
                                                    nailingSource.EdgeInfo = partEdge;
                                                    allSources.Add(nailingSource);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // SLOS-1503
                    // после всех остальных операций нужно добавить заторцевки листов или контура - тоже контур
                    // но с ними можно работать как с остальными - добавлять в allSources torturada
                    try
                    {
                        // A sheet is matched to the part when the sheet's element E has the same
                        // UniqueId as the part. Parts without a matching sheet get no center
                        // lines.
                        IParsedSheat sheetForPart = layer.Sheets.Find(ps => ps.E.UniqueId == partInfo.Part.UniqueId);
                        if (sheetForPart != null)
                        {
                            ///////////////////////////////////////////////
                            // по CenterL листа
                            double torturadaVOffset = currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.TorturadaVertical);
                            // A zero vertical torturada offset turns this step off. A CenterL
                            // shorter than the offset is skipped as well: with an offset of 0.5, a
                            // CenterL of 0.4 adds nothing, while one of 0.5 is processed because
                            // equality passes.
                            if (!(torturadaVOffset.IsDoublesEqual(0)) && (sheetForPart.BP.CenterL.ApproximateLength).IsMoreOrEqual(torturadaVOffset))
                            {
                                // The center line is wrapped as a Center-position edge.
                                // GetOffsetFromEdge then picks a side offset for it unless its
                                // edge type is Corner.
                                PartEdgeInfo partEdgeInfo = new PartEdgeInfo(sheetForPart.BP.CenterL, EdgePosition.Center);
                                var edgeOnBack = sheetForPart.BP.CenterL.ProjectionOnPlane(backPlane);
                                var ops = new SolidCurveIntersectionOptions { ResultType = SolidCurveIntersectionMode.CurveSegmentsInside };
                                var result = sld.IntersectWithCurve(edgeOnBack, ops);
                                var resultCurves = result.ToList();

                                // SLOS-1380 может разбить результат для Part с криволинейными гранями.
                                // Нужно склеить curves, которые соединены линейно
                                resultCurves = resultCurves.ConnectConnectedParallelCurves()?.ToList();

                                if (!CollectionUtils.IsNullOrEmptyIList(resultCurves))
                                {
                                    foreach (var curve in resultCurves)
                                    {
                                        //  SLOS-1347
                                        if (curve.ApproximateLength > baseOffset)
                                        {
                                            // Unlike the profile edges, center lines get a single
                                            // attempt: the clipped segment is offset using the
                                            // part's ProfileModel, and there is no retry.
                                            var initialLine = CalculateInitialLine(
                                                currentLayerConfig,
                                                frameNailingFaces,
                                                partEdgeInfo,
                                                curve,
                                                partInfo,
                                                partInfo.ProfileModel,
                                                frameHost,
                                                frameHost.Document.Application.ShortCurveTolerance);

                                            if (!(initialLine is null))
                                            {
                                                //  возможно, выпираем в сторону от partInfo.PartFaces[0] - надо вернуть
                                                allSources.Add(PartNailingSource.Create(new List<Curve> { initialLine.ProjectionOnPlane(facePlane) }, null));
                                            }
                                        }
                                    }
                                }
                            }
                            ///////////////////////////////////////////////


                            ///////////////////////////////////////////////
                            // по CenterH листа
                            double torturadaHOffset = currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.TorturadaHorizontal);
                            // The same steps as for CenterL, driven by the horizontal torturada
                            // offset and the sheet's CenterH.
                            if (!(torturadaHOffset.IsDoublesEqual(0)) && (sheetForPart.BP.CenterH.ApproximateLength).IsMoreOrEqual(torturadaHOffset))
                            {
                                PartEdgeInfo partEdgeInfo = new PartEdgeInfo(sheetForPart.BP.CenterH, EdgePosition.Center);
                                var edgeOnBack = sheetForPart.BP.CenterH.ProjectionOnPlane(backPlane);
                                var ops = new SolidCurveIntersectionOptions { ResultType = SolidCurveIntersectionMode.CurveSegmentsInside };
                                var result = sld.IntersectWithCurve(edgeOnBack, ops);
                                var resultCurves = result.ToList();

                                // SLOS-1380 может разбить результат для Part с криволинейными гранями.
                                // Нужно склеить curves, которые соединены линейно
                                resultCurves = resultCurves.ConnectConnectedParallelCurves()?.ToList();

                                if (!CollectionUtils.IsNullOrEmptyIList(resultCurves))
                                {
                                    foreach (var curve in resultCurves)
                                    {
                                        //  SLOS-1347
                                        if (curve.ApproximateLength > baseOffset)
                                        {
                                            var initialLine = CalculateInitialLine(
                                                currentLayerConfig,
                                                frameNailingFaces,
                                                partEdgeInfo,
                                                curve,
                                                partInfo,
                                                partInfo.ProfileModel,
                                                frameHost,
                                                frameHost.Document.Application.ShortCurveTolerance);

                                            if (!(initialLine is null))
                                            {
                                                //  возможно, выпираем в сторону от partInfo.PartFaces[0] - надо вернуть
                                                allSources.Add(PartNailingSource.Create(new List<Curve> { initialLine.ProjectionOnPlane(facePlane) }, null));
                                            }
                                        }
                                    }
                                }
                            }
                            ///////////////////////////////////////////////
                        }
                    } 
                    catch
                    {
                        // ignored
                    }

                    // Parts that produced no sources are left out of the result rather than added
                    // with an empty list.
                    if (!CollectionUtils.IsNullOrEmptyIList(allSources))
                    {
                        // CalculateFinalNailingCurves currently returns its input unchanged.
                        allSources = CalculateFinalNailingCurves(allSources);

                        // закинули в список по искомой детали
                        resListParts.Add(new PartNailingInfo(partInfo, allSources));
                    }
                }

                if (!CollectionUtils.IsNullOrEmptyIList(resListParts))
                {
                    // If no part qualified, this is skipped and the method returns null.
                    return NailingAnalysisEngine.SortByPartBottomLeftPoint(frameHost, resListParts);
                }
            }
            catch
            {
                // ignore
            }

            return null;
        }

        /// <summary>
        /// Shifts a curve inward from the part edge and trims its ends. It returns null when the
        /// shifted curve is too short or when anything throws. The shifted curve is kept only if
        /// its length minus twice FromStandWidth exceeds both shortCurveTolerance and
        /// FromBottomForRidgesFrame. For example, length 2.0, FromStandWidth 0.1 and ridges offset
        /// 0.3 gives 2.0 - 0.2 = 1.8 &gt; 0.3, so the curve is kept.
        /// </summary>
        private Curve CalculateInitialLine(
            CurrentCncNailingConfiguration currentLayerConfig,
            List<Face> frameNailingFaces, 
            PartEdgeInfo partEdge,
            Curve edgeOnBack,
            PartAnalysisInfo partInfo,
            PartProfileModel profileModel,
            FramingHost frameHost,
            double shortCurveTolerance)
        {
            try
            {
                double initialOffset = currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.FromStandWidth);
                double availableOffsetForRidges = currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.FromBottomForRidgesFrame);
                double availableOffsetBetwaenLayers = currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.FromMargin);

                // The inward direction is found from the edge's own curve and the part's front
                // face, not from the curve passed in.
                XYZ vectorFromPartToFaceByPartProfile = VectorFrompartEdgeToInsidePart(shortCurveTolerance, profileModel, partEdge, partEdge.EdgeCurve, partInfo.PartFrontFace);

                // Corner edges use the corner offset; other edges get a side offset chosen by the
                // engine.
                double offsetFromEdge =  GetOffsetFromEdge(frameHost, partEdge, currentLayerConfig);

                // The passed curve is translated by the inward vector scaled by offsetFromEdge;
                // its length does not change.
                Curve initialCurve = edgeOnBack.CreateTransformed(Transform.CreateTranslation(vectorFromPartToFaceByPartProfile * offsetFromEdge));
                if (initialCurve.ApproximateLength - initialOffset*2 > shortCurveTolerance && 
                    initialCurve.ApproximateLength - initialOffset*2 > availableOffsetForRidges)
                { 
                    // Curves that run along the frame's BottomToTop axis, in either sense, within
                    // 0.0001, are passed the FromMargin offset negated at both ends. All other
                    // curves get FromStandWidth negated at both ends instead.
                    if (true == frameHost.Fv.BottomToTop.AreEqualInAnyDirection(initialCurve.Direction(), 0.0001))
                    {
                        initialCurve = initialCurve.LenthenCurve(-availableOffsetBetwaenLayers, -availableOffsetBetwaenLayers);
                    }
                    else
                    {
                        initialCurve = initialCurve.LenthenCurve(-initialOffset, -initialOffset);
                    }

                    return initialCurve;
                }
            }
            catch
            {
                // ignore
            }

            return null;
        }


        private List<PartNailingSource> CalculateFinalNailingCurves(List<PartNailingSource> nailingCurves)
        {
            return nailingCurves;
        }

        /// <summary>
        /// Asks NailingAnalysisEngine for a vector that points from the edge into the part, then
        /// checks it. The check moves the edge's midpoint, at normalized parameter 0.5, by
        /// shortCurveTolerance along the vector. If that point is not on the given face within
        /// 0.0001, the vector is reversed, so the result points toward the face.
        /// </summary>
        public static XYZ VectorFrompartEdgeToInsidePart(
            double shortCurveTolerance, 
            PartProfileModel profileModel, 
            PartEdgeInfo partEdge, 
            Curve edgeOnBack, 
            Face backFace)
        {
            XYZ toPartVector = NailingAnalysisEngine.VectorFromPartEdgeToInsidePart(profileModel, partEdge, backFace);

            XYZ pointOnEdgeOnPartSide = (edgeOnBack.Evaluate(0.5, true) + toPartVector * shortCurveTolerance);

            if (!PointUtils.IsPointOnFace(backFace, pointOnEdgeOnPartSide, 0.0001))
            {
                toPartVector = toPartVector.Negate();
            }

            return toPartVector;
        }

        /// <summary>
        /// Corner edges return the FromCorner offset directly. Any other edge gets whichever of the
        /// FromLeftEdge and FromTopEdge offsets NailingAnalysisEngine chooses for that edge's curve
        /// in the host frame.
        /// </summary>
        public double GetOffsetFromEdge(FramingHost framingHost, PartEdgeInfo partEdge, CurrentCncNailingConfiguration currentLayerConfig)
        {
            if (partEdge.EdgeType == ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.PartEdgeType.Corner)
            {
                return currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.FromCorner);
            }
            return NailingAnalysisEngine.GetAppropriateSideOffset(framingHost, partEdge.EdgeCurve, currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.FromLeftEdge), currentLayerConfig.GetOffset(CncNailing.NailingLineOffsetType.FromTopEdge));
        }
    }
}
