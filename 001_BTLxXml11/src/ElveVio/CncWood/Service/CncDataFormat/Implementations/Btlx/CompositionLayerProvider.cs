/*
 * Builds one BTLx composite-layer record for a single layer of a parsed frame. The record is
 * placed and sized from the frame's bounding planes and the first sub-layer's interior and
 * exterior planes. Provide intersects the frame's bounding planes with the first layer's exterior
 * plane to get four corners, then turns the first corner into a reference point. It copies the
 * host element's id into the identifying fields and converts lengths to millimetres. It also
 * builds one transformation whose axes come from the host's rotated right and back plane normals.
 * If no corners are found, or anything throws, it returns null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.ExporterConfiguration.FrameAnalyzerConfigs;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.Solids.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.Solids.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Revit.UnitUtilities;
using ElveVio.Utilities;
using BTLxXml;
using System;
using System.Collections.Generic;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    /// <summary>
    /// Holds the document and configuration from construction, plus a point provider built from the
    /// same document, so every Provide call works against that one project document.
    /// </summary>
    public class CompositionLayerProvider : ICompositionLayerProvider
    {
        private DocumentContainer _docH;
        private FrameAnalyzerConfiguration _frameAnalyzerConfig;
        IPointByFrameBoundigPlanesProvider _pointByFrameBoundigPlanesProvider;

        public CompositionLayerProvider(DocumentContainer docH, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            this._docH = docH;
            this._frameAnalyzerConfig = frameAnalyzerConfig;
            // The point provider is created here rather than injected, so it always uses the BTLx
            // variant bound to the same document as the unit conversions below.
            this._pointByFrameBoundigPlanesProvider = new PointByFrameBoundigPlanesProviderBTLx(docH);
        }
        public CompositeLayerType Provide(CompositionLayerProviderArgs item)
        {
            CompositeLayerType frameElementsType = null;


            try
            {
                IParsedLayer parsedLayer = item.ParsedLayer;
                IParsedHost parsedHost = item.Frame;

                var pL = parsedLayer;
                var frame = parsedHost;


                // Corners where the frame's bounding planes meet the first sub-layer's exterior
                // plane; only Layers[0] is read, so the other sub-layers of the parsed layer do
                // not affect placement.
                List<XYZ> a4Corner = frame.BP.GetCornerPointsOfPlanesIntersectingPlane(pL.Layers[0].PE);
                // A null or empty corner list leaves the result null; a list with fewer than four
                // points would throw on the indexing below and also end in null through the catch.
                if (!a4Corner.IsNullOrEmptyIList())
                {
                    XYZ a1 = a4Corner[0];
                    XYZ a2 = a4Corner[1];
                    XYZ a3 = a4Corner[2];
                    XYZ a4 = a4Corner[3];
                    // The record's reference point is derived from the first corner and the
                    // frame's bounding planes, so the corner order returned above decides where
                    // the layer is anchored.
                    XYZ bLPbyFrameBoudigPlanes = _pointByFrameBoundigPlanesProvider.Provide(new PointByFrameBoundigPlanesProviderArgs(frame, frame.BP, a1));

                    frameElementsType = new CompositeLayerType();

                    Plane pI = pL.Layers[0].PI;
                    Plane pE = pL.Layers[0].PE;
                    // When both planes report the same normal, the interior plane is rebuilt at
                    // its own origin with the normal flipped, so the interior and exterior sides
                    // always face opposite ways in the bounding planes below.
                    if (pI.Normal.AreEqual(pE.Normal))
                    {

                        pI = PlaneUtils.NewPlane(pI.Normal.Negate(), pI.Origin);
                    }

                    // The frame's left and right planes become the interior- and
                    // exterior-dominated planes, top and bottom carry over, the exterior plane is
                    // the fence side and the possibly flipped interior plane is the actual fence
                    // side.
                    frameElementsType.BP = new BoundingPlanes(
                        interiorDominatedBoundingPlanes: frame.BP.Left,
                        exteriorDominatedBoundingPlanes: frame.BP.Right,
                        topDominatedBoundingPlanes: frame.BP.Top,
                        bottomDominatedBoundingPlanes: frame.BP.Bottom,
                        fenceSide: pE,
                        actualFenceSide: pI)
                        ;

                    frameElementsType.ParsedHost = parsedHost;

                    // The same host element id fills UID, ElementNumber and SingleMemberNumber, so
                    // every layer record of one frame shares these identifiers and only Layer
                    // tells them apart.
                    frameElementsType.UID = frame.Frame.HostElement.Id.IntegerValue;
                    frameElementsType.ElementNumber = frame.Frame.HostElement.Id.IntegerValue.ToString();
                    frameElementsType.Layer = parsedLayer.LayerIndex;
                    frameElementsType.AssemblyNumber = "";
                    frameElementsType.Storey = "";
                    frameElementsType.Group = "";
                    frameElementsType.StoreyType = BtlxFormat.DefineElementStoreyType(frame.Frame.HostElement);
                    frameElementsType.ModuleNumber = "";
                    frameElementsType.Package = "";
                    frameElementsType.Material = "";
                    frameElementsType.TimberGrade = "";
                    frameElementsType.QualityGrade = "";
                    frameElementsType.SingleMemberNumber = (uint)frame.Frame.HostElement.Id.IntegerValue;
                    frameElementsType.Designation = "Editing Plane";
                    // The annotation joins the first sub-layer's text form and the layer index,
                    // for example "<layer text> 2" for index 2.
                    frameElementsType.Annotation = pL.Layers[0].ToString() + " " + parsedLayer.LayerIndex.ToString();
                    frameElementsType.Length = frame.BoundingL.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    frameElementsType.Width = frame.BoundingH.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);


                    // Length and width come from the whole frame's bounding box, but the height is
                    // the thickness of this sub-layer in the compound structure.
                    double compositeHeight = pL.Layers[0].CompoundLayerStructureInfo.Layer.Width;

                    frameElementsType.Height = compositeHeight.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);

                    frameElementsType.Transformations = new ComponentTypeTransformations();

                    frameElementsType.Transformations.Transformation = new List<ReferenceType>(1);
                    frameElementsType.Transformations.Transformation.Add(new ReferenceType());
                    // A new upper-case GUID in braces is generated on each call, so calling
                    // Provide twice for the same layer gives records with different transformation
                    // ids.
                    frameElementsType.Transformations.Transformation[0].GUID = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                    frameElementsType.Transformations.Transformation[0].Position = new CoordinateSystemType();
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint = new CoordinateType();
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint.X = bLPbyFrameBoudigPlanes.X.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint.Y = bLPbyFrameBoudigPlanes.Y.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint.Z = bLPbyFrameBoudigPlanes.Z.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);

                    // The X and Y axes are the host's right and back plane normals turned into the
                    // global frame by the host's rotation and normalised to unit length.
                    XYZ r = parsedHost.RotationToXYZTransform.OfVector(parsedHost.BP.Right.Normal).Normalize();
                    XYZ v = parsedHost.RotationToXYZTransform.OfVector(parsedHost.BP.Back.Normal).Normalize();

                    // For a View host the rotated normals are replaced by the global X and Y axes.
                    if (parsedHost.Frame.HostElement is View)
                    {
                        r = XYZ.BasisX;
                        v = XYZ.BasisY;
                    }

                    frameElementsType.Transformations.Transformation[0].Position.XVector = new CoordinateType();
                    frameElementsType.Transformations.Transformation[0].Position.XVector.X = r.X;
                    frameElementsType.Transformations.Transformation[0].Position.XVector.Y = r.Y;
                    frameElementsType.Transformations.Transformation[0].Position.XVector.Z = r.Z;
                    frameElementsType.Transformations.Transformation[0].Position.YVector = new CoordinateType();
                    frameElementsType.Transformations.Transformation[0].Position.YVector.X = v.X;
                    frameElementsType.Transformations.Transformation[0].Position.YVector.Y = v.Y;
                    frameElementsType.Transformations.Transformation[0].Position.YVector.Z = v.Z;
                }


            }
            catch (Exception ex)
            {
                // Any exception during the build ends up here, so callers get null both when no
                // corners were found and when a step failed.
                frameElementsType = null;
            }

            return frameElementsType;
        }







    }
}
