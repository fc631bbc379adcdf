/*
 * Builds the top-level BTLx composite-element record for a whole parsed frame, with its identity
 * taken from the host element id and its size from the frame's bounding dimensions. Unlike the
 * layer records, its reference point is fixed at the origin, it always reports layer 0, and it
 * sets a reference side. Its axes come from the host's rotated right and back plane normals, or
 * the global axes for views. DefineElementDesignation maps the host element's kind to the
 * annotation text. A null host or any exception makes Provide return null.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.Revit.UnitUtilities;
using BTLxXml;
using System;
using System.Collections.Generic;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    /// <summary>
    /// Keeps the document used for unit conversion; Provide has no other state, so each call
    /// depends only on its argument.
    /// </summary>
    public class FrameComopositionProvider : IFrameCompositionProvider
    {
        private DocumentContainer _docH;
        private FrameAnalyzerConfiguration _frameAnalyzerConfig;

        public FrameComopositionProvider(DocumentContainer docH, FrameAnalyzerConfiguration frameAnalyzerConfig)
        {
            this._docH = docH;
            this._frameAnalyzerConfig = frameAnalyzerConfig;
        }




        public CompositeElementType Provide(IParsedHost parsedHost)
        {
            CompositeElementType frameElementsType = null;
            try
            {
                // A null host skips the build and returns null, the same result as a failure
                // inside the try.
                if (parsedHost != null)
                {
                    frameElementsType = new CompositeElementType();
                    frameElementsType.ParsedHost = parsedHost;

                    frameElementsType.UID = parsedHost.Frame.HostElement.Id.IntegerValue;
                    frameElementsType.ElementNumber = parsedHost.Frame.HostElement.Id.IntegerValue.ToString();
                    // The frame record is always layer 0; the per-layer records carry their own
                    // layer index instead.
                    frameElementsType.Layer = 0;
                    frameElementsType.AssemblyNumber = "";
                    frameElementsType.Storey = "";
                    frameElementsType.Group = "";
                    frameElementsType.StoreyType = BtlxFormat.DefineElementStoreyType(parsedHost.Frame.HostElement);
                    frameElementsType.ModuleNumber = "";
                    frameElementsType.Package = "";
                    frameElementsType.Material = "";
                    frameElementsType.TimberGrade = "";
                    frameElementsType.QualityGrade = "";
                    frameElementsType.SingleMemberNumber = (uint)parsedHost.Frame.HostElement.Id.IntegerValue;
                    frameElementsType.Designation = "Editing Plane";
                    frameElementsType.Annotation = DefineElementDesignation(parsedHost.Frame.HostElement);
                    frameElementsType.Length = parsedHost.BoundingL.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    frameElementsType.Width = parsedHost.BoundingH.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    // Height is the frame's full bounding thickness, while a layer record uses
                    // only one sub-layer's width.
                    frameElementsType.Height = parsedHost.BoundingThickness.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    frameElementsType.ReferenceSide = new ComponentTypeReferenceSide();
                    // Side 1 is always chosen as the reference side, with alignment off.
                    frameElementsType.ReferenceSide.Side = 1;
                    frameElementsType.ReferenceSide.Align = BooleanType.no;

                    frameElementsType.Transformations = new ComponentTypeTransformations();
                    frameElementsType.Transformations.Transformation = new List<ReferenceType>(1);
                    frameElementsType.Transformations.Transformation.Add(new ReferenceType());
                    // The GUID is regenerated on every call, in upper case and wrapped in braces
                    // like the layer records.
                    frameElementsType.Transformations.Transformation[0].GUID = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                    frameElementsType.Transformations.Transformation[0].Position = new CoordinateSystemType();
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint = new CoordinateType();


                    // The reference point is a zero length passed through the same conversion as
                    // the other coordinates, so the frame is placed at the coordinate origin, not
                    // at a corner point.
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint.X = 0d.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint.Y = 0d.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);
                    frameElementsType.Transformations.Transformation[0].Position.ReferencePoint.Z = 0d.ConvertToMillimetersFromApiWithRounding(this._docH.CurrentProjectDocument);

                    // The axes are the host's right and back plane normals rotated into global
                    // coordinates and normalised; a View host gets the global X and Y axes
                    // instead.
                    XYZ r = parsedHost.RotationToXYZTransform.OfVector(parsedHost.BP.Right.Normal).Normalize();
                    XYZ v = parsedHost.RotationToXYZTransform.OfVector(parsedHost.BP.Back.Normal).Normalize();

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
                frameElementsType = null;
            }

            return frameElementsType;
        }

        /// <summary>
        /// Picks the annotation from the element's kind. Floors and ceilings both give "Ceiling",
        /// roofs give "Roof", trusses give "Truss", and a wall whose type function is Interior
        /// gives "Interior wall". Any other wall, and any element of another kind, falls back to
        /// "Exterior wall".
        /// </summary>
        internal static string DefineElementDesignation(Element frameHost)
        {
            string result = "Exterior wall";

            // Only this wall check assigns to result instead of returning; a wall matches none of
            // the later checks, so its value is what the final return hands back.
            if (frameHost is Wall wall && (wall as Wall).WallType.Function == WallFunction.Interior)
            {

                result = "Interior wall";

            }

            if (frameHost is Floor)
            {
                return "Ceiling";
            }

            if (frameHost is Ceiling)
            {
                return "Ceiling";
            }

            if (frameHost is RoofBase)
            {
                return "Roof";
            }

            if (frameHost is Truss)
            {
                return "Truss";
            }

            return result;
        }

    }
}
