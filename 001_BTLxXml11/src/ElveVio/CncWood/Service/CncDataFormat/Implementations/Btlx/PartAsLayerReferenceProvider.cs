/*
 * Builds the BTLx reference that places an existing part inside a composite layer. Provide takes
 * the part's bottom-left corner and resolves it against the frame and the composite layer's
 * boundary planes through the injected point provider. It converts the result to rounded
 * millimeters in the current project document, and reuses the GUID and axis vectors of the part's
 * first transformation. The part must already carry at least one transformation, as the parts
 * built by SheatingAsPartProvider do. Any exception is swallowed, so callers get either a
 * one-element list or an empty one.
 */
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators;
using ElveVio.ElementExtentions;
using ElveVio.Geometry;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.Revit.UnitUtilities;
using BTLxXml;
using System;
using System.Collections.Generic;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public class PartAsLayerReferenceProvider : IPartAsLayerReferenceProvider
    {
        private DocumentContainer _docH;
        IPointByFrameBoundigPlanesProvider _pointByFrameBoundigPlanesProvider;
        public PartAsLayerReferenceProvider(DocumentContainer docH, IPointByFrameBoundigPlanesProvider pointByFrameBoundigPlanesProvider)
        {
            _docH = docH;
            this._pointByFrameBoundigPlanesProvider = pointByFrameBoundigPlanesProvider;
        }
        public List<ReferenceType> Provide(PartAsLayerReferenceProviderArgs item)
        {
            List<ReferenceType> referenceRtlements = new List<ReferenceType>();

            try
            {
                var frame = item.Frame;
                var pL = item.ParsedLayer;
                var compositeLayer = item.CompositionLayer;
                var sheating = item.Part;



                var sheatingReferenceType = new ReferenceType();
                // Taking the GUID from the part's own first transformation ties this reference to
                // that part; a part with no transformations throws here and yields the empty list.
                sheatingReferenceType.GUID = sheating.Transformations.Transformation[0].GUID;
                sheatingReferenceType.Position = new CoordinateSystemType();
                sheatingReferenceType.Position.ReferencePoint = new CoordinateType();

                // CornerPoints must be a BoundaryPoints instance for this cast to succeed; any
                // other type throws and ends in the empty list.
                XYZ sheatingP1 = _pointByFrameBoundigPlanesProvider.Provide(new PointByFrameBoundigPlanesProviderArgs(frame, compositeLayer.BP, ((BoundaryPoints)sheating.CornerPoints).BLP));

                //Bottom left corner part
                sheatingReferenceType.Position.ReferencePoint.X = sheatingP1.X.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                sheatingReferenceType.Position.ReferencePoint.Y = sheatingP1.Y.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                sheatingReferenceType.Position.ReferencePoint.Z = sheatingP1.Z.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);

                // Orientation is not recomputed for the layer; the part's own X and Y axes are
                // taken over as they are.
                sheatingReferenceType.Position.XVector = sheating.Transformations.Transformation[0].Position.XVector;
                sheatingReferenceType.Position.YVector = sheating.Transformations.Transformation[0].Position.YVector;

                referenceRtlements.Add(sheatingReferenceType);

            }
            catch (Exception ex)
            {
            }

            // On any failure inside the try block the list is still empty, so a count of zero
            // signals that no reference could be built.
            return referenceRtlements;
        }


    }
}
