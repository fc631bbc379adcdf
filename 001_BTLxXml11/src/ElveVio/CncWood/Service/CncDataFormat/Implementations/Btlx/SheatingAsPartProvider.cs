/*
 * Turns one parsed sheathing sheet of a frame layer into a BTLx PartType. Provide hands the args
 * to CreateSheatingPart, which fills identification fields from the sheet and places the part by
 * its bottom-left corner and two axis vectors. It then sets the size from the solid dimensions,
 * writes the outer contour and any openings as a single outline, and appends cut processings and
 * CLT panel label markings built by the shared BtlxCutsManager. Lengths are converted to rounded
 * millimeters against the current project document. The method returns null when the sheet has no
 * usable contour or when any step throws.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.Geometry.Extensions;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.Revit.UnitUtilities;
using ElveVio.Utilities;
using BTLxXml;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public class SheatingAsPartProvider: ISheatingAsPartProvider
    {
        /// <summary>
        /// Supplies the current project document that every millimeter conversion is made against.
        /// </summary>
        private DocumentContainer _docH;
        private BtlxCutsManager _btlxCutsManager;

        public SheatingAsPartProvider(DocumentContainer docH, BtlxCutsManager btlxCutsManager)
        {
            this._docH = docH;
            this._btlxCutsManager = btlxCutsManager;
        }
        public PartType Provide(SheatingAsPartProviderArgs item)
        {
            return CreateSheatingPart(item.Frame, item.Layer, item.Sheat);
        }
        private PartType CreateSheatingPart(IParsedHost parsedHost, IParsedLayer layer, IParsedSheat parsedSheat)
        {
            try
            {
                // The as-cast gives null for any IParsedSheat that is not a ParsedSheat, which the
                // check below then rejects.
                var sheat = parsedSheat as ParsedSheat;

                // A null sheet, a missing profile contour, or a null or empty contour loop all
                // make the expression true, and no part is produced.
                if (sheat?.ProfileContour?.ContourLoop.IsNullOrEmptyIList() ?? true)
                {
                    return null;
                }

                PartType part = new PartType();

                // The parsed sheet and its corner points are kept on the part so later steps such
                // as PartAsLayerReferenceProvider can read the corners again.
                part.ParsedSheat = sheat;

                part.CornerPoints = sheat.CornerPoints;


                part.UID = sheat.BeamCNCPartNumberOrIdInteger();

                part.ElementNumber = sheat.BeamCNCPartNumberOrId();
                part.Layer = layer.LayerIndex;
                // Grouping and material fields are written as empty strings rather than left null.
                part.AssemblyNumber = "";
                part.Storey = "";
                part.Group = "";
                part.StoreyType = BtlxFormat.DefineElementStoreyType(parsedHost.Frame.HostElement);
                part.ModuleNumber = "";
                part.Package = "";
                part.Material = "";
                part.TimberGrade = "";
                part.QualityGrade = "";
                part.SingleMemberNumber = (uint)sheat.BeamCNCPartNumberOrIdInteger();
                part.Designation = sheat.BeamCNCPartNameOrId();
                part.Transformations = new ComponentTypeTransformations();
                part.Transformations.Transformation = new List<ReferenceType>();
                part.Transformations.Transformation.Add(new ReferenceType());
                // A fresh GUID is created on each call, uppercased and wrapped in braces, so the
                // same sheet exported twice gets two different transformation GUIDs.
                part.Transformations.Transformation[0].GUID = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                part.Transformations.Transformation[0].Position = new CoordinateSystemType();
                part.Transformations.Transformation[0].Position.ReferencePoint = new CoordinateType();


                // The origin is the sheet's bottom-left corner measured against the frame's
                // boundary planes, each coordinate converted to rounded millimeters.
                part.Transformations.Transformation[0].Position.ReferencePoint.X = sheat.CornerPoints.BLPbyFrameBP.X.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                part.Transformations.Transformation[0].Position.ReferencePoint.Y = sheat.CornerPoints.BLPbyFrameBP.Y.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                part.Transformations.Transformation[0].Position.ReferencePoint.Z = sheat.CornerPoints.BLPbyFrameBP.Z.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);


                // The X axis comes from the normal of the sheet's right boundary plane and the Y
                // axis from its fence-side normal, both rotated by the host's transform and
                // normalized to unit length.
                XYZ r = parsedHost.RotationToXYZTransform.OfVector(sheat.BP.Right.Normal).Normalize();
               XYZ v = parsedHost.RotationToXYZTransform.OfVector(sheat.BP.FenceSide.Normal).Normalize();

                // For a host that is a View, the computed placement is discarded: the origin goes
                // to zero and the axes to global X and Y.
                if (parsedHost.Frame.HostElement is View)
                {
                    part.Transformations.Transformation[0].Position.ReferencePoint.X = 0d.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    part.Transformations.Transformation[0].Position.ReferencePoint.Y = 0d.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    part.Transformations.Transformation[0].Position.ReferencePoint.Z = 0d.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    r = XYZ.BasisX;
                    v = XYZ.BasisY;
                }

                part.Transformations.Transformation[0].Position.XVector = new CoordinateType();
                part.Transformations.Transformation[0].Position.XVector.X = r.X;
                part.Transformations.Transformation[0].Position.XVector.Y = r.Y;
                part.Transformations.Transformation[0].Position.XVector.Z = r.Z;
                part.Transformations.Transformation[0].Position.YVector = new CoordinateType();
                part.Transformations.Transformation[0].Position.YVector.X = v.X;
                part.Transformations.Transformation[0].Position.YVector.Y = v.Y;
                part.Transformations.Transformation[0].Position.YVector.Z = v.Z;

                // Dimensions are taken from the sheet's solids, not from its contour.
                double length = parsedSheat.L_by_Solids;
                var width = parsedSheat.W_by_Solids;
                var height = parsedSheat.H_by_Solids;

                part.Length = length.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                part.Width = width.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                part.Height = height.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);

                part.ProcessingQuality = ProcessingQualityType.automatic;
                part.ProcessingQualitySpecified = true;
                part.Outlines = new ComponentTypeOutlines();
                ComponentTypeOutlinesOutline outlinesOutline1 = new ComponentTypeOutlinesOutline();
                outlinesOutline1.ReferencePlaneID = 4;
                outlinesOutline1.Process = BooleanType.yes;

                // The outer contour always starts from the left side; only the direction follows
                // the configured outline direction.
                var outerContur = sheat.ProfileContour.ContourLoopStartingFromLeftSide;
                if(parsedHost.Frame.FrameAnalyzerConfig.ExportConfig.FrameElementsConfig.FrameOutlineDirection == OutlineDir.Counterclockwise)
                {
                     outerContur = sheat.ProfileContour.ContourLoopStartingFromLeftSideCounterclockwise;
                }


                outlinesOutline1.Item = _btlxCutsManager.CreateSimpleContourType(sheat.BP, outerContur);

                // Apertures are created only when inner loops exist, so a sheet without openings
                // gets an outline with no Apertures object.
                if (!sheat.ProfileContour.InnerClosedLoops.IsNullOrEmptyIList())
                {
                    outlinesOutline1.Apertures = new OutlineTypeApertures();
                    List<BaseContourType> listOfAperturContourTypes = new List<BaseContourType>();


                    foreach (var innerClosedLoop in sheat.ProfileContour.InnerClosedLoops)
                    {

                        var innerContur = innerClosedLoop;
                        // For counterclockwise output each opening is reversed, both in curve
                        // order and in each curve's direction, so it runs opposite to its stored
                        // direction.
                        if (parsedHost.Frame.FrameAnalyzerConfig.ExportConfig.FrameElementsConfig.FrameOutlineDirection == OutlineDir.Counterclockwise)
                        {
                            innerContur.Reverse();
                            innerContur = innerContur.RevereseCurves();
                        }

                        var baseContourType = new BaseContourType();
                        baseContourType.Process = BooleanType.yes;
                        baseContourType.Item = _btlxCutsManager.CreateSimpleContourType(sheat.BP, innerContur);
                        listOfAperturContourTypes.Add(baseContourType);
                    }

                    outlinesOutline1.Apertures.Aperture = listOfAperturContourTypes;  
                }


                part.Outlines.Outline = new List<ComponentTypeOutlinesOutline>() { outlinesOutline1 };
                part.Processings = new ComponentTypeProcessings();
                List<ProcessingBaseType> processings = new List<ProcessingBaseType>();

                if (!parsedSheat.Cuts.IsNullOrEmptyIList())
                {
                    // Cuts are sorted by DistanceFromStart1 and the sorted list is written back
                    // onto the sheet, so the processings appear in that order and the sheet keeps
                    // it.
                    parsedSheat.Cuts = parsedSheat.Cuts.OrderBy(x => x.DistanceFromStart1).ToList();
                    foreach (var cut in parsedSheat.Cuts)
                    {
                        // A cut for which the manager returns null is skipped; a successful result
                        // keeps a link back to the cut it came from.
                        var cutProcessing = _btlxCutsManager.CalculateCut(parsedHost, parsedSheat, cut);

                        if (cutProcessing != null)
                        {
                            cutProcessing.ProcessedCut = cut;
                            processings.Add(cutProcessing);
                        }
                    }
                }
                // Label markings are always added after all cuts, and null entries in the returned
                // list are dropped.
                var cltPanelLabels = _btlxCutsManager.CreateCltPanelLabelMarking(parsedSheat, parsedHost.Frame.FrameAnalyzerConfig);
                if (!cltPanelLabels.IsNullOrEmptyIList())
                {
                    foreach (var o in cltPanelLabels)
                    {
                        if (o != null)
                        {
                            processings.Add(o);
                        }
                    }
                }

                // Processings is set even when both sources were empty, leaving an empty list
                // rather than null.
                part.Processings.Items = processings;

                return part;
            }
            catch (Exception ex)
            {
            }

            // Reached only after an exception, so callers see the same null as for a sheet with no
            // usable contour.
            return null;

        }
    }

}
