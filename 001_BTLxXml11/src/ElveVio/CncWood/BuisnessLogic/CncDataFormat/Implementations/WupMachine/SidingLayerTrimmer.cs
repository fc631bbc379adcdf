/*
 * Turns the siding layers of a framed host into machine trimming operations. TrimSidings runs
 * first for one frame: TrimSidingOpenings cuts around the opening outlines, then each layer
 * frame's outer profile curves (bottom, top, left, right) are clipped to the bounding planes of
 * the parsed components. TrimByCurves converts every curve chain into point and arc operations,
 * and the injected BlockedAreaCreator adds blocked-area loops with their operations. Top and
 * bottom cuts are either written straight into the layer's operation list or kept on
 * SidingsTrimOperations when the assembly station config asks for one file with merged trimming
 * lines. ConnectSidingTrimingTopBottomOperations runs afterwards over all analysed frames: it
 * shifts each later frame's kept cuts along lx, chains them onto the first frame's cuts and writes
 * the result into the first frame's siding layers. If it can't join them, it writes each layer's
 * kept cuts into that layer instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit.Extentions.Classes.GeometryAnalyzer.Assistant.Curve;
using ElveVio.Revit.FramingExtensions4D.Classes.Analysis.AttachingLayer;
using ElveVio.Revit.FramingExtensions4D.Classes.Analysis.OpeningsInLayerProfile;
using ElveVio.Revit.FramingExtensions4D.Classes.Analysis.Profile.FrameProfileWithOffset;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Revit.UnitUtilities;
using ElveVio.Utilities;
using ElveVio.Utilities.Extensions;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.CncWood.Service.Frame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.Geometry.DataClasses;
using ElveVio.GeometryAnalyzer.Analyzers;
using ElveVio.GeometryAnalyzer.Utils;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.ElementUtils;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    /// <summary>
    /// Holds no per-call state besides the two injected collaborators, so one instance can process
    /// several layers and frames in turn. Results are written into the HostLayer objects passed in,
    /// not returned.
    /// </summary>
    public class SidingLayerTrimmer
    {
        /// <summary>
        /// Document holder whose Doc is used for unit conversions, the short-curve tolerance and
        /// for building every ComponentOperation.
        /// </summary>
        private DocumentContainer _docH;
        /// <summary>
        /// Builds blocked-area loops and their operations. In every call in this class the returned
        /// pair is kept only when its operation list has more than one entry.
        /// </summary>
        private BlockedAreaCreator _blockedAreaCreator;

        #region ---Constructor---
        /// <summary>
        /// Stores both collaborators as given; neither is checked for null here, so a null value
        /// only fails later when it is used.
        /// </summary>
        public SidingLayerTrimmer(DocumentContainer docH, BlockedAreaCreator blockedAreaCreator)
        {
            this._docH = docH;
            this._blockedAreaCreator = blockedAreaCreator;
        }
        #endregion

        #region ---Public---
        /// <summary>
        /// Adds opening cuts, outer saw cuts and blocked areas for one siding layer to wL.
        /// LayerFramesInfo[0] decides for all frames whether the layer is exterior or interior and
        /// which config applies, so wL must have at least one layer frame. In the output, opening
        /// operations come first, then top, bottom, left and right groups, then the blocked-area
        /// operations. Top and bottom may instead be kept on wL.SidingsTrimOperations for a later
        /// join.
        /// </summary>
        public void TrimSidings(IParsedHost parsedHostFrame, HostLayer wL, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            // One FramingHost is built per call and shared by the opening calculator and by each
            // per-frame profile calculator below.
            var frameHost = new FramingHost(parsedHostFrame.Frame.HostElement);
            // Trim openings
            TrimSidingOpenings(parsedHostFrame, frameHost, wL, frameAnalyzerConfig);

            // An exception here ends the method with no result; operations that TrimSidingOpenings
            // or earlier steps already added to wL stay in place.
            try
            {
                // Trim angled cuts
                var trimmingPlane = wL.LayerFramesInfo[0].LayerInfo.IsExteriorFromCore ? wL.PE : wL.PI;
                // Every start reference built in this class gets this same value 2, both here and
                // in the joining code further down.
                var operationStart = 2;
                // Any of these lookups may give null, which skips that side entirely; left and
                // right share one config item.
                var topConfigItem = frameAnalyzerConfig.AdvancedConfig.SidingTrimmingSettings.GetConfig(SidingTrimmingType.SidingMainLayerTopCut);
                var bottomConfigItem = frameAnalyzerConfig.AdvancedConfig.SidingTrimmingSettings.GetConfig(SidingTrimmingType.SidingMainLayerBottomCut);
                var leftRightConfigItem = frameAnalyzerConfig.AdvancedConfig.SidingTrimmingSettings.GetConfig(SidingTrimmingType.SidingMainLayerLeftRightCut);
                // One list per side, so each side can be sorted by lx and emitted as its own group
                // with its own start reference.
                var topTrimCompOperations = new List<ComponentOperation>();
                List<ComponentOperation> bottomTrimCompOperations = new List<ComponentOperation>();
                var leftTrimCompOperations = new List<ComponentOperation>();
                var rightTrimCompOperations = new List<ComponentOperation>();
                List<ComponentOperation> blockedAreaOperations = new List<ComponentOperation>();

                // Passed to every blocked-area call so the creator knows the layer type and the
                // face plane the layer is cut on.
                var combinedSidingLayersTrimmingInfo = new SheetLayersCombinedTrimmingInfo();
                combinedSidingLayersTrimmingInfo.LayerType = wL.LayerFramesInfo[0].LayerInfo.IsExteriorFromCore ? LayerType.ExteriorSidingLayer : LayerType.InteriorSidingLayer;
                combinedSidingLayersTrimmingInfo.LayerPlane = trimmingPlane;

                // Only components with a parsed element contribute bounding planes. When
                // boundingPlanes is null, profile curves are used as computed, without clipping.
                var parsedLayers = wL.Components.FindAll(x => x.ParsedElement != null);
                var boundingPlanes = parsedLayers?.Select(x => x.ParsedElement.BP).ToList().CreateBoundingPlanes(parsedHostFrame.FrameVectors);

                // Add split siding curves into one list and adding blocked area
                foreach (TotalFrame tF in wL.LayerFramesInfo)
                {
                    // Computes this frame's outline split into bottom, top, left-side and
                    // right-side curves, with offsets applied.
                    var sidingProfileWithOffset  = new SingleFrameProfileWithOffsetsCalculator(tF, frameHost);
                    var profileCurveModel = sidingProfileWithOffset.GetProfileWithOffsets();

                    // Bottom saw cut
                    if (!CollectionUtils.IsNullOrEmptyIList(profileCurveModel.BottomCurves) && bottomConfigItem != null)
                    {
                        // Perform controls only the saw cut. The blocked area below depends on
                        // BlockedAreaOffset alone, so it can be created even when the cut is
                        // switched off.
                        if (bottomConfigItem.Perform)
                        {
                            // Clipping can shorten curves or remove all of them; an empty result
                            // produces no bottom cut for this frame.
                            var trimCurves = boundingPlanes != null ? boundingPlanes.TrimCurves(profileCurveModel.BottomCurves) : profileCurveModel.BottomCurves; 
                            if (!CollectionUtils.IsNullOrEmptyIList(trimCurves))
                            {
                                // join is true, so TrimByCurves first merges connected parallel
                                // curves before emitting points.
                                var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane, wL, trimCurves, bottomConfigItem.ControlCode, bottomConfigItem.CommandCode, bottomConfigItem.TiltAngle, true);
                                // Operations from all frames collect in one list and are sorted by
                                // lx after the loop, so frame order does not affect output order.
                                if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                {
                                    bottomTrimCompOperations.AddRange(operations);
                                }
                            }
                        }

                        // An offset equal to zero within the DoubleUtilities tolerance means no
                        // blocked area; any other value, including a negative one, reaches the
                        // creator.
                        if (!DoubleUtilities.IsDoublesEqual(bottomConfigItem.BlockedAreaOffset, 0.0))
                        {
                            // Each unclipped profile curve is wrapped on its own, with this layer
                            // as both the host layer and the paneling layer, so the creator treats
                            // the curves separately and does not join them.
                            List<CurveAndLayers> bottomCurves = new List<CurveAndLayers>();
                            bottomCurves.AddRange(profileCurveModel.BottomCurves.Select(x => new CurveAndLayers()
                            {
                                TrimCurve = x,
                                Layers = new List<HostLayer>() { wL },
                                CombinedCurves = new List<Curve>() { x },
                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                            }));

                            // Item1 holds the blocked-area loops and Item2 the matching
                            // operations.
                            var bottomBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig, combinedSidingLayersTrimmingInfo, bottomCurves, parsedHostFrame, bottomConfigItem.BlockedAreaOffset);
                            // A result with zero or one operation is dropped completely, loops
                            // included, so loops and operations are added together or not at all.
                            if (!CollectionUtils.IsNullOrEmptyIList(bottomBlockedAreaLoopAndOperation.Item2) && bottomBlockedAreaLoopAndOperation.Item2.Count > 1)
                            {
                                // Loops go onto the layer at once, while the operations wait in
                                // blockedAreaOperations and are appended after all cuts.
                                wL.BlockedAreasLoops.AddRange(bottomBlockedAreaLoopAndOperation.Item1);
                                blockedAreaOperations.AddRange(bottomBlockedAreaLoopAndOperation.Item2);
                            }
                        }
                    }

                    // Top saw cut
                    if (!profileCurveModel.TopCurves.IsNullOrEmptyIList() && topConfigItem != null)
                    {
                        // Same pattern as the bottom cut: the cut depends on Perform, the blocked
                        // area on a non-zero offset.
                        if (topConfigItem.Perform)
                        {
                            // Top curves are clipped by the same bounding planes as the bottom
                            // ones.
                            var trimCurves = boundingPlanes != null ? boundingPlanes.TrimCurves(profileCurveModel.TopCurves) : profileCurveModel.TopCurves;
                            if (!CollectionUtils.IsNullOrEmptyIList(trimCurves))
                            {
                                // The top config supplies control code, command code and tilt; the
                                // layer width and face plane are the same as for every other side.
                                var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane, wL, trimCurves, topConfigItem.ControlCode, topConfigItem.CommandCode, topConfigItem.TiltAngle, true);
                                if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                {
                                    topTrimCompOperations.AddRange(operations);
                                }
                            }
                        }

                        // Uses the original top curves, not the clipped ones, as the blocked-area
                        // outline.
                        if (!DoubleUtilities.IsDoublesEqual(topConfigItem.BlockedAreaOffset, 0.0))
                        {
                            List<CurveAndLayers> topCurvesAndLayers = new List<CurveAndLayers>();
                            topCurvesAndLayers.AddRange(profileCurveModel.TopCurves.Select(x => new CurveAndLayers()
                            {
                                TrimCurve = x,
                                Layers = new List<HostLayer>() { wL },
                                CombinedCurves = new List<Curve>() { x },
                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                            }));

                            // Same separate-curve blocked area as for the bottom, with the top
                            // offset.
                            var topBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig, combinedSidingLayersTrimmingInfo, topCurvesAndLayers, parsedHostFrame, topConfigItem.BlockedAreaOffset);
                            if (!CollectionUtils.IsNullOrEmptyIList(topBlockedAreaLoopAndOperation.Item2) && topBlockedAreaLoopAndOperation.Item2.Count > 1)
                            {
                                wL.BlockedAreasLoops.AddRange(topBlockedAreaLoopAndOperation.Item1);
                                blockedAreaOperations.AddRange(topBlockedAreaLoopAndOperation.Item2);
                            }
                        }
                    }

                    // Left saw cut
                    if (!profileCurveModel.LeftSideCurves.IsNullOrEmptyIList() && leftRightConfigItem != null)
                    {
                        // Left uses the shared left/right config, so one Perform switch covers
                        // both sides.
                        if (leftRightConfigItem.Perform)
                        {
                            // Clipping may discard side curves that the bounding planes do not
                            // contain.
                            var trimCurves = boundingPlanes != null ? boundingPlanes.TrimCurves(profileCurveModel.LeftSideCurves) : profileCurveModel.LeftSideCurves;
                            // When clipping leaves nothing, the left curves are projected onto the
                            // left bounding plane and clipped again, so curves dropped by the
                            // first clip can still give a cut on that plane.
                            if (boundingPlanes != null && CollectionUtils.IsNullOrEmptyIList(trimCurves))
                            {
                                trimCurves = PlaneExtensions.Project(boundingPlanes.Left, profileCurveModel.LeftSideCurves);
                                trimCurves = boundingPlanes.TrimCurves(trimCurves);
                            }

                            if (!CollectionUtils.IsNullOrEmptyIList(trimCurves))
                            {
                                // Left cuts are never kept for joining; they go into their own
                                // list and are written directly after the loop.
                                var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane, wL, trimCurves, leftRightConfigItem.ControlCode, leftRightConfigItem.CommandCode, leftRightConfigItem.TiltAngle, true);
                                if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                {
                                    leftTrimCompOperations.AddRange(operations);
                                }
                            }
                        }

                        // The left blocked area takes the unclipped, unprojected left curves.
                        if (!DoubleUtilities.IsDoublesEqual(leftRightConfigItem.BlockedAreaOffset, 0.0))
                        {
                            List<CurveAndLayers> leftCurves = new List<CurveAndLayers>();
                            leftCurves.AddRange(profileCurveModel.LeftSideCurves.Select(x => new CurveAndLayers()
                            {
                                TrimCurve = x,
                                Layers = new List<HostLayer>() { wL },
                                CombinedCurves = new List<Curve>() { x },
                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                            }));

                            var leftBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig, combinedSidingLayersTrimmingInfo, leftCurves, parsedHostFrame, leftRightConfigItem.BlockedAreaOffset);
                            if (!CollectionUtils.IsNullOrEmptyIList(leftBlockedAreaLoopAndOperation.Item2) && leftBlockedAreaLoopAndOperation.Item2.Count > 1)
                            {
                                wL.BlockedAreasLoops.AddRange(leftBlockedAreaLoopAndOperation.Item1);
                                blockedAreaOperations.AddRange(leftBlockedAreaLoopAndOperation.Item2);
                            }
                        }
                    }

                    // Right saw cut
                    if (!profileCurveModel.RightSideCurves.IsNullOrEmptyIList() && leftRightConfigItem != null)
                    {
                        // Right side mirrors the left branch, using the same shared config item.
                        if (leftRightConfigItem.Perform)
                        {
                            var trimCurves = boundingPlanes != null ? boundingPlanes.TrimCurves(profileCurveModel.RightSideCurves) : profileCurveModel.RightSideCurves;
                            if (boundingPlanes != null && CollectionUtils.IsNullOrEmptyIList(trimCurves))
                            {
                                // Fallback projection onto the right bounding plane, then a second
                                // clip, as for the left side.
                                trimCurves = PlaneExtensions.Project(boundingPlanes.Right, profileCurveModel.RightSideCurves);
                                trimCurves = boundingPlanes.TrimCurves(trimCurves);
                            }

                            if (!CollectionUtils.IsNullOrEmptyIList(trimCurves))
                            {
                                // Right cuts collect separately from left cuts, so each side gets
                                // its own start reference later.
                                var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane, wL, trimCurves, leftRightConfigItem.ControlCode, leftRightConfigItem.CommandCode, leftRightConfigItem.TiltAngle, true);
                                if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                {
                                    rightTrimCompOperations.AddRange(operations);
                                }
                            }
                        }

                        // The right blocked area uses the shared left/right offset.
                        if (!DoubleUtilities.IsDoublesEqual(leftRightConfigItem.BlockedAreaOffset, 0.0))
                        {
                            List<CurveAndLayers> rightCurves = new List<CurveAndLayers>();
                            rightCurves.AddRange(profileCurveModel.RightSideCurves.Select(x => new CurveAndLayers()
                            {
                                TrimCurve = x,
                                Layers = new List<HostLayer>() { wL },
                                CombinedCurves = new List<Curve>() { x },
                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                            }));

                            var rightBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig, combinedSidingLayersTrimmingInfo, rightCurves, parsedHostFrame, leftRightConfigItem.BlockedAreaOffset);
                            if (!CollectionUtils.IsNullOrEmptyIList(rightBlockedAreaLoopAndOperation.Item2) && rightBlockedAreaLoopAndOperation.Item2.Count > 1)
                            {
                                wL.BlockedAreasLoops.AddRange(rightBlockedAreaLoopAndOperation.Item1);
                                blockedAreaOperations.AddRange(rightBlockedAreaLoopAndOperation.Item2);
                            }
                        }
                    }
                }

                // Nothing is emitted for a side with no operations, not even a start reference.
                if (!CollectionUtils.IsNullOrEmptyIList(topTrimCompOperations))
                {
                    // Sorting by lx puts the cuts of all frames in order along the host; for
                    // example lx values 1200, 300 and 800 become 300, 800, 1200.
                    topTrimCompOperations = topTrimCompOperations.OrderBy(x => x.lx).ToList();
                    // When both the one-file and merge-line flags are set, the top cut is only
                    // kept on the layer with its config, and no start reference is written here.
                    // ConnectSidingTrimingTopBottomOperations or AddTrimFromSidingLayerOperations
                    // must then write it out.
                    if (frameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JointToOneFile && frameAnalyzerConfig.ExportConfig.AssemblyStationConfig.MergeSidingTrimmingLine)
                    {
                        wL.SidingsTrimOperations.Top = new TrimOperationsWithConfig(topConfigItem, topTrimCompOperations);
                    }
                    else
                    {
                        // Otherwise a start reference carrying the top command code comes first,
                        // then the sorted cut operations.
                        wL.Operations.Add(ComponentOperation.CreateStartOperationRef(topConfigItem.CommandCode, operationStart));
                        wL.Operations.AddRange(topTrimCompOperations);
                    }
                }

                if (!CollectionUtils.IsNullOrEmptyIList(bottomTrimCompOperations))
                {
                    // Bottom follows the same keep-or-write rule as top, under the same two flags.
                    bottomTrimCompOperations = bottomTrimCompOperations.OrderBy(x => x.lx).ToList();
                    if (frameAnalyzerConfig.ExportConfig.AssemblyStationConfig.JointToOneFile && frameAnalyzerConfig.ExportConfig.AssemblyStationConfig.MergeSidingTrimmingLine)
                    {
                        wL.SidingsTrimOperations.Bottom = new TrimOperationsWithConfig(bottomConfigItem, bottomTrimCompOperations);
                    }
                    else
                    {
                        wL.Operations.Add(ComponentOperation.CreateStartOperationRef(bottomConfigItem.CommandCode, operationStart));
                        wL.Operations.AddRange(bottomTrimCompOperations);
                    }
                }

                // Left and right cuts are always written directly, whatever the merge flags say.
                if (!CollectionUtils.IsNullOrEmptyIList(leftTrimCompOperations))
                {
                    leftTrimCompOperations = leftTrimCompOperations.OrderBy(x => x.lx).ToList();
                    wL.Operations.Add(ComponentOperation.CreateStartOperationRef(leftRightConfigItem.CommandCode, operationStart));
                    wL.Operations.AddRange(leftTrimCompOperations);
                }

                if (!CollectionUtils.IsNullOrEmptyIList(rightTrimCompOperations))
                {
                    rightTrimCompOperations = rightTrimCompOperations.OrderBy(x => x.lx).ToList();
                    // Right gets its own start reference even though its command code is the same
                    // as the left one.
                    wL.Operations.Add(ComponentOperation.CreateStartOperationRef(leftRightConfigItem.CommandCode, operationStart));
                    wL.Operations.AddRange(rightTrimCompOperations);
                }

                // Blocked-area operations come after every cut group, in the order they were
                // collected: per frame, bottom, top, left, right.
                if (!CollectionUtils.IsNullOrEmptyIList(blockedAreaOperations))
                {
                    wL.Operations.AddRange(blockedAreaOperations);
                }
            }
            catch
            {
                
            }
        }
        #endregion

        #region ---Private---
        /// <summary>
        /// Trims the siding main layer around its openings and adds blocked areas along the opening edges.
        /// </summary>
        /// <param name="parsedHostFrame"></param>
        /// <param name="frameHost"></param>
        /// <param name="wL"></param>
        /// <param name="frameAnalyzerConfig"></param>
        private void TrimSidingOpenings(IParsedHost parsedHostFrame, FramingHost frameHost, HostLayer wL, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            // Any exception ends opening trimming with no result; operations already added to
            // wL.Operations before the failure stay.
            try
            {
                // Openings are computed against the main layer of the first layer frame, and the
                // result is a list of groups of offset opening profiles.
                var openingInLayerCalculator = new OpeningInLayerCalculator(frameHost, wL.LayerFramesInfo[0].LayerInfo.MainLayer);
                // Each entry in a group exposes its side curves and AllCurves, which make up the
                // whole outline.
                var openingCurvesList = openingInLayerCalculator.CalculateOffsetedProfiles();
                if (!CollectionUtils.IsNullOrEmptyIList(openingCurvesList))
                {
                    // Groups that exist but are all empty give no work, so the configs are not
                    // read at all.
                    var hasAnyOpenings = openingCurvesList.Any(x => !CollectionUtils.IsNullOrEmptyIList(x));
                    if (hasAnyOpenings)
                    {
                        // Aggregate config
                        SidingTrimmingConfigItem topRotateTrimConfigItem = frameAnalyzerConfig.AdvancedConfig.SidingTrimmingSettings.GetConfig(SidingTrimmingType.SidingOpeningTopRotateCut);
                        // Left and right opening sides share this rotate-cut config; top and
                        // bottom have their own configs.
                        SidingTrimmingConfigItem rotateTrimConfigItem = frameAnalyzerConfig.AdvancedConfig.SidingTrimmingSettings.GetConfig(SidingTrimmingType.SidingOpeningRotateCut);
                        SidingTrimmingConfigItem botRotateTrimConfigItem = frameAnalyzerConfig.AdvancedConfig.SidingTrimmingSettings.GetConfig(SidingTrimmingType.SidingOpeningBottomRotateCut);

                        // Calculate siding layer trimming plane
                        var trimmingPlane = wL.LayerFramesInfo[0].LayerInfo.IsExteriorFromCore ? wL.PE : wL.PI;
                        // Operation
                        var operationStart = 2;
                        // ZERO MATERIAL AREA OPERATIONS:
                        List<ComponentOperation> blockedAreaOperations = new List<ComponentOperation>();

                        // Maps the smallest lx of each opening's cut operations to those
                        // operations, so openings are written in ascending lx order. Two openings
                        // with the same smallest lx share one entry, and their operations are
                        // concatenated.
                        Dictionary<double, List<ComponentOperation>> dictionaryByLx = new Dictionary<double, List<ComponentOperation>>();

                        SheetLayersCombinedTrimmingInfo combinedSidingLayersTrimmingInfo =
                            new SheetLayersCombinedTrimmingInfo();
                        combinedSidingLayersTrimmingInfo.LayerType = wL.LayerFramesInfo[0].LayerInfo.IsExteriorFromCore
                            ? LayerType.ExteriorSidingLayer
                            : LayerType.InteriorSidingLayer;
                        combinedSidingLayersTrimmingInfo.LayerPlane = trimmingPlane;

                        foreach (var openingCurves in openingCurvesList)
                        {
                            foreach (var openingCurve in openingCurves)
                            {
                                var trimmingOperations = new List<ComponentOperation>();
                                // A null profile still reaches the dictionary step below, but its
                                // trimming list is empty, so it adds nothing.
                                if (openingCurve != null)
                                {
                                    // Check if opening can make closed loop to be merged
                                    var canMergeCloseLoopBlockedAreas = frameAnalyzerConfig.AdvancedConfig.SidingTrimmingSettings.MergeCloseLoopBlockedAreas && 
                                                                        rotateTrimConfigItem?.Perform == true &&
                                                                        botRotateTrimConfigItem?.Perform == true &&
                                                                        topRotateTrimConfigItem?.Perform == true &&
                                                                        openingCurve.AllCurves.IsClosedLoop();

                                    // Left rotate cut
                                    if (!CollectionUtils.IsNullOrEmptyIList(openingCurve.LeftSideCurves) && rotateTrimConfigItem != null)
                                    {
                                        // Unlike the outer cuts, each opening side gets its own
                                        // start reference right before its operations, inside the
                                        // opening's list.
                                        if (rotateTrimConfigItem.Perform)
                                        {
                                            var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane,
                                                wL, openingCurve.LeftSideCurves, rotateTrimConfigItem.ControlCode, rotateTrimConfigItem.CommandCode, rotateTrimConfigItem.TiltAngle, true);
                                            if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                            {
                                                // The order of sides within one opening is left,
                                                // top, right, bottom, and output keeps that order.
                                                trimmingOperations.Add(ComponentOperation.CreateStartOperationRef(rotateTrimConfigItem.CommandCode, operationStart));
                                                trimmingOperations.AddRange(operations);
                                            }
                                        }

                                        // When the whole closed outline will get one merged
                                        // blocked area, the per-side blocked areas are skipped so
                                        // the outline is not covered twice.
                                        if (!canMergeCloseLoopBlockedAreas && !DoubleUtilities.IsDoublesEqual(rotateTrimConfigItem.BlockedAreaOffset, 0.0))
                                        {
                                            // Each left curve becomes its own entry, so the
                                            // creator builds blocked areas curve by curve.
                                            var openingCurves2 = new List<CurveAndLayers>();
                                            openingCurves2.AddRange(openingCurve.LeftSideCurves.Select(x => new CurveAndLayers()
                                            {
                                                TrimCurve = x,
                                                Layers = new List<HostLayer>() { wL },
                                                CombinedCurves = new List<Curve>() { x },
                                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                                            }));

                                            // Loops and operations are taken as a pair, as in the
                                            // outer-cut code.
                                            var openingBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig,
                                                combinedSidingLayersTrimmingInfo, openingCurves2, parsedHostFrame, rotateTrimConfigItem.BlockedAreaOffset);
                                            if (!CollectionUtils.IsNullOrEmptyIList(openingBlockedAreaLoopAndOperation.Item2) && openingBlockedAreaLoopAndOperation.Item2.Count > 1)
                                            {
                                                wL.BlockedAreasLoops.AddRange(openingBlockedAreaLoopAndOperation.Item1);
                                                blockedAreaOperations.AddRange(openingBlockedAreaLoopAndOperation.Item2);
                                            }
                                        }
                                    }

                                    // Top cut operation
                                    if (!CollectionUtils.IsNullOrEmptyIList(openingCurve.TopCurves) && topRotateTrimConfigItem != null)
                                    {
                                        // The top side uses its own config item for cut parameters
                                        // and offset.
                                        if (topRotateTrimConfigItem.Perform)
                                        {
                                            var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane,
                                                wL, openingCurve.TopCurves, topRotateTrimConfigItem.ControlCode, topRotateTrimConfigItem.CommandCode, topRotateTrimConfigItem.TiltAngle, true);
                                            if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                            {
                                                trimmingOperations.Add(ComponentOperation.CreateStartOperationRef(topRotateTrimConfigItem.CommandCode, operationStart));
                                                trimmingOperations.AddRange(operations);
                                            }
                                        }

                                        // Skipped under the same merge condition as the other
                                        // sides.
                                        if (!canMergeCloseLoopBlockedAreas && !DoubleUtilities.IsDoublesEqual(topRotateTrimConfigItem.BlockedAreaOffset, 0.0))
                                        {
                                            var openingCurves2 = new List<CurveAndLayers>();
                                            openingCurves2.AddRange(openingCurve.TopCurves.Select(x => new CurveAndLayers()
                                            {
                                                TrimCurve = x,
                                                Layers = new List<HostLayer>() { wL },
                                                CombinedCurves = new List<Curve>() { x },
                                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                                            }));

                                            var openingBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig,
                                                combinedSidingLayersTrimmingInfo, openingCurves2, parsedHostFrame, topRotateTrimConfigItem.BlockedAreaOffset);
                                            if (!CollectionUtils.IsNullOrEmptyIList(openingBlockedAreaLoopAndOperation.Item2) && openingBlockedAreaLoopAndOperation.Item2.Count > 1)
                                            {
                                                wL.BlockedAreasLoops.AddRange(openingBlockedAreaLoopAndOperation.Item1);
                                                blockedAreaOperations.AddRange(openingBlockedAreaLoopAndOperation.Item2);
                                            }
                                        }
                                    }

                                    // Right cut operation
                                    if (!CollectionUtils.IsNullOrEmptyIList(openingCurve.RightSideCurves) && rotateTrimConfigItem != null)
                                    {
                                        // The right side reuses the left/right rotate config,
                                        // including its Perform switch.
                                        if (rotateTrimConfigItem.Perform)
                                        {
                                            var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane,
                                                wL, openingCurve.RightSideCurves, rotateTrimConfigItem.ControlCode, rotateTrimConfigItem.CommandCode, rotateTrimConfigItem.TiltAngle, true);
                                            if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                            {
                                                trimmingOperations.Add(ComponentOperation.CreateStartOperationRef(rotateTrimConfigItem.CommandCode, operationStart));
                                                trimmingOperations.AddRange(operations);
                                            }
                                        }

                                        // With merging off, the right side gets its own separate
                                        // blocked area.
                                        if (!canMergeCloseLoopBlockedAreas && !DoubleUtilities.IsDoublesEqual(rotateTrimConfigItem.BlockedAreaOffset, 0.0))
                                        {
                                            var openingCurves2 = new List<CurveAndLayers>();
                                            openingCurves2.AddRange(openingCurve.RightSideCurves.Select(x => new CurveAndLayers()
                                            {
                                                TrimCurve = x,
                                                Layers = new List<HostLayer>() { wL },
                                                CombinedCurves = new List<Curve>() { x },
                                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                                            }));

                                            var openingBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig,
                                                combinedSidingLayersTrimmingInfo, openingCurves2, parsedHostFrame, rotateTrimConfigItem.BlockedAreaOffset);
                                            if (!CollectionUtils.IsNullOrEmptyIList(openingBlockedAreaLoopAndOperation.Item2) && openingBlockedAreaLoopAndOperation.Item2.Count > 1)
                                            {
                                                wL.BlockedAreasLoops.AddRange(openingBlockedAreaLoopAndOperation.Item1);
                                                blockedAreaOperations.AddRange(openingBlockedAreaLoopAndOperation.Item2);
                                            }
                                        }
                                    }

                                    // Bottom cut operation
                                    if (!CollectionUtils.IsNullOrEmptyIList(openingCurve.BottomCurves) && botRotateTrimConfigItem != null)
                                    {
                                        // The bottom side uses the bottom rotate config item.
                                        if (botRotateTrimConfigItem.Perform)
                                        {
                                            var operations = TrimByCurves(frameAnalyzerConfig, parsedHostFrame.BP, wL.LayerFramesInfo[0].LayerInfo.MainLayer, trimmingPlane,
                                                wL, openingCurve.BottomCurves, botRotateTrimConfigItem.ControlCode, botRotateTrimConfigItem.CommandCode, botRotateTrimConfigItem.TiltAngle, true);
                                            if (!CollectionUtils.IsNullOrEmptyIList(operations))
                                            {
                                                trimmingOperations.Add(ComponentOperation.CreateStartOperationRef(botRotateTrimConfigItem.CommandCode, operationStart));
                                                trimmingOperations.AddRange(operations);
                                            }
                                        }

                                        // This is the last per-side blocked-area check for an
                                        // opening; merging replaces all four.
                                        if (!canMergeCloseLoopBlockedAreas && !DoubleUtilities.IsDoublesEqual(botRotateTrimConfigItem.BlockedAreaOffset, 0.0))
                                        {
                                            var openingCurves2 = new List<CurveAndLayers>();
                                            openingCurves2.AddRange(openingCurve.BottomCurves.Select(x => new CurveAndLayers()
                                            {
                                                TrimCurve = x,
                                                Layers = new List<HostLayer>() { wL },
                                                CombinedCurves = new List<Curve>() { x },
                                                PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                                            }));

                                            var openingBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreasForSeparateCurves(frameAnalyzerConfig,
                                                combinedSidingLayersTrimmingInfo, openingCurves2, parsedHostFrame, botRotateTrimConfigItem.BlockedAreaOffset);
                                            if (!CollectionUtils.IsNullOrEmptyIList(openingBlockedAreaLoopAndOperation.Item2) && openingBlockedAreaLoopAndOperation.Item2.Count > 1)
                                            {
                                                wL.BlockedAreasLoops.AddRange(openingBlockedAreaLoopAndOperation.Item1);
                                                blockedAreaOperations.AddRange(openingBlockedAreaLoopAndOperation.Item2);
                                            }
                                        }
                                    }


                                    // Merging needs the global switch, all three rotate configs
                                    // present with Perform set, and an outline that forms a closed
                                    // loop. Only then is one blocked area built for the whole
                                    // outline.
                                    if (canMergeCloseLoopBlockedAreas)
                                    {
                                        // Find max offset
                                        double maxSpacing = new List<double>()
                                            {rotateTrimConfigItem.BlockedAreaOffset, topRotateTrimConfigItem.BlockedAreaOffset, botRotateTrimConfigItem.BlockedAreaOffset}.Max();
                                        // Sort profile curves
                                        var profileCurves = openingCurve.AllCurves.Select(x => x).ToList();

                                        // Connects parallel connected curves and then orders them
                                        // clockwise from the lowest left point in the frame's
                                        // axes.
                                        var sortedProfileCurves = CurveArrayUtils.ConnectecConnectedParallelCurves(openingCurve.AllCurves);
                                        if (!CollectionUtils.IsNullOrEmptyIList(sortedProfileCurves))
                                        {
                                            var cloclwiseGoingProfileCrvs = CurvesAnalyzer.MakeCurvesGoClockwiseByLowestLeftPoint(_docH.Doc, sortedProfileCurves,
                                                parsedHostFrame.FrameVectors.LeftToRight, parsedHostFrame.FrameVectors.BottomToTop, _docH.Doc.Application.ShortCurveTolerance);
                                            // The clockwise list is used only if it kept the same
                                            // number of curves; otherwise the original AllCurves
                                            // order is used.
                                            if (cloclwiseGoingProfileCrvs.Count == sortedProfileCurves.Count)
                                                profileCurves = cloclwiseGoingProfileCrvs;
                                        }


                                        // All curves of the outline are wrapped with this layer,
                                        // as for the per-side blocked areas.
                                        var profileCurvesWithLayers = new List<CurveAndLayers>();
                                        profileCurvesWithLayers.AddRange(profileCurves.Select(x => new CurveAndLayers()
                                        {
                                            TrimCurve = x,
                                            Layers = new List<HostLayer>() { wL },
                                            CombinedCurves = new List<Curve>() { x },
                                            PanelingLayers = new List<IParsedLayer>() { wL.ParsedLayer }
                                        }));

                                        // Starts with empty lists, so the count check below
                                        // rejects the result unless a creator call fills it.
                                        ValueTuple<List<List<Curve>>, List<ComponentOperation>>
                                            closeLoopOpeningBlockedAreaLoopAndOperation = new ValueTuple<List<List<Curve>>, List<ComponentOperation>>(new List<List<Curve>>(), new List<ComponentOperation>());
                                        // An outline made only of arcs sharing one center is
                                        // treated as a round hole: only the first arc is passed,
                                        // with the largest offset.
                                        if (profileCurves.All(x => x is Arc) && profileCurves.All(x => (x as Arc).Center.ArePointsEqual((profileCurves[0] as Arc).Center)))
                                        {
                                            closeLoopOpeningBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreaForDrillHole(frameAnalyzerConfig,
                                                combinedSidingLayersTrimmingInfo, profileCurvesWithLayers[0], parsedHostFrame, maxSpacing);
                                        }
                                        else
                                        {
                                            // Every other closed outline is passed whole as an
                                            // inner loop.
                                            closeLoopOpeningBlockedAreaLoopAndOperation = this._blockedAreaCreator.CreateBlockedAreaForInnerLoop(frameAnalyzerConfig,
                                                combinedSidingLayersTrimmingInfo, profileCurvesWithLayers, parsedHostFrame, maxSpacing);
                                        }

                                        // Same rule as the per-side case: loops and operations are
                                        // kept only when more than one operation came back.
                                        if (!CollectionUtils.IsNullOrEmptyIList(closeLoopOpeningBlockedAreaLoopAndOperation.Item2) && closeLoopOpeningBlockedAreaLoopAndOperation.Item2.Count > 1)
                                        {
                                            wL.BlockedAreasLoops.AddRange(closeLoopOpeningBlockedAreaLoopAndOperation.Item1);
                                            blockedAreaOperations.AddRange(closeLoopOpeningBlockedAreaLoopAndOperation.Item2);
                                        }
                                    }
                                }

                                // An opening with no cut operations, for example because every
                                // Perform is off, gets no dictionary entry.
                                if (!CollectionUtils.IsNullOrEmptyIList(trimmingOperations))
                                {
                                    // Operations of types PSF, PSG, PSGRef and PAFRef are ignored
                                    // when taking the minimum, so the key comes from the remaining
                                    // operations' lx values.
                                    double minLxOperation = trimmingOperations
                                        .Where(x => x.OperationType != ComponentOperationType.PSF && x.OperationType != ComponentOperationType.PSG &&
                                                    x.OperationType != ComponentOperationType.PSGRef && x.OperationType != ComponentOperationType.PAFRef)
                                        .Min(lx => lx.lx);
                                    // Equal keys append to the existing list, keeping the order in
                                    // which the openings were visited.
                                    if (dictionaryByLx.ContainsKey(minLxOperation))
                                    {
                                        dictionaryByLx[minLxOperation].AddRange(trimmingOperations);
                                    }
                                    else
                                    {
                                        dictionaryByLx.Add(minLxOperation, trimmingOperations);
                                    }
                                }
                            }
                        }

                        if (dictionaryByLx != null && dictionaryByLx.Count > 0)
                        {
                            // Rebuilds the dictionary in ascending key order before it is
                            // enumerated; for example openings starting at lx 2400 and 600 are
                            // written with 600 first.
                            dictionaryByLx = dictionaryByLx.OrderBy(x => x.Key).ToDictionary(k => k.Key, v => v.Value);
                            foreach (var trimmingOperationsByLx in dictionaryByLx)
                            {
                                // Each opening's operations stay together, including their start
                                // references.
                                wL.Operations.AddRange(trimmingOperationsByLx.Value);
                            }
                        }

                        if (!CollectionUtils.IsNullOrEmptyIList(blockedAreaOperations))
                        {
                            // All opening blocked-area operations follow all opening cuts, before
                            // TrimSidings adds the outer cuts.
                            wL.Operations.AddRange(blockedAreaOperations);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                
            }
        }

        /// <summary>
        /// Turns a chain of curves into one path of point operations plus arc operations, all at
        /// the same control code and tilt. Each operation gets the layer width twice, multiplied by
        /// two signs from the layer side and the flip setting. Returns an empty list when curves
        /// give nothing, and a partial list if an exception occurs partway.
        /// </summary>
        private List<ComponentOperation> TrimByCurves(FrameAnalyzerConfiguration frameAnalyzerConfig, BoundingPlanes bp, CompoundStructureLayerInfo layer,
            Plane layerPlane, HostLayer wL, List<Curve> curves, int controlCode, TrimmingOperationType commandCode, double tiltAngle, bool join = false)
        {
            List<ComponentOperation> trimmingOperations = new List<ComponentOperation>();
            try
            {
                // Sign of the first width value: +1 only for an interior layer with flipped
                // export, otherwise -1.
                int coefficient1 = (frameAnalyzerConfig.ExportConfig.FrameElementsConfig.ExportFlipped
                    && !layer.IsExteriorFromCore)
                    ? 1
                    : -1;
                // Sign of the second width value: -1 for exterior and +1 for interior, negated by
                // flipped export. Exterior unflipped gives (-1, -1), exterior flipped (-1, +1),
                // interior unflipped (-1, +1), interior flipped (+1, -1).
                int coefficient2 = layer.IsExteriorFromCore
                    ? -1
                    : 1;
                if (frameAnalyzerConfig.ExportConfig.FrameElementsConfig.ExportFlipped)
                {
                    coefficient2 *= -1;
                }

                if (join)
                {
                    // Connect curves by newly calculated opening profile (merge closs together curves)
                    var connectedCurves = CurveArrayUtils.ConnectecConnectedParallelCurves(curves);
                    if (!CollectionUtils.IsNullOrEmptyIList(connectedCurves))
                    {
                        curves = connectedCurves;
                    }
                }

                var isRoundHole = SheetingLayersTrimmer.IsRoundHole(curves);
                // Decides later whether the path gets a closing point back at its start.
                var isLoop = curves.CheckIfLoopIsClosed();

                // Remembers emitted points so a point shared by two curves is written once. For
                // example, lines (0,0)-(1,0) and (1,0)-(1,1) give three point operations, not
                // four.
                List<XYZ> insertedPoints = new List<XYZ>();

                // Tilt comes in API units and is converted to decimal degrees, rounded, for the
                // operation builders.
                double tilt = MyUnit.ConvertToDecimalDegreesFromApiWithRounding(tiltAngle, _docH.Doc, true, true);

                foreach (var c in curves)
                {
                    // A curve's start is emitted only if no earlier point matches it by the double
                    // comparison.
                    if (!insertedPoints.Any(x => x.IsTwoPointsEqualByDoubleComparison(c.GetEndPoint(0))))
                    {
                        trimmingOperations.Add(ComponentOperation.CalculatePPOperationForPoint(_docH.Doc, bp,
                             c.GetEndPoint(0), layerPlane, coefficient1 * layer.Layer.Width, coefficient2 * layer.Layer.Width, controlCode, tilt));
                        insertedPoints.Add(c.GetEndPoint(0));
                    }

                    // For an arc, one arc operation is emitted with a point from the arc that
                    // differs from the last inserted point. The arc's end point is not recorded,
                    // so the next curve's start, equal to that end, gets its own point operation.
                    if (c as Arc != null)
                    {
                        // insertedPoints.Last() is the arc's start or the matching earlier point,
                        // so the chosen point is a different point on the arc.
                        var arcMiddlePoint = c.GetCurvePoints(false, false).Find(x => !x.IsTwoPointsEqualByDoubleComparison(insertedPoints.Last()));
                        trimmingOperations.Add(ComponentOperation.CreateArcOperation(_docH.Doc, bp, c, arcMiddlePoint, layerPlane, coefficient1 * layer.Layer.Width, coefficient2 * layer.Layer.Width, controlCode, tilt));
                        insertedPoints.Add(arcMiddlePoint);
                    }
                    else if (!insertedPoints.Any(x => x.IsTwoPointsEqualByDoubleComparison(c.GetEndPoint(1))))
                    {
                        // A line's end point is emitted unless it already appears, which also
                        // stops a closed chain from repeating its first point here.
                        trimmingOperations.Add(ComponentOperation.CalculatePPOperationForPoint(_docH.Doc, bp,
                             c.GetEndPoint(1), layerPlane, coefficient1 * layer.Layer.Width, coefficient2 * layer.Layer.Width, controlCode, tilt));
                        insertedPoints.Add(c.GetEndPoint(1));
                    }
                }

                // A closed loop ends with one more point operation at the first inserted point; a
                // square of four lines gives four corners plus the repeated start, five in all.
                if (isLoop)
                {
                    trimmingOperations.Add(ComponentOperation.CalculatePPOperationForPoint(_docH.Doc, bp,
                     insertedPoints[0], layerPlane, coefficient1 * layer.Layer.Width, coefficient2 * layer.Layer.Width, controlCode, tilt));
                }
            }
            catch (Exception e)
            {
            }

            // The list is returned even after an exception, holding the operations built up to
            // that point.
            return trimmingOperations;
        }

        /// <summary>
        /// Joins the kept top and bottom cuts of all frames into continuous lines on the first
        /// frame's siding layers. Frames are laid end to end along lx with spacingBetweenFrames
        /// between them. analyzedFrames must be non-empty, because siding indexes and the starting
        /// offset come from the first frame. Later frames' kept operations are shifted in place.
        /// </summary>
        public void ConnectSidingTrimingTopBottomOperations(List<Wup> analyzedFrames, double spacingBetweenFrames)
        {
            try
            {
                // Get siding layers indexes
                List<int> sidingLayersIndexes = GetSidingLayersIndxes(analyzedFrames);
                // Without siding layers in the first frame nothing is written, not even the
                // per-layer fallback.
                if (CollectionUtils.IsNullOrEmptyIList(sidingLayersIndexes))
                {
                    return;
                }

                // Add trimming operations on every host layers
                bool allFramesHaveSameSidings = AllFramesHaveSameSidings(analyzedFrames, sidingLayersIndexes);
                // One frame, or frames whose layers at these indexes are not all sidings, gives no
                // joining: each layer writes out its own kept cuts.
                if (analyzedFrames.Count == 1 || !allFramesHaveSameSidings)
                {
                    AddTrimFromSidingLayerOperations(analyzedFrames);
                    return;
                }

                // Seeds each siding index with copies of the first frame's top and bottom lists;
                // later frames are appended to these copies.
                var joinTrimmsDictionary = InitializeJoinedTrimmingCollection(analyzedFrames, sidingLayersIndexes);
                if (joinTrimmsDictionary == null || joinTrimmsDictionary.Count == 0)
                {
                    AddTrimFromSidingLayerOperations(analyzedFrames);
                    return;
                }

                // initialize loop variables
                var offsetSpacingMM = spacingBetweenFrames.ConvertToMillimetersFromApiWithRounding(this._docH.Doc, true, true);
                // The insertion point for the second frame starts at the first frame's lx. Frames
                // 3000 and 2500 long with 20 spacing get shifts of 3020 and 5540, since each later
                // frame also gets the spacing added in the join step.
                var xCoordinatesInsertionMM = analyzedFrames[0].lx
                        .ConvertToMillimetersFromApiWithRounding(this._docH.Doc, true, true);

                // Loop other frames
                for (int i = 1; i < analyzedFrames.Count; i++)
                {
                    // Loop siding layers
                    foreach (int detectedSidingIndex in sidingLayersIndexes)
                    {
                        // Get frame
                        var joinFrame = joinTrimmsDictionary[detectedSidingIndex];
                        // The same layer index is used in every frame; AllFramesHaveSameSidings
                        // has already checked that it exists and is a siding there.
                        var frame = analyzedFrames[i].FrameLayers[detectedSidingIndex];

                        // offset frame operations
                        // 1. update lx
                        OffsetTrimmingOperations(frame, xCoordinatesInsertionMM);

                        // Join operations
                        if (!CollectionUtils.IsNullOrEmptyIList(joinFrame.Bottom?.Operations) &&
                            !CollectionUtils.IsNullOrEmptyIList(frame.SidingsTrimOperations.Bottom?.Operations))
                        {
                            // Appends this frame's bottom cut to the joined line, adding the
                            // spacing and dropping a duplicate junction point when there is no
                            // spacing.
                            joinFrame.Bottom.Operations = JoinWithNext(joinFrame.Bottom.Operations, frame.SidingsTrimOperations.Bottom.Operations, offsetSpacingMM);
                        }
                        else if (!CollectionUtils.IsNullOrEmptyIList(frame.SidingsTrimOperations.Bottom?.Operations))
                        {
                            // If the earlier frames had no bottom cut, this frame's cut starts the
                            // joined line, shifted by the spacing like a joined one.
                            OffsetTrimmingOperations(frame.SidingsTrimOperations.Bottom.Operations, offsetSpacingMM);
                            // The list is copied but the operation objects are shared, so later
                            // changes to them show in both places.
                            joinFrame.Bottom = new TrimOperationsWithConfig(frame.SidingsTrimOperations.Bottom.Config, frame.SidingsTrimOperations.Bottom.Operations.Select(x => x).ToList());
                        }

                        if (!CollectionUtils.IsNullOrEmptyIList(joinFrame.Top?.Operations) &&
                            !CollectionUtils.IsNullOrEmptyIList(frame.SidingsTrimOperations.Top?.Operations))
                        {
                            // Top cuts are joined the same way as bottom cuts.
                            joinFrame.Top.Operations = JoinWithNext(joinFrame.Top.Operations, frame.SidingsTrimOperations.Top.Operations, offsetSpacingMM);
                        }
                        else if (!CollectionUtils.IsNullOrEmptyIList(frame.SidingsTrimOperations.Top?.Operations))
                        {
                            OffsetTrimmingOperations(frame.SidingsTrimOperations.Top.Operations, offsetSpacingMM);
                            joinFrame.Top = new TrimOperationsWithConfig(frame.SidingsTrimOperations.Top.Config, frame.SidingsTrimOperations.Top.Operations.Select(x => x).ToList());
                        }


                        // Update dictionary
                        joinTrimmsDictionary[detectedSidingIndex] = joinFrame;
                    }

                    // Moves the insertion point past this frame and one gap, ready for the next
                    // frame.
                    xCoordinatesInsertionMM += analyzedFrames[i].lx.ConvertToMillimetersFromApiWithRounding(this._docH.Doc, true, true) + offsetSpacingMM;
                }

                //Convert to ComponentOperation
                var countStartOperation = 2;
                foreach (var trimOperationByConfig in joinTrimmsDictionary)
                {
                    // Joined cuts are written only into the first frame's siding layers; later
                    // frames get none of them from this method.
                    foreach (var trimmingOperations in trimOperationByConfig.Value.TrimmingOperations)
                    {
                        // The start reference takes the command code of the config stored with
                        // each group, which is the config of the frame that started that line.
                        analyzedFrames[0].FrameLayers[trimOperationByConfig.Key].Operations.Add(ComponentOperation.CreateStartOperationRef(trimmingOperations.Config.CommandCode, countStartOperation));
                        analyzedFrames[0].FrameLayers[trimOperationByConfig.Key].Operations.AddRange(trimmingOperations.Operations);
                    }
                }
            }
            catch (Exception e)
            {
                
            }
        }

        private List<ComponentOperation> JoinWithNext(List<ComponentOperation> mainOperations, List<ComponentOperation> operations, double offsetSpacingMM)
        {
            // A shared junction is removed only when there is no spacing and the next line's first
            // operation has the same lx, ly and lz as the last joined one. The next frame has
            // already been shifted by its insertion offset, so both sides are compared in the same
            // coordinates.
            if (ComponentOperation.AreLxLyLzEqual(operations[0], mainOperations.Last()) && offsetSpacingMM.IsDoubleEqual(0.0))
            {
                // When either side is an arc point, the arc one is kept and the plain point is
                // removed, so the arc operation stays whole.
                if (operations[0].IsArcPPOperation() || mainOperations.Last().IsArcPPOperation())
                {
                    if (mainOperations.Last().IsArcPPOperation())
                    {
                        operations.RemoveAt(0);
                    }
                    else
                    {
                        mainOperations.RemoveAt(mainOperations.Count - 1);
                    }
                }
                else
                {
                    // When both are plain points, the duplicate at the start of the next line is
                    // dropped.
                    operations.RemoveAt(0);
                }
            }

            // The spacing shift comes after the comparison, which is why the check also requires
            // zero spacing.
            OffsetTrimmingOperations(operations, offsetSpacingMM);
            // mainOperations is changed in place and returned; operations may also have lost its
            // first entry.
            mainOperations.AddRange(operations);
            return mainOperations;
        }

        /// <summary>
        /// Shifts every kept trimming group of one layer, top and bottom alike, by the same
        /// millimetre distance.
        /// </summary>
        private void OffsetTrimmingOperations(HostLayer sidingLayer, double offsetLengthMm)
        {
            // Loop siding layers
            foreach (TrimOperationsWithConfig config in sidingLayer.SidingsTrimOperations.TrimmingOperations)
            {
                OffsetTrimmingOperations(config.Operations, offsetLengthMm);
            }
        }

        private void OffsetTrimmingOperations(List<ComponentOperation> operations, double offsetLengthMm)
        {
            foreach (var operation in operations)
            {
                OffsetLx(operation, offsetLengthMm);
            }
        }

        /// <summary>
        /// Only lx and lx1 move; every other coordinate of the operation is left unchanged.
        /// </summary>
        private void OffsetLx(ComponentOperation co, double offsetLengthMm)
        {
            co.lx += offsetLengthMm;
            co.lx1 += offsetLengthMm;
        }

        /// <summary>
        ///  Preparing collection for joining
        /// </summary>
        /// <param name="analyzedFrames"></param>
        /// <param name="sidingLayersIndexes"></param>
        private Dictionary<int, SidingTrimingOperations> InitializeJoinedTrimmingCollection(List<Wup> analyzedFrames, List<int> sidingLayersIndexes)
        {
            // Siding indexes with neither top nor bottom kept still get an entry with both sides
            // null, so the join loop can still fill them from later frames.
            Dictionary<int, SidingTrimingOperations> joinTrimmsDict = new Dictionary<int, SidingTrimingOperations>();
            try
            {
                foreach (var indexSiding in sidingLayersIndexes)
                {
                    SidingTrimingOperations sidingTrimmingOperation = new SidingTrimingOperations();
                    if (analyzedFrames[0].FrameLayers[indexSiding].SidingsTrimOperations.Bottom != null)
                    {
                        sidingTrimmingOperation.Bottom = new TrimOperationsWithConfig(
                            analyzedFrames[0].FrameLayers[indexSiding].SidingsTrimOperations.Bottom.Config,
                            analyzedFrames[0].FrameLayers[indexSiding].SidingsTrimOperations.Bottom.Operations.Select(x => x).ToList());
                    }

                    if (analyzedFrames[0].FrameLayers[indexSiding].SidingsTrimOperations.Top != null)
                    {
                        sidingTrimmingOperation.Top = new TrimOperationsWithConfig(
                            analyzedFrames[0].FrameLayers[indexSiding].SidingsTrimOperations.Top.Config,
                            analyzedFrames[0].FrameLayers[indexSiding].SidingsTrimOperations.Top.Operations.Select(x => x).ToList());
                    }

                    joinTrimmsDict.Add(indexSiding, sidingTrimmingOperation);
                }
            }
            catch (Exception e)
            {
            }

            // An exception partway returns the entries built before it.
            return joinTrimmsDict;
        }

        /// <summary>
        /// Returs layer indexes of the siding layers of the first frame
        /// </summary>
        /// <param name="analyzedFrames"></param>
        /// <returns>Siding indexes</returns>
        private List<int> GetSidingLayersIndxes(List<Wup> analyzedFrames)
        {
            List<int> sidingLayersIndexes = new List<int>();
            // IndexOf gives each siding's position in the first frame's layer list, in layer
            // order.
            analyzedFrames[0].FrameLayers.FindAll(x => x.IsSidingLayer()).ForEach(siding =>
            {
                sidingLayersIndexes.Add(analyzedFrames[0].FrameLayers.IndexOf(siding));
            });

            return sidingLayersIndexes;
        }

        /// <summary>
        /// Adding trimming operations from siding layers
        /// </summary>
        /// <param name="analyzedFrames"></param>
        private void AddTrimFromSidingLayerOperations(List<Wup> analyzedFrames)
        {
            try
            {
                // Uses the same start value as the joining path, so both ways of writing out give
                // matching start references.
                int countStartOperation = 2;

                foreach (var frameWup in analyzedFrames)
                {
                    // Frames without siding layers are skipped; the others write out each kept
                    // group after its own start reference.
                    var sidingLayers = frameWup.FrameLayers.FindAll(x => x.IsSidingLayer());
                    if (CollectionUtils.IsNullOrEmptyIList(sidingLayers))
                        continue;

                    foreach (var siding in sidingLayers)
                    {
                        // Each kept group, such as the top or bottom cut, keeps its own config and
                        // command code.
                        foreach (TrimOperationsWithConfig config in siding.SidingsTrimOperations.TrimmingOperations)
                        {
                            siding.Operations.Add(ComponentOperation.CreateStartOperationRef(config.Config.CommandCode, countStartOperation));
                            siding.Operations.AddRange(config.Operations);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                
            }
        }

        /// <summary>
        /// Check if for all other frames siding layers exists
        /// </summary>
        /// <param name="analyzedFrames"></param>
        /// <param name="sidingLayersIndexes"></param>
        /// <returns></returns>
        private bool AllFramesHaveSameSidings(List<Wup> analyzedFrames, List<int> sidingLayersIndexes)
        {
            foreach (var frame in analyzedFrames)
            {
                // The bounds check makes a frame with fewer layers fail instead of throwing. A
                // frame with extra siding layers at other indexes still passes, because only the
                // first frame's indexes are tested.
                bool allAreSidings = sidingLayersIndexes.All(i => i < frame.FrameLayers.Count && frame.FrameLayers[i].IsSidingLayer());
                if (!allAreSidings)
                {
                    return false;
                }
            }

            // An empty frame list also returns true.
            return true;
        }
        #endregion
    }
}
