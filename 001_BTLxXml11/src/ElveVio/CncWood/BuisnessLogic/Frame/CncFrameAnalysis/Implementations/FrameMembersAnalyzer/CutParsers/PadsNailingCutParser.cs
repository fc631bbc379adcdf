/*
 * Builds a single nailing line for a top or bottom pad of a frame layer. It finds the pad's face
 * whose normal points toward the frame top (for a top pad) or the frame bottom (for a bottom pad)
 * and projects the pad's centre line onto that face. The line is turned to run along the frame's
 * left-to-right vector, shifted sideways and trimmed using the pads nailing settings, and returned
 * as one NailingLineCut. A pad that is neither top nor bottom, a face that cannot be found, or any
 * exception gives an empty list.
 */
using ElveVio.CncWood.Enums;
using ElveVio.CncWood.Service.CncLayersCutter;
using ElveVio.CncWood.Service.CncLayersCutter.MultipartBeamCuts.Elint;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.LayeredFrameMembersAnalyzer;
using ElveVio.CncWood.Service.Frame.ElementsAdder;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed.ElementParsers;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed.ElementParsers.Part;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit;
using ElveVio.Revit.Extentions.Extentions.SolidExtentions;
using ElveVio.Revit.FramingExtensions4D;
using ElveVio.Revit.FramingExtensions4D.APiExtensions;
using ElveVio.Revit.FramingExtensions4D.APiExtensions.FramedElementExt;
using ElveVio.Revit.FramingExtensions4D.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ConnectionCuts;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportReport;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MainExport;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.NailingCuts;
using ElveVio.Revit.FramingExtensions4D.Classes.CuttingUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.WithExtensions;
using ElveVio.Revit.FramingExtensions4D.Classes.WithExtensions.Objects;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.Revit.FramingExtensions4D.Objects.FromHost.With.InCC;
using ElveVio.Revit.FramingExtensions4D.Objects.WithHost;
using ElveVio.Revit.FramingExtensions4D.Objects.WithHost.InCC;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.Implementations;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.Implementations.BeamCuts;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.ParsersGeneration.CutParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.ParsersGeneration.CutParsers.Processors;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsExtentions.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Implementations;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Implementations.PlaneCriteries.FramedPart;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Implementations.SkipCutCriteria.FrameParts;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Interfaces.PlaneCriteries;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsFilters.BeamsParsers.Interfaces.SkipCutCriteria;
using ElveVio.GeometryAnalyzer.GeometryParsers.REvitElementParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.REvitElementParsers.BeamParsers.FamilyInstance;
using ElveVio.GeometryAnalyzer.GeometryParsers.REvitElementParsers.BeamParsers.MultyPart;
using ElveVio.GeometryAnalyzer.GeometryParsers.REvitElementParsers.BeamParsers.Part;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Repository;
using ElveVio.Utilities;
using ElveVio.Utilities.Extensions;
using ElveVio.Utilities.XmlExtentions;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using ElveVio.Revit.FramingExtensions4D.APiExtensions.InstancePosition;

namespace ElveVio.CncWood.BuisnessLogic.Frame.CncFrameAnalysis.Implementations.FrameMembersAnalyzer.CutParsers
{
    public class PadsNailingCutParser
    {
        FrameAnalyzerConfiguration _frameAnalyzerConfiguration;
        PadsNailingConfiguration _padsNailingConfig;

        public PadsNailingCutParser(FrameAnalyzerConfiguration frameAnalyzerConfiguration)
        {
            this._frameAnalyzerConfiguration = frameAnalyzerConfiguration;
            // The settings are read through a null-conditional chain and may end up null. In that
            // case Calculate throws on its first use of them, and the exception is caught, so it
            // returns an empty list.
            this._padsNailingConfig = _frameAnalyzerConfiguration?.AdvancedConfig?.MainFrameConfig?.PadsNailingSettings;
        }
        /// <summary>
        /// Returns at most one cut, because the only Add is the last step of a single path.
        /// </summary>
        public List<ICut> Calculate(IParsedBeamWithCuts pad, List<IParsedBeamWithCuts> parsedMembers, IParsedHost parsedFrame, FrameLayerM layer)
        {
            List<ICut> res = new List<ICut>();
            try
            {
                Document doc = pad.ParsedBeam.Doc;
                XYZ normalTo = null;


                // Top pads are checked first, so a member the layer reports as both top and bottom
                // gets the upward normal.
                if (layer.MemberIsTopPad(pad.ParsedBeam.E))
                {
                    normalTo = parsedFrame.FrameVectors.BottomToTop;
                }
                else if (layer.MemberIsBottomPad(pad.ParsedBeam.E))
                {
                    normalTo = parsedFrame.FrameVectors.BottomToTop.Negate();
                }

                if (normalTo != null)
                {

                    CutPosition cp = default;
                    // cp receives the side of the pad that matches the found plane; a cut is made
                    // only when there is a plane and cp is not NULL.
                    Plane p = pad.ParsedBeam.BP.FindPlaneByNormal(normalTo, out cp);
                    if (p != null && cp != CutPosition.NULL)
                    {
                        // Projecting the centre line onto the found face gives the line along
                        // which nailing is placed.
                        Curve overlappingCurveFurtherFarningDirection = pad.ParsedBeam.BP.CenterL.CurveProjectionOnPlane(p);
                        if (overlappingCurveFurtherFarningDirection != null)
                        {
                            // Orienting the curve along the frame's left-to-right vector ties
                            // StartOffset and EndOffset to ends set by the frame, not by the pad's
                            // own direction; a null result skips the cut.
                            overlappingCurveFurtherFarningDirection
                                = overlappingCurveFurtherFarningDirection.MakeCurveGoDirection(parsedFrame.FrameVectors.LeftToRight);

                            if (overlappingCurveFurtherFarningDirection != null)
                            {

                                 // A zero side offset skips CreateOffset and leaves the line where
                                 // it was projected. Any other value shifts it by SideOffset, with
                                 // BottomToTop as the reference direction.
                                 if (!DoubleUtilities.IsDoublesEqual(_padsNailingConfig.SideOffset, 0))
                                {
                                    overlappingCurveFurtherFarningDirection = overlappingCurveFurtherFarningDirection
                                    .CreateOffset(_padsNailingConfig.SideOffset, parsedFrame.FrameVectors.BottomToTop);
                                }

                                // Both offsets are passed negated: for example, StartOffset 0.1
                                // and EndOffset 0.05 become -0.1 and -0.05 at the start and end of
                                // the oriented curve.
                                overlappingCurveFurtherFarningDirection = overlappingCurveFurtherFarningDirection.LenthenCurve(-_padsNailingConfig.StartOffset, -_padsNailingConfig.EndOffset);


                                // StartP and EndP are read from the final offset curve, so they
                                // match NailingCurve.
                                res.Add(new NailingLineCut
                                {
                                    Position = cp,
                                    CutPositionPlane = p,
                                    NailingCurve = overlappingCurveFurtherFarningDirection,
                                    StartP = overlappingCurveFurtherFarningDirection.EndPoint(0),
                                    EndP = overlappingCurveFurtherFarningDirection.EndPoint(1),
                                });


                            }
                        }
                    }

                }
            }
            catch { }

            // An exception anywhere above leaves res empty, because nothing is added before the
            // last step.
            return res;
        }
    }
}
