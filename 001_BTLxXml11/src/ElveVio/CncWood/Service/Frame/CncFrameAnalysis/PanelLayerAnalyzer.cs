/*
 * Turns one frame layer's Revit parts into a paneling result: one sheet per part face, the drill
 * cuts that fall on the layer, and one or more paneling contours plus a single main contour for
 * the whole layer. Analyze drives the work: DefinePlanes fixes the layer's internal and external
 * planes first, and every later step reads them. When the parts come from more than one parent
 * part, Analyze deletes the host's cutting elements inside a sub-transaction so the layer's parts
 * can be read again. It then rebuilds the main contour from one common parent, trimmed by the
 * union of the layer's part solids.
 */
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.ElementUtils.PartUtilities;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.Geometry.Utils;
using ElveVio.GeometryAnalyzer.Analyzers;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.RoundHoleCuts;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.Utils;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using ElveVio.Utilities.Extensions;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    /// <summary>
    /// Analyzes one layer at a time; the caller must set both properties before calling Analyze.
    /// </summary>
    public class PanelLayerAnalyzer : IPanelLayerAnalyzer
    {
        /// <summary>
        /// Supplies the Revit document plus the sub-transaction and regenerate calls used when
        /// cutting elements are deleted.
        /// </summary>
        public DocumentContainer DocH { get; set; }
        /// <summary>
        /// Gives each sheet its corner points from the parsed frame and the sheet's bounding
        /// planes.
        /// </summary>
        public IPanelBoundaryPointsCalculatorByFrame BoundaryPointsCalculator { get; set; }
        public IParsedLayer Analyze(IParsedHost parsedFrame, FrameLayerM layer, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            ParsedLayerPaneling parsedLayer = new ParsedLayerPaneling()
            {
                Layers = new List<FrameLayerM>() { layer },
                LayerIndex = layer.LayerIndex,
                IsVirtual = layer.IsVirtual,
            };
            // A layer with no parts returns a result holding only the layer, its index and its
            // virtual flag, with no planes, sheets or contours.
            if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerParts))
            {
                // Must run before anything below, because the part face search, the projection
                // plane choice and the contour analyzers all read planes that DefinePlanes writes
                // onto both layer and parsedLayer.
                DefinePlanes(parsedFrame, layer, parsedLayer);
                // Builds a frame basis whose normal is the layer's external plane normal, so
                // bounding planes are taken relative to the layer's outward side instead of the
                // raw frame normal.
                FrameVectors frameVectors = new FrameVectors(FrameVectorBase.Create(parsedLayer.ExternalFromCoreP.Normal,
                                                                                    parsedFrame.Frame.FrameVectors.LeftToRight, parsedFrame.Frame.FrameVectors.BottomToTop));
                foreach(Part p in layer.LayerParts)
                {
                    // An exception for one part skips only that part; the other parts still become
                    // sheets.
                    try
                    {
                        Transform t;
                        // Picks the part face whose normal matches the external plane normal; t is
                        // the transform returned with the faces.
                        PlanarFace pf = PartUtilities.GetPartFrontFace(FaceUtils.GetFacesAll(p, out t, true, false), t, parsedLayer.ExternalFromCoreP.Normal);
                        if (pf != null)
                        {
                            BoundingPlanes bp = BoundingPlanesUtils.DefineBoundingPlanesForFace(pf, frameVectors);
                            if (bp != null && bp.NotEmpty)
                            {
                                // An exterior layer projects onto its internal-from-core plane and
                                // any other layer onto its external one; ExportFlipped swaps the
                                // two, e.g. an exterior flipped layer uses the external plane.
                                Plane planeForProjection = layer.CompoundLayerStructureInfo.IsExteriorFromCore ?
                                                    layer.InternalFromCoreP : layer.ExternalFromCoreP;
                                if(layer.ExportFlipped)
                                    planeForProjection = layer.CompoundLayerStructureInfo.IsExteriorFromCore ?
                                                    layer.ExternalFromCoreP : layer.InternalFromCoreP;
                                List<XYZ> cornerPoints = bp.GetCornerPointsOfPlanesIntersectingPlane(planeForProjection);
                                if (!CollectionUtils.IsNullOrEmptyIList(cornerPoints))
                                {
                                    // Corner points are taken in this fixed order: bottom-left,
                                    // top-left, top-right, bottom-right. A list shorter than four
                                    // throws, and the catch below then skips the part.
                                    bp.BLP = cornerPoints[0];
                                    bp.TLP = cornerPoints[1];
                                    bp.TRP = cornerPoints[2];
                                    bp.BRP = cornerPoints[3];
                                    ParsedSheat parsedSheat = new ParsedSheat(p) { BP = bp };
                                    parsedSheat.CornerPoints = BoundaryPointsCalculator.Calculate(parsedFrame, parsedSheat);
                                    // The profile is built from the face's edge curves in the
                                    // external plane, using the frame's position vectors for that
                                    // normal.
                                    parsedSheat.ProfileContour = ProfileByVectorsAnalyzer.GetProfileByVectors(pf.GetEdgesAsCurves().ToList(),
                                        parsedLayer.ExternalFromCoreP, parsedFrame.Frame.FrameVectors.GetPV(parsedLayer.ExternalFromCoreP.Normal));
                                    // A part only becomes a sheet when a profile contour was
                                    // found; sheets with no contour are dropped.
                                    if (parsedSheat.ProfileContour != null)
                                    {
                                        ProfileByVectorsAnalyzer.MakeCurvesContiguous(parsedSheat.ProfileContour);
                                        parsedLayer.Sheets.Add(parsedSheat);
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (!CollectionUtils.IsNullOrEmptyIList(layer.LayerParts))
                {
                    // Adds drill cuts from the parts' hosted elements and from the frame's own
                    // cuts, matched against the external plane set by DefinePlanes.
                    CollectCutsByHostElements(parsedFrame, parsedLayer);
                    List<ContourAnalyzerByVectors> pcas = ContourAnalyzerByVectors.CreateContourAnalyzerByConnectedFaces(DocH.Doc, 
                        parsedLayer.ExternalFromCoreP,parsedFrame.Frame.FrameVectors.LeftToRight, parsedFrame.Frame.FrameVectors.BottomToTop, layer.LayerParts );
                    if(!CollectionUtils.IsNullOrEmptyIList(pcas))
                    {
                        // Both profile steps run on every analyzer, curves first and then vectors,
                        // with the document's short curve tolerance passed to the second.
                        pcas.ForEach(x => x.CalculateProfileFromPartsByCurves());
                        pcas.ForEach(x => x.CalculateProfileByVectors(null, true, DocH.Doc.Application.ShortCurveTolerance));
                        // Sorts contours by the distance of each bottom-left corner from its
                        // projection on the frame's left bounding plane, so the nearest comes
                        // first; corners 0.5 and 2.0 away give the order 0.5, 2.0.
                        pcas = pcas.OrderBy(x => x.CornerPoints.BLP.DistanceTo(ProjectionUtils.PointProjectionOnPlane(parsedFrame.BP.Left, x.CornerPoints.BLP))).ToList();
                        parsedLayer.PanelingContours = pcas;
                        // A single contour serves directly as the layer's main contour. Several
                        // contours that share one parent part are merged into a main contour built
                        // from that parent. Several contours with different parents trigger the
                        // path that deletes cutting elements.
                        if (pcas.Count == 1)
                            parsedLayer.LayerMainContour = pcas[0];
                        else if (pcas.Count > 1 && pcas.All(x => x.ParentPart.UniqueId == pcas[0].ParentPart.UniqueId))
                        {
                            // The parent contour must be set first, because the merge step returns
                            // at once when PanelingParentPartContour is null.
                            Part parent = pcas[0].ParentPart;
                            SetPanelingParentPartContour(parsedFrame, layer, parent, parsedLayer);
                            GenerateLayerMainContourFromParentAndParts(parsedFrame, layer, parent, parsedLayer);
                        }
                        else if (pcas.Count > 1 && !pcas.All(x => x.ParentPart.UniqueId == pcas[0].ParentPart.UniqueId))
                        {
                            // Gathers solid and void cutting elements of the host; the second list
                            // skips elements already added from the first.
                            List<Element> hostedElements = new List<Element>();
                            hostedElements.AddRange(SolidUtilities.GetSolidCuttingElements(parsedFrame.Frame.HostElement).FindAll(x => !hostedElements.Any(e => e.UniqueId == x.UniqueId)));
                            hostedElements.AddRange(SolidUtilities.GetInstanceVoidCuttingElements(parsedFrame.Frame.HostElement).FindAll(x => !hostedElements.Any(e => e.UniqueId == x.UniqueId)));
                            if (!CollectionUtils.IsNullOrEmptyIList(hostedElements))
                            {
                                // Deletions happen inside a sub-transaction that the finally block
                                // always commits with the arguments shown, even when reading the
                                // parts fails.
                                DocH.StartSubTransaction();
                                try
                                {
                                    DocumentUtils.DeleteElements(hostedElements, DocH.Doc);
                                    DocH.RegenerateDocument();
                                    // After regeneration the layer parts are read again from the
                                    // host, and a main contour is built only when all of them
                                    // share the most-parent part of the first one.
                                    List<Part> layerParts = FramingHostUtils.GetLayerParts(parsedFrame.Frame.HostElement as HostObject, layer.CompoundLayerStructureInfo, false);
                                    if (!CollectionUtils.IsNullOrEmptyIList(layerParts))
                                    {
                                        Part parent = PartUtilities.GetPartsMostParentPart(layerParts[0]);
                                        if (layerParts.All(x => PartUtilities.GetPartsMostParentPart(x).UniqueId == parent.UniqueId))
                                        {
                                            SetPanelingParentPartContour(parsedFrame, layer, parent, parsedLayer);
                                            GenerateLayerMainContourFromParentAndParts(parsedFrame, layer, parent, parsedLayer);
                                        }
                                    }
                                }
                                finally
                                {
                                    DocH.CommitSubTransaction(true, false);
                                }
                                // Refreshes each sheet's E by looking up its ElementUID in the
                                // document again after the sub-transaction; a sheet with a blank
                                // UID keeps its element.
                                foreach (IParsedSheat sheat in parsedLayer.Sheets)
                                {
                                    try
                                    {
                                        if (!string.IsNullOrWhiteSpace(sheat.ElementUID))
                                            sheat.E = CollectorUtils.GetElement(DocH.Doc, sheat.ElementUID);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }
            }
            return parsedLayer;
        }
        /// <summary>
        /// Sets the layer's internal, external and curve parsing planes on both the layer model and
        /// the parsed layer, so later code can read them from either object.
        /// </summary>
        private void DefinePlanes(IParsedHost parsedFrame, FrameLayerM layer, ParsedLayerPaneling parsedLayer)
        {
            // The outward normal is the frame normal for an exterior layer and its negation
            // otherwise; ExportFlipped inverts this, e.g. an exterior flipped layer gets the
            // negated frame normal.
            XYZ frameExteriorNormal = layer.CompoundLayerStructureInfo.IsExteriorFromCore ?
                parsedFrame.FrameVectors.Normal : parsedFrame.FrameVectors.Normal.Negate();
            if(layer.ExportFlipped)
                frameExteriorNormal = layer.CompoundLayerStructureInfo.IsExteriorFromCore ?
                parsedFrame.FrameVectors.Normal.Negate() : parsedFrame.FrameVectors.Normal;
            // The two layer planes PI and PE are ordered along the outward normal; the first
            // becomes the internal plane facing inward and the second the external plane facing
            // outward.
            List<Plane> orderedPlanes = new List<Plane> { layer.PI, layer.PE }.OrderPlanes(frameExteriorNormal);
            parsedLayer.InternalFromCoreP = orderedPlanes[0].Origin.NewPlane(frameExteriorNormal.Negate());
            parsedLayer.ExternalFromCoreP = orderedPlanes[1].Origin.NewPlane(frameExteriorNormal);
            layer.InternalFromCoreP = parsedLayer.InternalFromCoreP;
            layer.ExternalFromCoreP = parsedLayer.ExternalFromCoreP;
            // The curve parsing plane sits at the external plane's origin but always keeps the
            // frame normal, whatever the flip or exterior setting.
            parsedLayer.CurvesParsingPlane = parsedLayer.ExternalFromCoreP.Origin.NewPlane(parsedFrame.FrameVectors.Normal);
            layer.CurvesParsingPlane = parsedLayer.CurvesParsingPlane;
        }
        /// <summary>
        /// Builds one contour for the whole layer from the parent part's contour. The parent's
        /// inner curves, loops and sides are trimmed by the union of the layer parts' solids, and
        /// each paneling contour's curves are added on top. Needs PanelingParentPartContour and
        /// PanelingContours to be set, or it does nothing.
        /// </summary>
        private void GenerateLayerMainContourFromParentAndParts(IParsedHost parsedFrame, FrameLayerM layer, Part parent, ParsedLayerPaneling parsedLayer)
        {
            try
            {
                if (parsedLayer.PanelingParentPartContour != null && !CollectionUtils.IsNullOrEmptyIList(parsedLayer.PanelingContours))
                {
                    ContourAnalyzerByVectors cav = new ContourAnalyzerByVectors();
                    cav.Doc = DocH.Doc;
                    cav.P = layer.ExternalFromCoreP;
                    // Left and bottom are the negated frame directions, and back and front come
                    // from the layer planes, so the new analyzer shares the layer's orientation.
                    cav.PV = new PositionVectors()
                    {
                        Left = parsedFrame.Frame.FrameVectors.LeftToRight.Negate(),
                        Right = parsedFrame.Frame.FrameVectors.LeftToRight,
                        Bottom = parsedFrame.Frame.FrameVectors.BottomToTop.Negate(),
                        Top = parsedFrame.Frame.FrameVectors.BottomToTop,
                        Back = layer.InternalFromCoreP.Normal,
                        Front = layer.ExternalFromCoreP.Normal
                    };
                    // Bounding planes and position vectors are copied from the parent contour so
                    // that side trimming works in the parent's frame.
                    cav.ProfileByV = new ProfileByVectors()
                    {
                        P = layer.ExternalFromCoreP,
                        BP = parsedLayer.PanelingParentPartContour.BP,
                        PV = parsedLayer.PanelingParentPartContour.PV
                    };
                    // Keeps the last nonzero division gap found on any part's PartMaker; it stays
                    // 0 when none is set.
                    double beamPartsGap = 0;
                    Solid compondLayerSolid = null;
                    foreach (Part part in layer.LayerParts)
                    {
                        try
                        {
                            List<Solid> solids = SolidUtilities.GetVisibleSolids(part, Transform.Identity);
                            if (!CollectionUtils.IsNullOrEmptyIList(solids))
                            {
                                foreach (Solid s in solids)
                                {
                                    try
                                    {
                                        // The first visible solid seeds the union; a union that
                                        // throws leaves that solid out and keeps the union built
                                        // so far.
                                        if (compondLayerSolid == null)
                                            compondLayerSolid = s;
                                        else
                                            compondLayerSolid = BooleanOperationsUtils.ExecuteBooleanOperation(compondLayerSolid, s, BooleanOperationsType.Union);
                                    }
                                    catch (Exception) { }
                                }
                            }
                            if (part.PartMaker != null)
                            {
                                double gap = ParameterUtilsAc.GetParameterValueAsDoubleNotNullable(part.PartMaker, BuiltInParameter.PARTMAKER_PARAM_DIVISION_GAP);
                                if (!DoubleUtilities.IsDoublesEqual(gap, 0))
                                    beamPartsGap = gap;
                            }
                        }
                        catch (Exception) { }
                    }
                    if (compondLayerSolid != null)
                    {
                        try
                        {
                            // Each contour group is trimmed in its own try, so a failure in one
                            // group leaves the other groups filled.
                            if (!CollectionUtils.IsNullOrEmptyIList(parsedLayer.PanelingParentPartContour.InnerContourCurves))
                                cav.InnerContourCurves = compondLayerSolid.TrimCurvesBySolid(parsedLayer.PanelingParentPartContour.InnerContourCurves);
                        }
                        catch { }
                        try
                        {
                            if (!CollectionUtils.IsNullOrEmptyIList(parsedLayer.PanelingParentPartContour.RoundLoops))
                            {
                                foreach (List<Curve> contourLoop in parsedLayer.PanelingParentPartContour.RoundLoops)
                                {
                                    try
                                    {
                                        // Round and inner loops go through TrimLoop, which either
                                        // keeps a loop whole, keeps an offset copy, or drops it.
                                        List<Curve> loop = TrimLoop(compondLayerSolid, contourLoop, beamPartsGap, layer.ExternalFromCoreP.Normal);
                                        if (!CollectionUtils.IsNullOrEmptyIList(loop))
                                            cav.RoundLoops.Add(loop);
                                    }
                                    catch { }
                                }
                            }                               
                        }
                        catch { }
                        try
                        {
                            foreach (List<Curve> loop in parsedLayer.PanelingParentPartContour.InnerLoops)
                            {
                                try
                                {
                                    List<Curve> resultLoop = TrimLoop(compondLayerSolid, loop, beamPartsGap, layer.ExternalFromCoreP.Normal);
                                    if (!CollectionUtils.IsNullOrEmptyIList(resultLoop))
                                        cav.InnerLoops.Add(resultLoop);
                                }
                                catch (Exception) { }
                            }
                        }
                        catch { }
                        try
                        {
                            if (!CollectionUtils.IsNullOrEmptyIList(parsedLayer.PanelingParentPartContour.BottomSide))
                                cav.BottomSide = compondLayerSolid.TrimCurvesBySolid(parsedLayer.PanelingParentPartContour.BottomSide);
                        }
                        catch { }
                        try
                        {
                            if (!CollectionUtils.IsNullOrEmptyIList(parsedLayer.PanelingParentPartContour.TopSide))
                                cav.TopSide = compondLayerSolid.TrimCurvesBySolid(parsedLayer.PanelingParentPartContour.TopSide);
                        }
                        catch { }
                        try
                        {
                            if (!CollectionUtils.IsNullOrEmptyIList(parsedLayer.PanelingParentPartContour.LeftSide))
                                cav.LeftSide = compondLayerSolid.TrimCurvesBySolid(parsedLayer.PanelingParentPartContour.LeftSide);
                        }
                        catch { }
                        try
                        {
                            if (!CollectionUtils.IsNullOrEmptyIList(parsedLayer.PanelingParentPartContour.RightSide))
                                cav.RightSide = compondLayerSolid.TrimCurvesBySolid(parsedLayer.PanelingParentPartContour.RightSide);
                        }
                        catch { }
                        try
                        {
                            // Adds each paneling contour curve as an additional curve unless it
                            // equals one already added, equals a profile curve, or lies on one in
                            // either direction, as reported by IsOnCurve.
                            foreach (ContourAnalyzerByVectors cabv in parsedLayer.PanelingContours)
                            {
                                if (!CollectionUtils.IsNullOrEmptyIList(cabv.AllProfileContourCurves))
                                {
                                    foreach (Curve c in cabv.AllProfileContourCurves)
                                    {
                                        if (!cav.AdditionalCurves.Any(x => x.AreEqual(c)) &&
                                            !cav.AllProfileCurves.Any(x => x.AreEqual(c)) &&
                                            !cav.AllProfileCurves.Any(x => x.IsOnCurve(c)) &&
                                            !cav.AllProfileCurves.Any(x => c.IsOnCurve(x)))
                                        {
                                            cav.AdditionalCurves.Add(c);
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                        // When no part yields a solid, the parent's contour is used unchanged as
                        // the main contour.
                        parsedLayer.LayerMainContour = cav;
                    }
                    else
                        parsedLayer.LayerMainContour = parsedLayer.PanelingParentPartContour;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Uses trimming by the solid as a test rather than a cut. If any piece of the loop
        /// survives, the whole original loop is returned. Otherwise, with a nonzero gap, a copy
        /// offset by half the gap is tried first against the normal and then along it. A gap of
        /// 0.02 gives offsets of 0.01. When every test fails, the last trim result is returned.
        /// </summary>
        private List<Curve> TrimLoop(Solid partsSolid, List<Curve> loop, double partsGap, XYZ normal)
        {
            List<Curve> resultLoop = new List<Curve>();
            try
            {
                resultLoop = partsSolid.TrimCurvesBySolid(loop);
                if (CollectionUtils.IsNullOrEmptyIList(resultLoop) && !DoubleUtilities.IsDoublesEqual(partsGap, 0))
                {
                    CurveLoop cl = new CurveLoop();
                    foreach (Curve c in loop)
                    {
                        // A curve that cannot be appended in its stored direction is appended
                        // reversed, so the loop can still be built for the offset.
                        try { cl.Append(c); }
                        catch { cl.Append(c.CreateReversed()); }
                    }
                    // Offsets against the normal first; a non-empty trim of this copy returns the
                    // offset copy whole rather than the trimmed pieces.
                    CurveLoop offCl = CurveLoop.CreateViaOffset(cl, partsGap / 2, normal.Negate());
                    if (offCl != null)
                    {
                        resultLoop = partsSolid.TrimCurvesBySolid(offCl.ConvertToList());
                        if (!CollectionUtils.IsNullOrEmptyIList(resultLoop))
                            resultLoop = offCl.ConvertToList();
                        else
                        {
                            offCl = CurveLoop.CreateViaOffset(cl, partsGap / 2, normal);
                            resultLoop = partsSolid.TrimCurvesBySolid(offCl.ConvertToList());
                            if (!CollectionUtils.IsNullOrEmptyIList(resultLoop))
                                resultLoop = offCl.ConvertToList();
                        }
                    }
                }
                else if(!CollectionUtils.IsNullOrEmptyIList(resultLoop))
                    resultLoop = loop;
            }
            catch (Exception) { }
            return resultLoop;            
        }
        /// <summary>
        /// Builds the parent part's contour analyzer from its front face and computes both
        /// profiles; a failure leaves PanelingParentPartContour as it was.
        /// </summary>
        private void SetPanelingParentPartContour(IParsedHost parsedFrame, FrameLayerM layer, Part parent, ParsedLayerPaneling parsedLayer)
        {
            try
            {
                Transform t;
                // Faces are read first with the last flag false, and read again with it true only
                // when that returns none.
                List<Face> partFaces = FaceUtils.GetFacesAll(parent, out t, true, false);
                if (CollectionUtils.IsNullOrEmptyIList(partFaces))
                    partFaces = FaceUtils.GetFacesAll(parent, out t, true, true);
                if(!CollectionUtils.IsNullOrEmptyIList(partFaces))
                {
                    PlanarFace partFrontFace = PartUtilities.GetPartFrontFace(partFaces, t, layer.ExternalFromCoreP.Normal);
                    FaceInfo faceInfo = new FaceInfo() { E = parent, T = t, F = partFrontFace };
                    parsedLayer.PanelingParentPartContour = ContourAnalyzerByVectors.
                        CreateContourAnalyzer(DocH.Doc, layer.ExternalFromCoreP, faceInfo,
                        parsedFrame.Frame.FrameVectors.LeftToRight, parsedFrame.Frame.FrameVectors.BottomToTop);
                    parsedLayer.PanelingParentPartContour.CalculateProfileFromPartsByCurves();
                    parsedLayer.PanelingParentPartContour.CalculateProfileByVectors();
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds drill cuts to the layer from two sources: drill elements hosted by any of its
        /// parts, and the frame's own cuts. Cuts are not checked for duplicates, and any exception
        /// stops collection but keeps cuts already added.
        /// </summary>
        private void CollectCutsByHostElements(IParsedHost parsedFrame, ParsedLayerPaneling parsedLayer)
        {
            try
            {
                // sa sloja
                foreach (FrameLayerM layer in parsedLayer.Layers)
                {
                    foreach (Part part in layer.LayerParts)
                    {
                        List<Element> hostElements = HostUtils.FindElementsHostetByElement(part,part.Document);
                        if (!CollectionUtils.IsNullOrEmptyIList(hostElements))
                        {
                            foreach (Element hostEl in hostElements)
                            {
                                if (DrillCutByDetailParser.IsDrillElement(hostEl))
                                {
                                    DrillCut cut = DrillCutByDetailParser.InitializeByDetail(hostEl as FamilyInstance);
                                    // Drill cuts of zero depth are left out.
                                    if (cut != null && !cut.Depth.IsDoubleEqual(0))
                                        parsedLayer.HostedCuts.Add(cut);
                                }
                            }
                        }
                    }
                }
                // sa celog zida
                if (!CollectionUtils.IsNullOrEmptyIList(parsedFrame.HostedCuts))
                {
                    foreach (ICut cut in parsedFrame.HostedCuts)
                    {
                        DrillCut dc = cut as DrillCut;
                        // A frame cut is kept only if it is a DrillCut whose insertion point lies
                        // on this layer's external plane; all other cut types are skipped.
                        if(dc != null && parsedLayer.ExternalFromCoreP.IsOnPlane(dc.InsertionPoint))
                            parsedLayer.HostedCuts.Add(cut);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
