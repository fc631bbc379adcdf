/*
 * Turns each opening sill of a frame layer into a parsed beam for later frame analysis. A sill is
 * used only when its b and d parameters are both non-zero. A parser chosen by the injected
 * provider parses it with the frame's applied transform, the two values are cached on the result,
 * and corner points from the injected boundary calculator are attached. The first exception ends
 * the whole pass, and the sills parsed so far are returned.
 */
using ElveVio.CncWood.Service.CncLayersCutter;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BeamParserProviders;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.Revit.FramingExtensions4D.Classes.CuttingUtils;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit;
using ElveVio.Revit.Extentions.DataObjects;
using ElveVio.Revit.Extentions.Utilities;
using ElveVio.Revit.FramingExtensions4D;
using ElveVio.Revit.FramingExtensions4D.APiExtensions.FramedElementExt;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.WithExtensions.Objects;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.Revit.FramingExtensions4D.Objects.FromHost.With.InCC;
using ElveVio.Revit.FramingExtensions4D.Objects.WithHost;
using ElveVio.Revit.FramingExtensions4D.Objects.WithHost.InCC;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes.Implementations.BeamCuts;
using ElveVio.GeometryAnalyzer.GeometryParsers.ParsedObjectsExtentions.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.ParsersGeneration.CutParsers;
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
using ElveVio.ElementExtentions;
using ElveVio.Repository;
using ElveVio.Utilities;
using ElveVio.Utilities.Extensions;
using ElveVio.Utilities.XmlExtentions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using ElveVio.ElementUtils;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations;

namespace ElveVio.CncWood.BuisnessLogic.Frame.CncFrameAnalysis.Implementations
{
    public class OpeningSillsAnalyzer
    {
        DocumentContainer _docH;
        BeamParserProviderByMemberWithHostFrameVectors _beamParserProvider;
        BeamBoundaryPointsCalculatorByFrame _beamBoundaryPointsCalculatorByFrame;
        public OpeningSillsAnalyzer(DocumentContainer docH, BeamParserProviderByMemberWithHostFrameVectors beamParserProvider, BeamBoundaryPointsCalculatorByFrame beamBoundaryPointsCalculatorByFrame)
        {
            this._docH = docH;
            this._beamParserProvider = beamParserProvider;
            this._beamBoundaryPointsCalculatorByFrame = beamBoundaryPointsCalculatorByFrame;
        }

        /// <summary>
        /// Returns an empty list when the layer has no opening sills. Otherwise the order follows
        /// LayerOpeningSills, with skipped sills left out.
        /// </summary>
        public List<IParsedElement> Analyze(BeamsLayerAnalyzerArgs args)
        {
            List<IParsedElement> result = new List<IParsedElement>();
            try
            {
                if (!CollectionUtils.IsNullOrEmptyIList(args.Layer.LayerOpeningSills))
                {
                    foreach ( FamilyInstance openingSill in args.Layer.LayerOpeningSills)
                    {

                        // b is taken as thickness and d as height, from the instance or its type.
                        // A zero value for either skips the sill; for example, b = 0.2 with d = 0
                        // gives no parsed beam.
                        double thickness = ParameterUtilsAc.GetParameterValueAsDoubleNotNullable(openingSill.GetParameter_InstanceOrType("b"));
                        double height = ParameterUtilsAc.GetParameterValueAsDoubleNotNullable(openingSill.GetParameter_InstanceOrType("d"));

                        if (!thickness.IsDoubleEqual(0) && !height.IsDoubleEqual(0))
                        {

                            // The provider picks a parser for this frame and sill, and parsing is
                            // given the frame's AppliedTransform. A null parse result skips the
                            // sill.
                            var parsedBeam = _beamParserProvider.Provide(new ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BeamParserProviders.BeamParserProviderArgs(args.ParsedFrame, openingSill)).Parse(openingSill, args.ParsedFrame.Frame.FrameVectors.AppliedTransform);

                            if (parsedBeam != null)
                            {
                                // The cache dictionary is created here when the parser leaves it
                                // null, so the two Add calls below have a target.
                                if (parsedBeam.AdditionalCachedProperties == null)
                                {
                                    parsedBeam.AdditionalCachedProperties = new Dictionary<string, object>();
                                }

                                // Dictionary.Add throws if a key is already there, and the outer
                                // catch then ends the whole pass with only the sills parsed so
                                // far.
                                parsedBeam.AdditionalCachedProperties.Add("WisThickness", thickness);
                                parsedBeam.AdditionalCachedProperties.Add("WisH", height);

                                // Corner points are computed from the parsed frame and this beam
                                // and stored on the beam before it is added to the result.
                                parsedBeam.CornerPoints(_beamBoundaryPointsCalculatorByFrame.Calculate(args.ParsedFrame, parsedBeam));
                                result.Add(parsedBeam);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }

            // Returns whatever was collected; a failure is not reported to the caller.
            return result;
        }
    }
}
