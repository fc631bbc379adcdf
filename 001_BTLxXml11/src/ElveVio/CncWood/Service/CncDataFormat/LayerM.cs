/*
 * Turns one parsed wall or roof layer into CNC export members and adds nailing and marking data to
 * them. AnalyzeMembers fills Members from ParsedHostLayer, and also Sills, or an insulation
 * SubLayer for combined layers. It reads frame vectors, export settings and the document through
 * ParentHost and DocH, so both must be set first. Later passes work on that member list: plate
 * position markings, opening sub-frames that take members out of Members, sheathing nail curves,
 * and siding nail points found against the nearest nailer layer in ParentHost.Layers. Most
 * geometry reads ParsedHostLayer.Layers[0], and many methods swallow exceptions and keep partial
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElveVio.CncUtils;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.Extentions.Base.ElementsBase;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Rules;
using ElveVio.Revit.InsertExtensions.Insertion;
using ElveVio.Revit.InsertExtensions.Model;
using ElveVio.Utilities;
using ElveVio.Utilities.Extensions;
using Autodesk.Revit.DB;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    /// <summary>
    /// Created with the parameterless constructor and filled through object initializers, as
    /// AddInsulationSubLayer does; no property checks the value it is given.
    /// </summary>
    public class LayerM
    {
        /// <summary>
        /// Stays -1 until a caller assigns it. GetLayerComment prints it as its last fallback, and
        /// CalculateNailsForSidings compares it by absolute difference to pick the nearest nailer
        /// layer.
        /// </summary>
        public int LayerIndex = -1;
        /// <summary>
        /// Explicit designation. While it still holds the enum's default value, the
        /// LayerDesignation getter ignores it.
        /// </summary>
        private LayerDesignationType _layerDesignation;
        public SidingNailingConfig SidingNalingConfig;
        /// <summary>
        /// For Nailing
        /// </summary>
        public List<Tuple<XYZ, XYZ, MemberM>> SidingNails = new List<Tuple<XYZ, XYZ, MemberM>>();

        /// <summary>
        /// Supplies the Revit document for element lookup, curve drawing and regeneration; members
        /// and sub-layers built here get the same holder.
        /// </summary>
        public DocumentContainer DocH { get; set; }
        /// <summary>
        /// Falls back to the first parsed layer's designation when nothing non-default has been
        /// assigned. In that case reading it needs a ParsedHostLayer with at least one layer.
        /// </summary>
        public LayerDesignationType LayerDesignation
        {
            get => _layerDesignation == default(LayerDesignationType) ? ParsedHostLayer.Layers[0].LayerDesignation : _layerDesignation;
            set => _layerDesignation = value;
        }
        /// <summary>
        /// True when no parsed layer is attached; otherwise true if either of the parsed layer's
        /// two virtual flags is set. An exception while reading them yields false.
        /// </summary>
        public bool IsVirtualLayer
        {
            get
            {
                try
                {
                    return ParsedHostLayer == null ? true : ParsedHostLayer.IsVirtualByCompoundLayerStructureInfo || ParsedHostLayer.IsVirtual;
                }
                catch { }
                return false;
            }
        }
        /// <summary>
        /// Source of all the geometry here; AnalyzeMembers branches on its runtime type (frame,
        /// paneling or combined).
        /// </summary>
        public  IParsedLayer ParsedHostLayer { get; set; }
        /// <summary>
        /// True when any parsed layer is marked main and has at least one element. Plate handling
        /// in AnalyzeFraming and LeaveOnlyOneMemberAsBottomOrTopStud depends on it.
        /// </summary>
        public bool IsMain => ParsedHostLayer.Layers.Any(x => x.IsMain && !x.LayerElements.IsNullOrEmptyIList());
        /// <summary>
        /// Interior and exterior face planes come from the first parsed layer only;
        /// CalculateNailsForSidings chooses between them by IsExteriorFromCore.
        /// </summary>
        public Plane PI => ParsedHostLayer.Layers[0].PI;

        public Plane PE => ParsedHostLayer.Layers[0].PE;
        /// <summary>
        /// Compound structure entry of the first parsed layer. Sheathing member height, the
        /// material lookup, the nailing configuration and DefineLayerType all read it.
        /// </summary>
        public CompoundStructureLayerInfo CompoundLayerInfo => ParsedHostLayer.Layers[0].CompoundLayerStructureInfo;
        /// <summary>
        /// Set by CalculateNailCurves to the configuration that the nailing-lines result reports as
        /// applied; copied into the insulation sub-layer.
        /// </summary>
        public CurrentCncNailingConfiguration CurrentLayerConfig { get; set; }
        public SheatingNailingConfig CurrentSheatingNailingConfigLayerConfig { get; set; }
        /// <summary>
        /// Curves from the last CalculateNailCurves call that produced any; null until then.
        /// </summary>
        public List<Curve> NailCurves { get; set; }
        public LayeredHostM ParentHost { get; set; }
        /// <summary>
        /// Bounding planes of the framed host, or null when ParentHost is null. Sub-frame corners
        /// are expressed relative to its Left, Bottom and Back planes.
        /// </summary>
        internal BoundingPlanes ParentBP => ParentHost?.FramedHost.BP;

        /// <summary>
        /// Export members of this layer. ExtractOpeningsFrames moves the members of opening frames
        /// out of this list into SubFrames.
        /// </summary>
        public List<MemberM> Members { get; set; } = new List<MemberM>();
        /// <summary>
        /// WIS members created by AnalyzeSills from the parsed layer's sills.
        /// </summary>
        public List<MemberM> Sills { get; set; } = new List<MemberM>();
        /// <summary>
        /// One entry per opening frame; after ExtractOpeningsFrames they are ordered by distance
        /// from the host's left plane.
        /// </summary>
        public List<SubFrameM> SubFrames = new List<SubFrameM>();
        /// <summary>
        /// Receives the insulation layer that AddInsulationSubLayer splits off a combined layer.
        /// </summary>
        public List<LayerM> SubLayers = new List<LayerM>();
        public LayerM()
        {

        }
        /// <summary>
        /// Delegates to the parsed layer, so ParsedHostLayer must be set.
        /// </summary>
        public override string ToString()
        {
            return ParsedHostLayer.ToString();
        }

        /// <summary>
        /// Only the horizontal and vertical siding designations count. The designation comes from
        /// the LayerDesignation property, including its fallback.
        /// </summary>
        public bool IsSidingLayer()
        {
            return LayerDesignation == LayerDesignationType.HorizontalSiding || LayerDesignation == LayerDesignationType.VerticalSiding;
        }

        /// <summary>
        /// Builds a readable layer name by trying sources in order: the designation, the first
        /// parsed layer's frame configuration type, its layer type from configuration, the compound
        /// layer function's enum name, and finally "Layer {LayerIndex}". Each later stage runs only
        /// while the text is still blank, and any exception returns an empty string.
        /// </summary>
        public string GetLayerComment()
        {
            try
            {
                string layerComment = "";
                // Sheathing and Panel designations both give "Sheathing". A designation without a
                // case leaves the text empty for the next stage.
                switch (LayerDesignation)
                {
                    case LayerDesignationType.MainFrame:
                        layerComment = "Main Frame";
                        break;
                    case LayerDesignationType.SecondaryFrame:
                        layerComment = "Secondary Frame";
                        break;
                    case LayerDesignationType.NailersMarking:
                        layerComment = "Marking of Nailers";
                        break;
                    case LayerDesignationType.HorizontalNailer:
                        layerComment = "Horizontal Nailers";
                        break;
                    case LayerDesignationType.VerticalNailer:
                        layerComment = "Vertical Nailers";
                        break;
                    case LayerDesignationType.HorizontalSiding:
                        layerComment = "Horizontal Sidings";
                        break;
                    case LayerDesignationType.VerticalSiding:
                        layerComment = "Vertical Sidings";
                        break;
                    case LayerDesignationType.Membrane:
                        layerComment = "Membrane";
                        break;
                    case LayerDesignationType.Insulation:
                        layerComment = "Insulation";
                        break;
                    case LayerDesignationType.Sheathing:
                    case LayerDesignationType.Panel:
                        layerComment = "Sheathing";
                        break;
                }

                if (string.IsNullOrWhiteSpace(layerComment))
                {
                    // Second source, reached only when the designation had no case.
                    switch (ParsedHostLayer.Layers[0].FramesConfigType)
                    {
                        case ConfigurationType.SecondaryFrame:
                            layerComment = "Secondary Frame";
                            break;
                        case ConfigurationType.MainFrame:
                            layerComment = "Main Frame";
                            break;
                        case ConfigurationType.HorizontalNailer:
                            layerComment = "Horizontal Nailers";
                            break;
                        case ConfigurationType.VerticalNailer:
                            layerComment = "Vertical Nailers";
                            break;
                        case ConfigurationType.HorizontalSiding:
                            layerComment = "Horizontal Sidings";
                            break;
                        case ConfigurationType.VerticalSiding:
                            layerComment = "Vertical Sidings";
                            break;
                    }
                }

                if (string.IsNullOrWhiteSpace(layerComment))
                {
                    // Here the Panel layer type gives "Paneling", unlike the Panel designation
                    // above, and Combined is named like Sheathing.
                    switch (ParsedHostLayer.Layers[0].LayerTypeFromConfig)
                    {
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Sheathing:
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Combined:
                            layerComment = "Sheathing";
                            break;
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Panel:
                            layerComment = "Paneling";
                            break;
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.SecondaryFrame:
                            layerComment = "Secondary Frame";
                            break;
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Frame:
                            layerComment = "Main Frame";
                            break;
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.HorizontalNailer:
                            layerComment = "Horizontal Nailers";
                            break;
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.VerticalNailer:
                            layerComment = "Vertical Nailers";
                            break;
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.HorizontalSiding:
                            layerComment = "Horizontal Sidings";
                            break;
                        case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.VerticalSiding:
                            layerComment = "Vertical Sidings";
                            break;
                    }
                }

                // Uses the Revit material function name, for instance Structure, for a layer that
                // none of the switches matched.
                if (string.IsNullOrWhiteSpace(layerComment) && CompoundLayerInfo?.Layer != null)
                {
                    layerComment = CompoundLayerInfo.Layer.Function.ToString();
                }

                if (string.IsNullOrWhiteSpace(layerComment))
                {
                    // Last fallback: LayerIndex 3 gives "Layer 3", and an unassigned index gives
                    // "Layer -1".
                    layerComment = $"Layer {LayerIndex}";
                }

                return layerComment;
            }
            catch { }
            return "";
        }
        /// <summary>
        /// Classifies the layer in order. A membrane or insulation compound function comes first,
        /// then the frame configuration type unless onlyByConfig is true, then the layer type from
        /// configuration, and otherwise Invalid. Errors while reading the compound function are
        /// ignored and the lookup goes on; errors in the later switches are not caught.
        /// </summary>
        public LayerDesignationType DefineLayerType(bool onlyByConfig = false)
        {
            try
            {
                // Only membrane and insulation functions decide here; any other function falls
                // through to the configuration switches.
                if (CompoundLayerInfo?.Layer != null)
                {
                    if (CompoundLayerInfo.Layer.Function == MaterialFunctionAssignment.Membrane)
                    {
                        return LayerDesignationType.Membrane;
                    }
                    if (CompoundLayerInfo.Layer.Function == MaterialFunctionAssignment.Insulation)
                    {
                        return LayerDesignationType.Insulation;
                    }
                }
            }
            catch { }
            // With onlyByConfig set, this stage is skipped. A layer whose frame configuration says
            // MainFrame but whose layer type says Sheathing is then classified as Sheathing.
            if (!onlyByConfig)
            {
                switch (ParsedHostLayer.Layers[0].FramesConfigType)
                {
                    case ConfigurationType.SecondaryFrame:
                        return LayerDesignationType.SecondaryFrame;
                    case ConfigurationType.MainFrame:
                        return LayerDesignationType.MainFrame;
                    case ConfigurationType.HorizontalNailer:
                        return LayerDesignationType.HorizontalNailer;
                    case ConfigurationType.VerticalNailer:
                        return LayerDesignationType.VerticalNailer;
                    case ConfigurationType.HorizontalSiding:
                        return LayerDesignationType.HorizontalSiding;
                    case ConfigurationType.VerticalSiding:
                        return LayerDesignationType.VerticalSiding;
                }
            }
            switch (ParsedHostLayer.Layers[0].LayerTypeFromConfig)
            {
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Sheathing:
                // Combined layer types count as sheathing, while Panel keeps its own designation.
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Combined:
                    return LayerDesignationType.Sheathing;
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Panel:
                    return LayerDesignationType.Panel;

                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.SecondaryFrame:
                    return LayerDesignationType.SecondaryFrame;
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.Frame:
                    return LayerDesignationType.MainFrame;
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.HorizontalNailer:
                    return LayerDesignationType.HorizontalNailer;
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.VerticalNailer:
                    return LayerDesignationType.VerticalNailer;
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.HorizontalSiding:
                    return LayerDesignationType.HorizontalSiding;
                case Revit.FramingExtensions4D.Frame.Layers.FrameLayerType.VerticalSiding:
                    return LayerDesignationType.VerticalSiding;
            }
            // Reached when neither configuration source has a matching case.
            return LayerDesignationType.Invalid;
        }

        /// <summary>
        /// Builds a plane with the frame normal through the midpoint of the compound layer's
        /// interior or exterior curve, chosen by layerPosition. Any other position, a missing curve
        /// or an exception gives null.
        /// </summary>
        private Plane CalculatePlane(LayerType layerPosition)
        {
            try
            {
                Curve surfaceCurveForOpeningCuts = null;
                switch (layerPosition)
                {
                    case LayerType.Interior:
                        surfaceCurveForOpeningCuts = CompoundLayerInfo.GetInteriorCurve(ParentHost.FramedHost.Frame.FrameVectors.Normal);
                        break;
                    case LayerType.Exterior:
                        surfaceCurveForOpeningCuts = CompoundLayerInfo.GetExteriorCurve(ParentHost.FramedHost.Frame.FrameVectors.Normal);
                        break;
                }
                if (surfaceCurveForOpeningCuts != null)
                {
                    return PlaneUtils.NewPlane(ParentHost.FramedHost.Frame.FrameVectors.Normal, surfaceCurveForOpeningCuts.GetMiddlePointOfCurve());
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Fills Members according to the kind of parsed layer, then fills Sills. A combined layer
        /// adds its framing to Members and turns its panel parts into an insulation sub-layer.
        /// ParentHost and DocH must be set, because the analysis reads them.
        /// </summary>
        internal void AnalyzeMembers()
        {
            if (ParsedHostLayer is ParsedLayerFrame)
            {
                Members.AddRange(AnalyzeFraming());
            }
            else if (ParsedHostLayer is ParsedLayerPaneling)
            {
                // The sheets of a paneling layer become members directly.
                Members.AddRange(AnalyzeSheathing());
            }
            else if (ParsedHostLayer is ParsedLayerCombined)
            {
                Members.AddRange(AnalyzeFraming());

                // Sheets of a combined layer go into a separate insulation sub-layer, not into
                // Members, and only when there are any.
                var partsAsInsulation = AnalyzeSheathing();
                if (!partsAsInsulation.IsNullOrEmptyIList())
                {
                    AddInsulationSubLayer(partsAsInsulation);
                }
            }
            // The null-conditional yields null when no parsed layer is set, and the ?? false turns
            // that into skipping the sill pass.
            if (!ParsedHostLayer?.Sills.IsNullOrEmptyIList() ?? false)
            {
                AnalyzeSills();
            }
        }

        /// <summary>
        /// Turns each parsed sill into a WIS member. Width is read from the cached WisH property
        /// and unboxed as double. An exception ends the loop, and the sills added before it stay.
        /// </summary>
        private void AnalyzeSills()
        {
            try
            {
                foreach (IParsedElement beam in ParsedHostLayer.Sills)
                {
                    MemberM sillM = new MemberM
                    {
                        DocHolder = DocH,
                        ParsedElement = beam,
                        ParentLayer = this,
                        MemberType = ComponentType.WIS,
                        Length = beam.L_by_Solids,
                        Width = (double)beam.AdditionalCachedProperties["WisH"],
                        Height = beam.H_by_Solids,
                        CornerPoints = beam.CornerPoints()
                    };
                    Sills.Add(sillM);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Creates a member for each parsed beam that has at least one cut; beams without cuts are
        /// left out. HelperUtils.DefineComponentType sets the type from the host, all total frames
        /// of the layer and the frame orientation. Plates are then reduced and the list sorted; on
        /// a main layer, bottom plates and then top plates are moved to the front.
        /// </summary>
        private List<MemberM> AnalyzeFraming()
        {
            List<MemberM> resultList = new List<MemberM>();
            // A combined layer exposes its framing part through Framings. Any other kind yields
            // null and an empty list.
            ParsedLayerFrame ParserLayer = ParsedHostLayer as ParsedLayerFrame ?? (ParsedHostLayer as ParsedLayerCombined)?.Framings;
            if (ParserLayer == null)
            {
                return resultList;
            }
            for (int i = 0; i < ParserLayer.ParsedBeams.Count; i++)
            {
                IParsedBeamWithCuts beamParser = ParserLayer.ParsedBeams[i];
                if (!beamParser.Cuts.IsNullOrEmptyIList())
                {
                    MemberM member = new MemberM()
                    {
                        DocHolder = DocH,
                        MemberGeometryParser = beamParser,
                        ParentLayer = this,
                        MemberType = HelperUtils.DefineComponentType(beamParser.ParsedBeam as IParsedElement,
                            ParentHost.FramedHost.Frame.HostElement,
                            ParserLayer.Layers.SelectMany(x => x.LayerTotalFrames).ToList(),
                            ParentHost.FramedHost.Frame.FrameVectors,
                            ParentHost.Rotated90Clockwise),
                        Length = beamParser.ParsedBeam.L_by_Solids,
                        Width = beamParser.ParsedBeam.b(),
                        Height = beamParser.ParsedBeam.h(),
                        CornerPoints = beamParser.ParsedBeam.CornerPoints()
                    };
                    resultList.Add(member);
                }
            }

            //Обработка TopPlate/BottomPlate
            if (!resultList.IsNullOrEmptyIList())
            {
                // These two calls must come before sorting, because they take plates out and
                // append them at the end of the list.
                resultList = LeaveOnlyOneMemberAsBottomOrTopStud(resultList, ComponentType.BottomPlate, ParentHost.FramedHost.Frame.FrameAnalyzerConfig.ExportConfig.FrameElementsConfig.ExportOnlyOneBottomPlate);
                resultList = LeaveOnlyOneMemberAsBottomOrTopStud(resultList, ComponentType.TopPlate, ParentHost.FramedHost.Frame.FrameAnalyzerConfig.ExportConfig.FrameElementsConfig.ExportOnlyOneTopPlate);

                // Sort key is the bottom-left corner in frame coordinates: X first, then Y for
                // ties.
                resultList = resultList.OrderBy(x => x.CornerPoints.BLPbyFrameBP.X).ThenBy(x => x.CornerPoints.BLPbyFrameBP.Y).ToList();

                // Only a main layer still has plate types here;
                // LeaveOnlyOneMemberAsBottomOrTopStud has already turned the plates of other
                // layers into horizontal studs.
                if (IsMain)
                {
                    var BottomStudList = resultList.FindAll(x => x.MemberType == ComponentType.BottomPlate);
                    var TopStudList = resultList.FindAll(x => x.MemberType == ComponentType.TopPlate);
                    resultList.RemoveAll(x => x.MemberType == ComponentType.BottomPlate || x.MemberType == ComponentType.TopPlate);

                    if (!BottomStudList.IsNullOrEmptyIList())
                    {
                        BottomStudList = BottomStudList.OrderBy(x => x.CornerPoints.BLPbyFrameBP.X).ThenBy(x => x.CornerPoints.BLPbyFrameBP.Y).ToList();
                        resultList.InsertRange(0, BottomStudList);
                    }
                    if (!TopStudList.IsNullOrEmptyIList())
                    {
                        TopStudList = TopStudList.OrderBy(x => x.CornerPoints.BLPbyFrameBP.X).ThenBy(x => x.CornerPoints.BLPbyFrameBP.Y).ToList();
                        // Top plates go right after the bottom plates. For example, bottom plates
                        // B1 and B2 and top plate T1 give B1, B2, T1, followed by the other
                        // members in sorted order.
                        resultList.InsertRange(BottomStudList?.Count ?? 0, TopStudList);
                    }


                }
            }

            return resultList;
        }

        /// <summary>
        /// Keeps one row of plates of studType and turns the rest into horizontal studs, changing
        /// MemberType on the members and the passed list in place. On a non-main layer, every plate
        /// of that type is demoted. On a main layer the plates are sorted by Z, X and Y (Y
        /// descending for top plates) and the first one stays. Later plates are demoted when
        /// leaveOnlyOne is set or their Y differs from the first's. All of them are appended after
        /// the other members.
        /// </summary>
        private List<MemberM> LeaveOnlyOneMemberAsBottomOrTopStud(List<MemberM> layerMembers, ComponentType studType, bool leaveOnlyOne)
        {
            try
            {
                if (layerMembers.Any(x => x.MemberType == studType))
                {
                    if (!IsMain)
                    {
                        foreach (var item in layerMembers)
                        {
                            if (item.MemberType == studType)
                            {
                                item.MemberType = ComponentType.HorizontalStud;
                            }
                        }
                        return layerMembers;
                    }

                    List<MemberM> specificTypeElements = layerMembers.FindAll(x => x.MemberType == studType);
                    layerMembers.RemoveAll(x => x.MemberType == studType);

                    // geometrical sorting
                    if (studType == ComponentType.TopPlate)
                    {
                        specificTypeElements = specificTypeElements.OrderBy(z => z.CornerPoints.BLPbyFrameBP.Z).ThenBy(x => x.CornerPoints.BLPbyFrameBP.X).ThenByDescending(x => x.CornerPoints.BLPbyFrameBP.Y).ToList();
                    }
                    else
                    {
                        specificTypeElements = specificTypeElements.OrderBy(z => z.CornerPoints.BLPbyFrameBP.Z).ThenBy(x => x.CornerPoints.BLPbyFrameBP.X).ThenBy(x => x.CornerPoints.BLPbyFrameBP.Y).ToList();
                    }

                    // Reference Y of the first sorted plate, used for either plate type. Example:
                    // plates at Y 0, 0 and 0.15 with leaveOnlyOne false keep both plates at 0 and
                    // make the one at 0.15 a horizontal stud. With leaveOnlyOne true, only the
                    // first plate stays.
                    double middleTopPlate = specificTypeElements[0].CornerPoints.BLPbyFrameBP.Y;
                    layerMembers.Add(specificTypeElements[0]);
                    for (int i = 1; i < specificTypeElements.Count; i++)
                    {
                        if (leaveOnlyOne || !DoubleExtensionMethods.IsDoubleEqual(middleTopPlate, specificTypeElements[i].CornerPoints.BLPbyFrameBP.Y))
                        {
                            specificTypeElements[i].MemberType = ComponentType.HorizontalStud;
                        }
                        layerMembers.Add(specificTypeElements[i]);
                    }
                }
            }
            catch (Exception) { }
            // An exception returns the list in whatever state it had reached.
            return layerMembers;
        }

        /// <summary>
        /// Creates one member per sheet of the paneling part. The type comes from the first layer's
        /// designation, except that sheets of a combined layer are typed Insulation. The result is
        /// sorted by frame-relative bottom-left X, then Y. An exception returns the members
        /// gathered so far, unsorted.
        /// </summary>
        private List<MemberM> AnalyzeSheathing()
        {
            List<MemberM> resultList = new List<MemberM>();
            try
            {
                ParsedLayerPaneling ParserLayer = ParsedHostLayer as ParsedLayerPaneling ?? (ParsedHostLayer as ParsedLayerCombined)?.Panels;
                if (ParserLayer == null)
                {
                    return resultList;
                }
                if (!ParserLayer.Sheets.IsNullOrEmptyIList())
                {
                    List<Part> parts = ParserLayer.Layers.SelectMany(x => x.LayerParts).ToList();
                    foreach (var parserSheat in ParserLayer.Sheets)
                    {
                        // Each sheet is expected to be a ParsedSheat; any other type makes the
                        // following property reads throw, and the outer catch ends the loop.
                        ParsedSheat parsedSheat = parserSheat as ParsedSheat;
                        MemberM member = new MemberM()
                        {
                            DocHolder = DocH,
                            PartE = parsedSheat.E,
                            ParentLayer = this,
                            MemberType = HelperUtils.DefineComponentType(ParserLayer.Layers[0].LayerDesignation),
                            ParserLayer = ParserLayer,
                            ParsedSheat = parserSheat,
                            CornerPoints = parsedSheat.CornerPoints
                        };
                        if (ParsedHostLayer is ParsedLayerCombined)
                        {
                            member.MemberType = ComponentType.Insulation;
                        }
                        // Length runs from bottom-left to bottom-right and width from bottom-left
                        // to top-left. For example, BLP (0,0,0), BRP (2.4,0,0) and TLP (0,0,1.2)
                        // give length 2.4 and width 1.2. Height is the compound layer thickness.
                        member.Length = parsedSheat.CornerPoints.BLP.DistanceTo(parsedSheat.CornerPoints.BRP);
                        member.Width = parsedSheat.CornerPoints.BLP.DistanceTo(parsedSheat.CornerPoints.TLP);
                        member.Height = CompoundLayerInfo.Layer.Width;

                        // The material index comes from the integer "Material Index" parameter of
                        // the layer material; it stays unset when the material or the parameter is
                        // absent.
                        var matIndexParam = (CollectorUtils.GetElement(DocH.Doc, CompoundLayerInfo.Layer.MaterialId) as Material)?.GetParameter("Material Index");
                        if (matIndexParam != null)
                        {
                            member.MaterialIndex = matIndexParam.AsInteger();
                        }

                        resultList.Add(member);
                    }
                    if (!resultList.IsNullOrEmptyIList())
                    {
                        resultList = resultList.OrderBy(x => x.CornerPoints.BLPbyFrameBP.X).ThenBy(x => x.CornerPoints.BLPbyFrameBP.Y).ToList();
                    }
                }
            }
            catch { }
            return resultList;
        }

        /// <summary>
        /// Finds the active sheathing nailing configuration for this layer. It then asks the nailer
        /// provider for a nailing-lines provider by sheathing layer number and runs it on this
        /// paneling layer. Only when curves come back are they optionally drawn and the configs and
        /// curves stored; otherwise earlier values stay. Any exception is swallowed.
        /// </summary>
        internal void CalculateNailCurves(SheatingNailingConfig cncNailingConfig, INailerProvider nailerProvider)
        {
            try
            {
                 var lcnc = CompoundLayerInfo;
                var currentCncNailingConfiguration = new CurrentCncNailingConfigurationProvider(ParentHost.FramedHost.Frame)
                    .GetCurrentCncNailingConfiguration(
                       lcnc,
                       cncNailingConfig.GetAsCncNailingConfig());
                if (currentCncNailingConfiguration == null)
                {
                    return;
                }

                // A null nailerProvider or a null intermediate provider leaves locator null, so
                // nothing is stored. The nailer filter is chosen per sheathing layer number.
                NailingLinesProviderResult locator = nailerProvider != null ? nailerProvider
                    .Provide(new NailerProviderArgs(currentCncNailingConfiguration.SheathingLayerNumber, cncNailingConfig))
                    ?.Provide(new NailingLinesProviderArgs(ParentHost.FramedHost, ParsedHostLayer as ParsedLayerPaneling, cncNailingConfig, cncNailingConfig.GetNailersFilterForLayer(currentCncNailingConfiguration.SheathingLayerNumber), fi => false) { CurrentLayerConfig = currentCncNailingConfiguration}) : null;
                if (locator != null && !locator.NailCurves.IsNullOrEmptyIList())
                {
                    if (cncNailingConfig.DrawNailingLines)
                    {
                        // Curves are drawn only when DrawNailingLines is on, and the document is
                        // regenerated once after all of them are drawn.
                        locator.NailCurves.ForEach(nc =>
                        {
                            nc.C.DrawCurve(DocH.Doc, false, false);
                        });
                        DocH.RegenerateDocument();
                    }
                    CurrentSheatingNailingConfigLayerConfig = cncNailingConfig;
                    CurrentLayerConfig = locator.AppliedConfig;
                    // Only the curve part of each nailing-line result is kept.
                    NailCurves = locator.NailCurves.Select(x => x.C).ToList();
                }
            }
            catch { }
        }

        /// <summary>
        /// Computes nail points for a siding layer. Each relevant siding axis and each nailer axis
        /// of the nearest matching nailer layer are projected onto the siding layer face. Where a
        /// nailer crosses a siding, or covers one of its ends, points are laid out across the
        /// siding width and shifted by the side or end offsets. Points that fall in nailing-free
        /// zones or outside either bounding box are dropped; the rest are appended to SidingNails
        /// with their projection onto the nailer face.
        /// </summary>
        internal void CalculateNailsForSidings(IFilter<Element> sidingElementsFiltering, IFilter<Element> nailerElementsFiltering, XAxisSettings layoutSettings, List<BoundingPlanes> nailingFreeZoneBP)
        {

            // Null filters are replaced by EmptyFilter instances, so Belongs can be called below
            // without null checks.
            sidingElementsFiltering = sidingElementsFiltering ?? new EmptyFilter<Element>();
            nailerElementsFiltering = nailerElementsFiltering ?? new EmptyFilter<Element>();

            // Nails sit on the exterior face for layers outside the core, and on the interior face
            // otherwise.
            var sidelayerPlane = CompoundLayerInfo.IsExteriorFromCore ? PE : PI;

            // Vertical sidings look for vertical nailers; any other designation looks for
            // horizontal nailers.
            LayerDesignationType searchType = ParsedHostLayer.Layers[0].LayerDesignation == LayerDesignationType.VerticalSiding ?
            LayerDesignationType.VerticalNailer : LayerDesignationType.HorizontalNailer;
            if (!Members.IsNullOrEmptyIList())
            {
                if (Members.Any(x => x.MemberGeometryParser != null && x.MemberGeometryParser.ParsedBeam != null && x.MemberGeometryParser.ParsedBeam != null))
                {

                    /// the sidings, for which it's necessary to define point
                    var relevantSidings = Members.FindAll(x => x.MemberGeometryParser != null && x.MemberGeometryParser.ParsedBeam != null && sidingElementsFiltering.Belongs(x.MemberGeometryParser?.ParsedBeam?.E));
                    if (relevantSidings.IsNullOrEmptyIList())
                    {
                        return;// не найдено сайдингов (relevantSidings.Count == 0)
                    }
                    // Picks the matching nailer layer closest by index; OrderBy is stable, so ties
                    // keep the earlier layer in ParentHost.Layers. Example: this layer at index 5,
                    // with matching layers at 2 and 4, picks index 4.
                    LayerM nailingLayersByConfig = ParentHost.Layers
                        .FindAll(x => x.ParsedHostLayer?.Layers[0].LayerDesignation == searchType).OrderBy(x =>  Math.Abs(LayerIndex - x.LayerIndex)).FirstOrDefault();       

                    if (nailingLayersByConfig == null) 
                    {
                        return;// не найдены слои для крепления соответсвующие конфигурации (nailingLayersByConfig == null)
                    }
                    // The nailer face is the opposite one to the face chosen for the siding layer:
                    // PI when the siding uses PE, and PE otherwise.
                    var nailinglayerPlane = CompoundLayerInfo.IsExteriorFromCore ? nailingLayersByConfig.PI : nailingLayersByConfig.PE;
                    if (nailingLayersByConfig != null && nailingLayersByConfig.Members != null)
                    {
                        if (nailingLayersByConfig.Members.Any(x => x.MemberGeometryParser != null && x.MemberGeometryParser.ParsedBeam != null && x.MemberGeometryParser.ParsedBeam != null))
                        {
                            // рассчет проекций нейлеров на плоскость слоя сайдинга

                            List<Tuple<Line, IParsedBeam>> projectedNailerLines = new List<Tuple<Line, IParsedBeam>>();

                            // A nailer needs an element and must pass the nailer filter.
                            var relevantNailers = nailingLayersByConfig.Members.FindAll(c => c.MemberGeometryParser != null && c.MemberGeometryParser.ParsedBeam != null && c.MemberGeometryParser.ParsedBeam.E != null && c.MemberGeometryParser.ParsedBeam != null && (nailerElementsFiltering?.Belongs(c.MemberGeometryParser.ParsedBeam.E) ?? true));
                            if (!relevantNailers.IsNullOrEmptyIList())
                            {
                                // Each nailer axis is projected onto the siding face and kept with
                                // its parsed beam, whose bounding planes are used later.
                                relevantNailers.ForEach(x => projectedNailerLines.Add(
                                    Tuple.Create<Line, IParsedBeam>(
                                        ProjectionUtils.LineProjectationOnPlane(
                                            sidelayerPlane,
                                            x.MemberGeometryParser.ParsedBeam.LC_by_Solids as Line),
                                            x.MemberGeometryParser.ParsedBeam)));

                                // Shift direction for nails in the middle of a siding:
                                // bottom-to-top for vertical sidings, left-to-right otherwise.
                                XYZ normalByFrame = ParsedHostLayer.Layers[0].LayerDesignation == LayerDesignationType.VerticalSiding ? ParentHost.FramedHost.Frame.FrameVectors.BottomToTop : ParentHost.FramedHost.Frame.FrameVectors.LeftToRight;

                                if (!projectedNailerLines.IsNullOrEmptyIList())
                                {
                                    projectedNailerLines.RemoveAll(x => x == null);
                                    if (!projectedNailerLines.IsNullOrEmptyIList())
                                    {
                                        // All three offsets are saved. SideOffset is set to zero
                                        // while layouts are computed and restored after the loop;
                                        // the saved value becomes the default shift for middle
                                        // nails.
                                        double sideOffset = layoutSettings.SideOffset;
                                        double freeEndOffset = layoutSettings.FreeEndOffset;
                                        double splitEndOffset = layoutSettings.SplitEndOffset;
                                        layoutSettings.SideOffset = 0;
                                        var rule = new SDRule() { XAxis = layoutSettings };
                                        // Finds which other sidings touch the current one, so that
                                        // joined ends can be marked.
                                        ConnectedParsedBeamsCollectorByAnyBoundingPlaneIntersectionUncutedLines ConnectedBeamCollector = new ConnectedParsedBeamsCollectorByAnyBoundingPlaneIntersectionUncutedLines(true);
                                        var otherbeams = relevantSidings.Select(x => x.MemberGeometryParser.ParsedBeam).ToList();

                                        foreach (var siding in relevantSidings)
                                        {
                                            try
                                            {
                                                // Sidings flagged with the build-in-place parameter
                                                // get no nails.
                                                if (siding.MemberGeometryParser != null && siding.MemberGeometryParser.ParsedBeam != null && siding.MemberGeometryParser.ParsedBeam.E != null && siding.MemberGeometryParser.ParsedBeam != null && !siding.MemberGeometryParser.ParsedBeam.E.GetParameterValueAsBooleanNotNullable(CNC_Constanst.Parameter_Build_in_Place))
                                                {
                                                    var sidingProj = ProjectionUtils.LineProjectationOnPlane(sidelayerPlane, siding.MemberGeometryParser.ParsedBeam.LC_by_Solids as Line);
                                                    // Both ends start as Fixed. An end touching a
                                                    // collinear siding becomes FreeEnd and later gets
                                                    // splitEndOffset instead of freeEndOffset.
                                                    BeamEndType positionLeftByPlane = BeamEndType.Fixed;
                                                    BeamEndType positionRightByPlane = BeamEndType.Fixed;
                                                    // An unbounded copy of the projected axis finds the
                                                    // other sidings lying on the same line, within
                                                    // 0.001, excluding this siding by UniqueId.
                                                    var inspectionCurve = sidingProj.Clone();
                                                    inspectionCurve.MakeUnbound();
                                                    var intersectedBeams = otherbeams.FindAll(x => x.E.UniqueId != siding.MemberGeometryParser.ParsedBeam.E.UniqueId && sidelayerPlane.Project(x.LC_by_Solids).IsOnCurve(inspectionCurve, 0.001));
                                                    if (intersectedBeams != null && intersectedBeams.Count > 0)
                                                    {
                                                        var connectedBeams = ConnectedBeamCollector.CollectConnectedBeams(siding.MemberGeometryParser.ParsedBeam, intersectedBeams);
                                                        // A connection at the Left position marks the left
                                                        // end; one at End marks the right end.
                                                        var leftConnections = connectedBeams?.Any(x => x.Position == CutPosition.Left) ?? false;
                                                        var rightConnections = connectedBeams?.Any(x => x.Position == CutPosition.End) ?? false;
                                                        if (leftConnections)
                                                        {
                                                            positionLeftByPlane = BeamEndType.FreeEnd;
                                                        }
                                                        if (rightConnections)
                                                        {
                                                            positionRightByPlane = BeamEndType.FreeEnd;
                                                        }
                                                    }

                                                    foreach (var projectedNailerLine in projectedNailerLines)
                                                    {
                                                        bool isIntersect = false;
                                                        Plane roofupperSidePlane = null;
                                                        Plane rooflowerSidePlane = null;
                                                        // The nailer's side planes relative to the siding
                                                        // face bound its footprint; they are returned
                                                        // through the ref arguments.
                                                        projectedNailerLine.Item2.BP.FindLeftRightSidePlanesForCutPossition(sidelayerPlane, ref roofupperSidePlane, ref rooflowerSidePlane);
                                                        List<XYZ> intersection = IntersectionUtils.FindLineIntersectionsReal(sidingProj, new List<Line>() { projectedNailerLine.Item1 });
                                                        // When the projected axes do not cross, the nailer
                                                        // may still overlap the siding. The siding axis is
                                                        // tested against the nailer's upper side plane and
                                                        // then its lower one, and isIntersect records that
                                                        // the match came from a side plane.
                                                        if (intersection.IsNullOrEmptyIList())
                                                        {
                                                            var intersectionleftPlane = roofupperSidePlane.Intersect(sidingProj, false);
                                                            if (intersectionleftPlane != null)
                                                            {
                                                                isIntersect = true;
                                                                intersection = new List<XYZ>() { intersectionleftPlane };
                                                            }
                                                            if (intersectionleftPlane == null)
                                                            {
                                                                var intersectionrightPlane = rooflowerSidePlane.Intersect(sidingProj, false);
                                                                if (intersectionrightPlane != null)
                                                                {
                                                                    isIntersect = true;
                                                                    intersection = new List<XYZ>() { intersectionrightPlane };
                                                                }
                                                            }

                                                        }
                                                        if (!intersection.IsNullOrEmptyIList())
                                                        {
                                                            Plane sidingLeftSidePlane = null;
                                                            Plane sidingRightSidePlane = null;
                                                            // The siding's side planes bound it across its
                                                            // width; both are needed to build the crossing
                                                            // segment.
                                                            siding.MemberGeometryParser.ParsedBeam.BP.FindLeftRightSidePlanesForCutPossition(sidelayerPlane, ref sidingLeftSidePlane, ref sidingRightSidePlane);
                                                            if (sidingLeftSidePlane != null && sidingRightSidePlane != null)
                                                            {
                                                                try
                                                                {

                                                                    // crossingLine runs across the siding width along
                                                                    // the nailer axis, and the nails are laid out on it.
                                                                    var pointL = sidingLeftSidePlane.Intersect(projectedNailerLine.Item1, true);
                                                                    var pointR = sidingRightSidePlane.Intersect(projectedNailerLine.Item1, true);

                                                                    Line crossingLine = pointL.NewLine(pointR, true) as Line; //проекция слоя сидингов в направлении слоя с нейлерами
                                                                    // crossingLargeLine is the part of the siding axis
                                                                    // that the nailer covers, between the nailer's two
                                                                    // side planes.
                                                                    var upperpointLarge = roofupperSidePlane.Intersect(sidingProj, true);
                                                                    var lowerpointLarge = rooflowerSidePlane.Intersect(sidingProj, true);
                                                                    var crossingLargeLine = upperpointLarge.NewLine(lowerpointLarge, true) as Line;
                                                                    // A nailer found only through a side plane is
                                                                    // skipped unless it covers one of the siding's ends.
                                                                    if (isIntersect && !crossingLargeLine.IsOnCurve(sidingProj.EndPoint(0), 0.001) && !crossingLargeLine.IsOnCurve(sidingProj.EndPoint(1), 0.001))
                                                                    {
                                                                        continue;
                                                                    }
                                                                    // When the nailer covers a siding end, the crossing
                                                                    // segment is rebuilt through that end point in the
                                                                    // same direction. End 1 wins if both ends are
                                                                    // covered.
                                                                    if (crossingLargeLine.IsOnCurve(sidingProj.EndPoint(0), 0.001) || crossingLargeLine.IsOnCurve(sidingProj.EndPoint(1), 0.001))
                                                                    {
                                                                        var newLinePoint = sidingProj.EndPoint(0).NewLine(crossingLine.Direction, false);
                                                                        if (crossingLargeLine.IsOnCurve(sidingProj.EndPoint(1), 0.001))
                                                                        {
                                                                            newLinePoint = sidingProj.EndPoint(1).NewLine(crossingLine.Direction, false);
                                                                        }
                                                                        var pointLarge = sidingLeftSidePlane.Intersect(newLinePoint, true);
                                                                        var lowerLarge = sidingRightSidePlane.Intersect(newLinePoint, true);
                                                                        crossingLine = pointLarge.NewLine(lowerLarge, true) as Line;
                                                                    }
                                                                    // Middle unless either segment contains an end
                                                                    // point. End 0 is checked first and gives Left; end
                                                                    // 1 gives End.
                                                                    var cutPos = CutPosition.Middle;
                                                                    if (crossingLine.IsOnCurve(sidingProj.EndPoint(0), 0.001) || crossingLargeLine.IsOnCurve(sidingProj.EndPoint(0), 0.001))
                                                                    {
                                                                        cutPos = CutPosition.Left;
                                                                    }
                                                                    else if (crossingLine.IsOnCurve(sidingProj.EndPoint(1), 0.001) || crossingLargeLine.IsOnCurve(sidingProj.EndPoint(1), 0.001))
                                                                    {
                                                                        cutPos = CutPosition.End;
                                                                    }
                                                                    // DetailsLayouter produces the layout points along
                                                                    // the crossing segment, using the rule built from
                                                                    // the layout settings.
                                                                    var layoutLocations = new DetailsLayouter(null, rule, DocH.Doc, null, null).GetDetailLayouts(crossingLine);
                                                                    foreach (var layoutLocation in layoutLocations)
                                                                    {
                                                                        foreach (var layoutP in layoutLocation.LayoutPoints())
                                                                        {
                                                                            // Points inside any nailing-free zone, within a
                                                                            // tolerance of 0.017, are dropped.
                                                                            if(nailingFreeZoneBP != null && nailingFreeZoneBP.Any(nfz => nfz.IsPointInside(layoutP.LayoutLocation, true, 0.017)))
                                                                            {
                                                                                continue;
                                                                            }
                                                                            double endOffset = sideOffset;
                                                                            XYZ offsetDirection = normalByFrame;
                                                                            // End nails are shifted along the normal of the
                                                                            // siding's opposite side plane: from the left end
                                                                            // along the Right plane normal, from the other end
                                                                            // along the Left plane normal.
                                                                            if ((cutPos == CutPosition.Left || cutPos == CutPosition.End))
                                                                            {
                                                                                if (cutPos == CutPosition.Left)
                                                                                {
                                                                                    offsetDirection = siding.MemberGeometryParser.ParsedBeam.BP.Right.Normal;
                                                                                }
                                                                                else
                                                                                {
                                                                                    offsetDirection = siding.MemberGeometryParser.ParsedBeam.BP.Left.Normal;
                                                                                }
                                                                                // A joined end uses splitEndOffset and an unjoined
                                                                                // end uses freeEndOffset. Example: with
                                                                                // splitEndOffset 0.1, a nail at a joined left end
                                                                                // moves 0.1 along the Right plane normal, while a
                                                                                // middle nail moves sideOffset along normalByFrame.
                                                                                if ((cutPos == CutPosition.Left && positionLeftByPlane == BeamEndType.FreeEnd))
                                                                                {
                                                                                    endOffset = splitEndOffset;
                                                                                }
                                                                                else if ((cutPos == CutPosition.End && positionRightByPlane == BeamEndType.FreeEnd))
                                                                                {
                                                                                    endOffset = splitEndOffset;
                                                                                }
                                                                                else if ((cutPos == CutPosition.Left || cutPos == CutPosition.End))
                                                                                {
                                                                                    endOffset = freeEndOffset;
                                                                                }
                                                                            }
                                                                            var locationPoint = layoutP.LayoutLocation + offsetDirection * endOffset;

                                                                            // The point is projected along the face normal onto
                                                                            // the nailer's plane with that normal, and then onto
                                                                            // the siding's. It is dropped when a projection
                                                                            // falls outside the matching bounding planes
                                                                            // (tolerance 0.017). Exceptions in this check keep
                                                                            // the point.
                                                                            try {
                                                                                var planeByProjectedParser = projectedNailerLine.Item2.BP.FindPlaneByNormal(sidelayerPlane.Normal, false);
                                                                                if (planeByProjectedParser != null) {
                                                                                    var intersectionLine = locationPoint.NewLine(sidelayerPlane.Normal, false);
                                                                                    var point = planeByProjectedParser.Intersect(intersectionLine, true);
                                                                                    if(point != null && !projectedNailerLine.Item2.BP.IsPointInside(point, true, 0.017)) {
                                                                                        continue;
                                                                                    }
                                                                                }
                                                                                var planeByBeam = siding.MemberGeometryParser.ParsedBeam.BP.FindPlaneByNormal(sidelayerPlane.Normal, false);
                                                                                if (planeByBeam != null) {
                                                                                    var intersectionLine = locationPoint.NewLine(sidelayerPlane.Normal, false);
                                                                                    var point = planeByBeam.Intersect(intersectionLine, true);
                                                                                    if (point != null && !siding.MemberGeometryParser.ParsedBeam.BP.IsPointInside(point, true, 0.017)) {
                                                                                        continue;
                                                                                    }

                                                                                }
                                                                            }
                                                                            catch {
                                                                            
                                                                            }

                                                                            // Item1 stays on the siding face; Item2 is its
                                                                            // projection onto the nailer layer face.
                                                                            SidingNails.Add(new Tuple<XYZ, XYZ, MemberM>(locationPoint, ProjectionUtils.PointProjectionOnPlane(nailinglayerPlane, locationPoint), siding));
                                                                        }
                                                                    }
                                                                }
                                                                catch
                                                                {

                                                                }

                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        // Restores the SideOffset that was set to zero before the
                                        // loop.
                                        layoutSettings.SideOffset = sideOffset;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives each bottom and top plate that carries beam markings a list of the layer members
        /// those markings point to.
        /// </summary>
        internal void CalculateStudPositionMarkingsForTopAndBottomStuds(MarkingConfigVM markingConfig)
        {
            if (!Members.IsNullOrEmptyIList())
            {
                // Only plates whose parsed beam has at least one marking are considered.
                var studs = Members.FindAll(x => (x.MemberType == ComponentType.BottomPlate || x.MemberType == ComponentType.TopPlate) && x.MemberGeometryParser.ParsedBeam != null && !x.MemberGeometryParser.ParsedBeam.BeamMarkings().IsNullOrEmptyIList());
                CalculateMarkingPositions(studs, markingConfig);
            }

        }

        /// <summary>
        /// For each plate, keeps the markings the marking config allows whose marked element is
        /// still in Members, matched by UniqueId. StudMarkings is replaced only when at least one
        /// marking survives; otherwise the earlier value stays.
        /// </summary>
        private void CalculateMarkingPositions(List<MemberM> studs, MarkingConfigVM markingConfig)
        {
            if (!studs.IsNullOrEmptyIList())
            {
                foreach (var stud in studs)
                {
                    List<PositionMarking> possitionMarkings = new List<PositionMarking>();
                    foreach (var mi in stud.MemberGeometryParser.ParsedBeam.BeamMarkings())
                    {
                        // A marking passes when plate positions are enabled, or when the marked
                        // element counts as a stud and stud positions are enabled.
                        if ((mi.Beam.E.IsStudByContainsOrEmptyUsage() && markingConfig.StudsMarkingRules.CommonNamingRule.PrintMembersPositions) ||
                            (markingConfig.PlatesMarkingRules.CommonNamingRule.PrintMembersPositions))
                        {
                            // Members that ExtractOpeningsFrames moved into SubFrames are no
                            // longer in Members, so their markings are not found if that method
                            // ran first.
                            var markElem = Members.Find(x => x.MemberGeometryParser != null && x.MemberGeometryParser.ParsedBeam != null && x.MemberGeometryParser.ParsedBeam.E != null && x.MemberGeometryParser.ParsedBeam.E.UniqueId == mi.MarkedUID);
                            if (markElem != null)
                            {
                                possitionMarkings.Add(new PositionMarking()
                                {
                                    MarkedMember = markElem,
                                    Marking = mi
                                });
                            }
                        }
                    }
                    if (!possitionMarkings.IsNullOrEmptyIList())
                    {
                        stud.StudMarkings = possitionMarkings;
                    }
                }
            }

        }

        /// <summary>
        /// Builds a SubFrameM for each opening of each total frame in the framing part. Each one
        /// gets bounding planes from the opening's beams and the layer faces, four corners on the
        /// host back plane with frame-relative copies, and the members whose elements belong to the
        /// opening. Those members are taken out of Members, and the sub-frames are then ordered by
        /// distance from the host's left plane.
        /// </summary>
        internal void ExtractOpeningsFrames()
        {
            try
            {
                ParsedLayerFrame ParserLayer = ParsedHostLayer as ParsedLayerFrame;
                if (ParsedHostLayer is ParsedLayerCombined)
                {
                    ParserLayer = (ParsedHostLayer as ParsedLayerCombined)?.Framings;
                }
                if (ParserLayer == null)
                {
                    return;
                }
                var totalFrames = ParserLayer.Layers.SelectMany(x => x.LayerTotalFrames).ToList();
                if (!totalFrames.IsNullOrEmptyIList())
                {
                    foreach (TotalFrame totalFrame in totalFrames)
                    {
                        if (!totalFrame.FrameOpenings.IsNullOrEmptyIList())
                        {
                            foreach (FrameOpening frameOpening in totalFrame.FrameOpenings)
                            {
                                var frameBeams = frameOpening.GetAllBeams(DocH.Doc, false, false);
                                if (frameBeams != null && frameBeams.Count() > 0)
                                {
                                    var openingFrameBP = ModelParsingUtils.DefineBoundingPlanesByMainFrame(frameBeams.ToList<Element>(), PI, PE, ParentHost.FramedHost.Frame.FrameVectors);
                                    if (openingFrameBP != null)
                                    {
                                        // The corner list is read as BLP, TLP, TRP and BRP at
                                        // indices 0 to 3. Fewer than four points throws, and the
                                        // outer catch then ends the extraction with the sub-frames
                                        // already collected, unsorted.
                                        List<XYZ> points = openingFrameBP.GetCornerPointsOfPlanesIntersectingPlane(ParentHost.FramedHost.BP.Back);
                                        if (!points.IsNullOrEmptyIList())
                                        {
                                            // Each corner is also recalculated against the host's
                                            // Left, Bottom and Back planes through ParentBP, which
                                            // needs ParentHost.
                                            SubFrameM subFrame = new SubFrameM()
                                            {
                                                BP = openingFrameBP,
                                                BLP = points[0],
                                                BLPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(DocH.Doc, points[0], ParentBP.Left, ParentBP.Bottom, ParentBP.Back, false),
                                                TLP = points[1],
                                                TLPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(DocH.Doc, points[1], ParentBP.Left, ParentBP.Bottom, ParentBP.Back, false),
                                                TRP = points[2],
                                                TRPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(DocH.Doc, points[2], ParentBP.Left, ParentBP.Bottom, ParentBP.Back, false),
                                                BRP = points[3],
                                                BRPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(DocH.Doc, points[3], ParentBP.Left, ParentBP.Bottom, ParentBP.Back, false),
                                                SubFrame = frameOpening,
                                                Members = Members.FindAll(x => frameBeams.Any(f => f.UniqueId == x.MemberGeometryParser?.ParsedBeam?.E.UniqueId))
                                            };

                                            // Taking them out after the copy above means the
                                            // opening's members remain only in the sub-frame's
                                            // list.
                                            Members.RemoveAll(x => frameBeams.Any(f => f.UniqueId == x.MemberGeometryParser?.ParsedBeam?.E?.UniqueId));

                                            SubFrames.Add(subFrame);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                if (!SubFrames.IsNullOrEmptyIList())
                {
                    // Sort key is the distance between each frame-relative bottom-left corner and
                    // its projection onto the host's left plane, nearest first.
                    SubFrames = SubFrames.OrderBy(x => x.BLPbyFrameBP.DistanceTo(ProjectionUtils.PointProjectionOnPlane(ParentBP.Left, x.BLPbyFrameBP))).ToList();
                }
            }
            catch { }
        }

        /// <summary>
        /// Puts the combined layer's panel members into a new layer that shares this layer's parsed
        /// layer, document, host, index and nailing configs. LayerDesignation is set to Insulation
        /// explicitly, so the getter does not fall back to the parsed layer's designation. The
        /// members' ParentLayer still points to this layer, as AnalyzeSheathing set it.
        /// </summary>
        private void AddInsulationSubLayer(List<MemberM> partsAsInsulation)
        {
            try
            {
                LayerM insulationsSubLayer = new LayerM()
                {
                    DocH = this.DocH,
                    ParentHost = this.ParentHost,
                    ParsedHostLayer = ParsedHostLayer,
                    CurrentLayerConfig = CurrentLayerConfig,
                    CurrentSheatingNailingConfigLayerConfig = CurrentSheatingNailingConfigLayerConfig,
                    LayerIndex = LayerIndex,
                    LayerDesignation = LayerDesignationType.Insulation,
                    Members = partsAsInsulation
                };
                SubLayers.Add(insulationsSubLayer);
            }
            catch (Exception) { }
        }

    }
}
