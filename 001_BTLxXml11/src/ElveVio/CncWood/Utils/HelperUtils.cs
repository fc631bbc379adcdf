/*
 * Two static helper classes support CNC export of framed Revit hosts. HelperUtils builds a
 * timestamped export folder path next to the model file and sorts framing members into
 * ComponentType values. It uses, in turn, the layer configuration, the frame's own stud rules, a
 * "Framing Member" parameter and the member direction. It also builds member names from naming
 * settings. ModelParsingUtils builds six bounding planes around element geometry, turns or flips
 * FrameVectors and BoundingPlanes in place, and converts world points into signed distances from
 * chosen planes, which serve as local X/Y/Z coordinates. The swap and negate methods change the
 * objects passed to them rather than returning new ones, so callers see the change at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using ElveVio.CncUtils;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using ElveVio;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using MessageBox = System.Windows.MessageBox;
using ElveVio.ElementUtils;
using ElveVio.ElementUtils.GeometryUtils;
using ElveVio.Revit.Extentions;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service;
using ElveVio.CncWood.Service.CncFileFormatConversion;
using ElveVio.CncWood.Service.CncZipping;
using ElveVio.CncWood.Service.InteractionServices;
using ElveVio.CncWood.StorageClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing;
using ElveVio.CncWood.Dialogs;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.ElementUtils.StorageClasses;
using ElveVio.Repository;
using doc = ElveVio.CncWood.Dialogs.DestinationWindow;
using ElveVio.Revit.FramingExtensions4D.Classes.Mark;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Assembly.CreateUpdate.Parts;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.ElementExtentions.StorageClasses.CNC;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using Autodesk.Revit.DB.Structure;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Utils
{
    class HelperUtils
    {
        /// <summary>
        /// Returns a path only; nothing is created on disk here. The folder name is the model file
        /// name, "_", a localized host-type label, "_" and a timestamp, placed in the model's own
        /// directory. For example, a wall in "C:\P\House.rvt" gives "C:\P\House_&lt;walls
        /// label&gt;_&lt;timestamp&gt;".
        /// </summary>
        internal static string CreateDirectoryForExporting(HostObject exportedObject)
        {
            string name = InputOutputUtilities.GetFileNameWithoutExtension(exportedObject.Document.PathName);
            string exportFileType = Localization.GetString("globalConstantWalls");

            // RoofBase is tested first. A host that is not a roof, wall or floor keeps the walls
            // label assigned above.
            if (exportedObject is RoofBase)
                exportFileType = Localization.GetString("globalConstantRoofs");
            else if (exportedObject is Wall)
                exportFileType = Localization.GetString("globalConstantWalls");
            else if (exportedObject is Floor)
                exportFileType = Localization.GetString("globalConstantFloors");

            name = name + "_" + exportFileType;
            name = name + "_" + StringUtils.GetTimeStampWithMinutes();
            return Path.Combine(InputOutputUtilities.GetFileDirectoryPath(exportedObject.Document.PathName), name);
        }

        /// <summary>
        /// True only for the two nailer values; every other component type, including Nailer
        /// itself, gives false.
        /// </summary>
        internal static bool IsNailer(ComponentType typeOfComponent)
        {
            if (typeOfComponent == ComponentType.VerticalNailer || typeOfComponent == ComponentType.HorizontalNailer)
                return true;
            return false;
        }

        internal static bool IsSiding(ComponentType typeOfComponent)
        {
            if (typeOfComponent == ComponentType.VerticalSiding || typeOfComponent == ComponentType.HorizontalSiding)
                return true;
            return false;
        }

        /// <summary>
        /// The rules are tried in a fixed order, and the first one that decides wins. First, the
        /// configuration of the first frame alone can settle nailer or siding. Next, each frame's
        /// stud rules are checked, then the "Framing Member" parameter, and last the direction of
        /// the location line against the frame vectors. Anything not parallel to either frame axis
        /// gives Invalid.
        /// </summary>
        internal static ComponentType DefineComponentType(IParsedElement beamModel, Element host, List<TotalFrame>layerFrames, FrameVectors frameVectors, bool rotated90Clocwise)
        {
            StudType studType = StudType.Undefined;
            // With no frames, the layer rules are skipped and only the parameter and direction
            // fallbacks apply.
            if (!layerFrames.IsEmptyIList())
            {
                ConfigurationType configurationType = layerFrames[0].GetConfigurationType();
                // The 24 and 16 configurations map rotation the opposite way. Nailers24 rotated
                // gives VerticalNailer, while Nailers16 rotated gives HorizontalNailer.
                if (configurationType == ConfigurationType.Nailers24)
                {
                    if (rotated90Clocwise)
                        return ComponentType.VerticalNailer;
                    return ComponentType.HorizontalNailer;
                }
                if (configurationType == ConfigurationType.Nailers16)
                {
                    if (rotated90Clocwise)
                        return ComponentType.HorizontalNailer;
                    return ComponentType.VerticalNailer;
                }
                if (configurationType == ConfigurationType.Siding24)
                {
                    if (rotated90Clocwise)
                        return ComponentType.VerticalSiding;
                    return ComponentType.HorizontalSiding;

                }
                if (configurationType == ConfigurationType.Siding16)
                {
                    if (rotated90Clocwise)
                        return ComponentType.HorizontalSiding;
                    return ComponentType.VerticalSiding;
                }
                // For truss tops, rotation is ignored; a member parallel to BottomToTop in either
                // sense is a vertical nailer, and any other direction is horizontal.
                if (configurationType == ConfigurationType.TrussTop)
                {
                    if (beamModel.LoctionLineDirection().IsAlmostEqualTo(frameVectors.BottomToTop) ||
                        beamModel.LoctionLineDirection().IsAlmostEqualTo(frameVectors.BottomToTop.Negate()))
                        return ComponentType.VerticalNailer;
                    return ComponentType.HorizontalNailer;
                }
                // Frames are asked in list order, and the first defined stud type stops the
                // search. The element is passed as a FamilyInstance, so a non-instance element
                // arrives as null.
                foreach (var frame in layerFrames)
                {
                    studType = frame.DefineBeamStudType(beamModel.E as FamilyInstance, rotated90Clocwise);
                    if (studType != StudType.Undefined)
                        break;
                }
            }
            if (studType == StudType.Undefined)
            {
                // The parameter fallback is used only when the host is a View or a FamilyInstance.
                // Walls and other hosts go straight to the direction test.
                if (host is View || host is FamilyInstance)
                {
                    string framingMember = ParameterUtilsAc.GetParameterValueString(beamModel.E, "Framing Member");
                    if (!String.IsNullOrWhiteSpace(framingMember))
                    {
                        // The comparison ignores case. Any other non-blank value, such as "stud",
                        // becomes Url and so later HorizontalStud.
                        switch (framingMember.ToLower())
                        {
                            case "top plate":
                                studType = StudType.Top;
                                break;
                            case "bottom plate":
                                studType = StudType.Bottom;
                                break;
                            default :
                                studType = StudType.Url;
                                break;                           
                        }
                    }
                }

            }
            if (studType != StudType.Undefined)
                return GetComponentType(studType);
            // Both senses of each axis count, so a member running right to left still gives
            // HorizontalStud. The vertical test runs first.
            if (beamModel.LoctionLineDirection().IsAlmostEqualTo(frameVectors.BottomToTop) ||
                        beamModel.LoctionLineDirection().IsAlmostEqualTo(frameVectors.BottomToTop.Negate()))
                return ComponentType.VerticalStud;
            if (beamModel.LoctionLineDirection().IsAlmostEqualTo(frameVectors.LeftToRight) ||
                     beamModel.LoctionLineDirection().IsAlmostEqualTo(frameVectors.LeftToRight.Negate()))
                return ComponentType.HorizontalStud;

            return ComponentType.Invalid;
        }

        /// <summary>
        /// Converts a stud type into the matching component. Regular becomes VerticalStud and Url
        /// becomes HorizontalStud. Undefined and any unlisted value give Invalid.
        /// </summary>
        internal static ComponentType GetComponentType(StudType studType)
        {
            switch (studType)
            {
                case StudType.Bottom:
                    return ComponentType.BottomPlate;
                case StudType.Top:
                    return ComponentType.TopPlate;
                case StudType.Regular:
                    return ComponentType.VerticalStud;
                case StudType.Url:
                    return ComponentType.HorizontalStud;
                default:
                    return ComponentType.Invalid;
            }
        }

        /// <summary>
        /// Gives the coarse component family of a layer. The main and secondary frames both give
        /// Stud. NailersMarking gives Panel, while the Sheathing and Panel designations both give
        /// Sheathing. Designations not listed give Invalid.
        /// </summary>
        internal static ComponentType DefineComponentType(LayerDesignationType layerDesignation)
        {
            try
            {
                switch (layerDesignation)
                {
                    case (LayerDesignationType.MainFrame):
                    case (LayerDesignationType.SecondaryFrame):
                        return ComponentType.Stud;
                    case (LayerDesignationType.NailersMarking):
                        return ComponentType.Panel;
                    case (LayerDesignationType.VerticalNailer):
                    case (LayerDesignationType.HorizontalNailer):
                        return ComponentType.Nailer;
                    case (LayerDesignationType.VerticalSiding):
                    case (LayerDesignationType.HorizontalSiding):
                        return ComponentType.Siding;
                    case (LayerDesignationType.Membrane):
                        return ComponentType.Membrane;
                    case (LayerDesignationType.Insulation):
                        return ComponentType.Insulation;
                    case (LayerDesignationType.Sheathing):
                    case (LayerDesignationType.Panel):
                        return ComponentType.Sheathing;
                }
            }
            catch { }
            return ComponentType.Invalid;
        }

        /// <summary>
        /// The name depends only on the designation of the first layer of the member's parsed host
        /// layer. That designation picks a naming item from the settings, and the item's NameType
        /// decides how the name is built. Sheathing and Panel share the sheathing item, and the two
        /// siding kinds share the siding item. If no item matches, the null item throws inside the
        /// try and null is returned. Designations with no case, such as Insulation, also return
        /// null.
        /// </summary>
        internal static string ComposeName(ExportConfiguration mainConfig, ElementIdNameConfig elementIdNameSettings, MemberM frameMember)
        {
            try
            {
                ElementIdNameConfigItem item = null;

                switch (frameMember.ParentLayer.ParsedHostLayer.Layers[0].LayerDesignation)
                {
                    case (LayerDesignationType.MainFrame):
                        item = elementIdNameSettings.ConfigItems.Find(x => x.HostLayerType == HostNamingLayerType.LayerMainFrame);
                        return GetNameByElementIdNameType(mainConfig, item.NameType, frameMember);
                    case (LayerDesignationType.SecondaryFrame):
                        item = elementIdNameSettings.ConfigItems.Find(x => x.HostLayerType == HostNamingLayerType.LayerSecondaryFrame);
                        return GetNameByElementIdNameType(mainConfig, item.NameType, frameMember);
                    case (LayerDesignationType.VerticalNailer):
                        item = elementIdNameSettings.ConfigItems.Find(x => x.HostLayerType == HostNamingLayerType.LayerVerticalNailer);
                        return GetNameByElementIdNameType(mainConfig, item.NameType, frameMember);
                    case (LayerDesignationType.HorizontalNailer):
                        item = elementIdNameSettings.ConfigItems.Find(x => x.HostLayerType == HostNamingLayerType.LayerHorizontalNailer);
                        return GetNameByElementIdNameType(mainConfig, item.NameType, frameMember);
                    case (LayerDesignationType.Sheathing):
                    case (LayerDesignationType.Panel):
                        item = elementIdNameSettings.ConfigItems.Find(x => x.HostLayerType == HostNamingLayerType.LayerSheathing);
                        return GetNameByElementIdNameType(mainConfig, item.NameType, frameMember);
                    case (LayerDesignationType.VerticalSiding):
                    case (LayerDesignationType.HorizontalSiding):
                        item = elementIdNameSettings.ConfigItems.Find(x => x.HostLayerType == HostNamingLayerType.LayerSiding);
                        return GetNameByElementIdNameType(mainConfig, item.NameType, frameMember);
                    case (LayerDesignationType.Membrane):
                        item = elementIdNameSettings.ConfigItems.Find(x => x.HostLayerType == HostNamingLayerType.LayerMembrane);
                        return GetNameByElementIdNameType(mainConfig, item.NameType, frameMember);
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// The source element depends on the name type. MaterialId uses the material of the
        /// member's compound layer. Otherwise the parsed beam element is used, or else the Part
        /// element. Null is returned when none is found.
        /// </summary>
        internal static string GetNameByElementIdNameType(ExportConfiguration config, ElementIdNameType nameType, MemberM frameMember)
        {
            Element host = null;
            if (nameType == ElementIdNameType.MaterialId)
                host = CollectorUtils.GetElement(frameMember.DocHolder.Doc, frameMember.ParentLayer.CompoundLayerInfo.Layer.MaterialId);
            else if (frameMember.MemberGeometryParser != null)
                host = frameMember.MemberGeometryParser.ParsedBeam.E;
            else if (frameMember.PartE != null)
                host = frameMember.PartE;
            if (host != null)
            {
                switch (nameType)
                {
                    // Each half is optional. With both flags on, the result is name + MarkingSufix
                    // + number. With only the number flag, it is MarkingSufix + number, so the
                    // suffix then leads the string. With neither flag, the result is empty.
                    case (ElementIdNameType.PartNameAndNumber):
                        StringBuilder builder = new StringBuilder();
                        if (config.IncludeCNCPartName)
                            builder.Append(CNCElementCollection.GetCNCPartNameOrId(host));
                        if (config.IncludeCNCPartNumber)
                        {
                            builder.Append(config.MarkingSufix);
                            builder.Append(CNCElementCollection.GetCNCPartNumberOrId(host));
                        }
                        return builder.ToString();
                    case (ElementIdNameType.MaterialId):
                        // Here host is the material element, so this returns the material's name.
                        return host.Name;
                    case (ElementIdNameType.SortMark):
                        return CNCElementCollection.GetFM_SortMark(host, true);
                    case (ElementIdNameType.Mark):
                        return CNCElementCollection.GetMarkOrId(host);
                    default:
                        return host.Name;

                }
            }
            return null;
        }

        /// <summary>
        /// Order decides overlaps. Parts are matched first. An element that counts as both plate
        /// (or log) and stud becomes Plate. The stud branch leaves out details so they reach the
        /// Detail branch. Anything unmatched stays Undefined.
        /// </summary>
        internal static CNCElementType DefineCncElementType(Element e)
        {
            CNCElementType cncElementType = CNCElementType.Undefined;
            if (e is Part)
            {
                cncElementType = CNCElementType.UndefinedPart;
            }
            else if (TotalFrameHelperUtils.IsPlateByContains(e) || BeamAutoParameterFiller.IsLog(e))
            {
                cncElementType = CNCElementType.Plate;
            }
            else if (TotalFrameHelperUtils.IsStudByContainsOrEmptyUsage(e) && !TotalFrameHelperUtils.IsDetail(e))
            {
                cncElementType = CNCElementType.Stud;
            }
            else if (TotalFrameHelperUtils.IsDetail(e))
            {
                cncElementType = CNCElementType.Detail;
            }
            return cncElementType;

        }
    }

    class ModelParsingUtils
    {
        /// <summary>
        /// Each side plane passes through the first point of all element points ordered along a
        /// frame direction, with its normal along that direction or its negation. The constructor
        /// receives left, right, top and bottom, then pE, then the possibly flipped pI. Any
        /// exception in the body leads to a null result.
        /// </summary>
        internal static BoundingPlanes DefineBoundingPlanesByMainFrame(List<Element> elements, Plane pI, Plane pE, FrameVectors frameVectors, bool correctFrontAndBackDirections = true)
        {
            BoundingPlanes boundingPlanes = null;
            try
            {
                Plane plane1 = pI;
                Plane plane2 = pE;

                // When the two face planes share a normal, pI's normal is reversed so the two
                // faces point away from each other. Passing false keeps the given planes as they
                // are.
                if (correctFrontAndBackDirections && plane1.Normal.AreEqual(plane2.Normal))
                {
                    plane1 = PlaneUtils.NewPlane(plane1.Normal.Negate(), plane1.Origin);

                }

                var allPoints = ElementGeometryBoundaryUtils.GetAllPoints(elements, true);

                var pointB = allPoints.OrderPoints(frameVectors.BottomToTop.Negate()).FirstOrDefault();
                var pointT = allPoints.OrderPoints(frameVectors.BottomToTop).FirstOrDefault();
                // planeB goes through pointT and planeT goes through pointB. The final plane
                // positions depend on how OrderPoints ranks points along each direction.
                Plane planeB = PlaneUtils.NewPlane(frameVectors.BottomToTop.Negate(), pointT);
                Plane planeT = PlaneUtils.NewPlane(frameVectors.BottomToTop, pointB);
                var pointL = allPoints.OrderPoints(frameVectors.LeftToRight).FirstOrDefault();
                Plane planeL = PlaneUtils.NewPlane(frameVectors.LeftToRight.Negate(), pointL);
                var pointR = allPoints.OrderPoints(frameVectors.LeftToRight.Negate()).FirstOrDefault();
                Plane planeR = PlaneUtils.NewPlane(frameVectors.LeftToRight, pointR);

                boundingPlanes = new BoundingPlanes(planeL, planeR, planeT, planeB, plane2, plane1);
            }
            catch { };
            return boundingPlanes;

        }

        /// <summary>
        /// Turns the in-plane frame by a quarter turn. LeftToRight becomes the old BottomToTop, and
        /// BottomToTop becomes the negated old LeftToRight. For example, L2R (1,0,0) and B2T
        /// (0,0,1) become L2R (0,0,1) and B2T (-1,0,0). The temporary copy is needed because the
        /// first assignment overwrites LeftToRight.
        /// </summary>
        public static void SwapTopWithSideAndNegate(FrameVectors frameVectors)
        {
            XYZ l2RTemp = frameVectors.LeftToRight;
            frameVectors.LeftToRight = frameVectors.BottomToTop;
            frameVectors.BottomToTop = l2RTemp.Negate();
        }

        /// <summary>
        /// Reverses both in-plane axes, a half turn within the frame plane. The face direction is
        /// not changed.
        /// </summary>
        public static void NegateTopAndSide(FrameVectors frameVectors)
        {
            frameVectors.LeftToRight = frameVectors.LeftToRight.Negate();
            frameVectors.BottomToTop = frameVectors.BottomToTop.Negate();
        }

        /// <summary>
        /// Both side planes are saved before they are overwritten. Left takes the old Bottom, Right
        /// takes the old Top, Bottom takes the old Right and Top takes the old Left. Without the
        /// two copies, Bottom and Top would receive the already replaced values.
        /// </summary>
        public static void SwapSidesWithTop(BoundingPlanes bp)
        {
            Plane temp = bp.Left;
            Plane tempR = bp.Right;
            bp.Left = bp.Bottom;
            bp.Right = bp.Top;
            bp.Bottom = tempR;
            bp.Top = temp;
        }

        /// <summary>
        /// Each coordinate is the perpendicular distance from the point to a plane, with a sign.
        /// For X and Y, a point in front of the plane by its normal (tolerance 0.017) is negative;
        /// for Z, being in front is positive. Example: 2 in front of the left plane, 3 behind the
        /// bottom plane and no layer plane gives (-2, 3, 0).
        /// </summary>
        public static XYZ RecalculatePointByPlanes(Document doc, XYZ point, Plane leftSidePlane, Plane bottomPlane, Plane layerPlane, bool checkPointOnPlane = false)
        {
            int signInFrontX = point.IsPointInFrontOfPlaneByNormal(leftSidePlane, checkPointOnPlane, 0.017) ? -1 : 1;
            int signInFrontY = point.IsPointInFrontOfPlaneByNormal(bottomPlane, checkPointOnPlane, 0.017) ? -1 : 1;

            double x = leftSidePlane.PointProjectionOnPlane(point).DistanceTo(point);
            // A near-zero distance is forced positive, so a point lying on the plane never takes a
            // negative sign from the side test.
            if (x.IsDoublesEqual(0d))
                signInFrontX = 1;
            x = signInFrontX * x;

            double y = bottomPlane.PointProjectionOnPlane(point).DistanceTo(point);
            if (y.IsDoublesEqual(0d))
                signInFrontY = 1;
            y = signInFrontY * y;
            double z = 0;
            if (layerPlane != null)
            {
                int signInFrontZ = point.IsPointInFrontOfPlaneByNormal(layerPlane, checkPointOnPlane, 0.017) ? 1 : -1;
                z = layerPlane.PointProjectionOnPlane(point).DistanceTo(point);
                if (z.IsDoublesEqual(0d))
                    signInFrontZ = 1;
                z = signInFrontZ * z;
            }
            return new XYZ(x, y, z);
        }

        /// <summary>
        /// The caller supplies the base sign of each axis. That sign is kept when the point is in
        /// front of the plane and flipped when it is behind, with a tighter tolerance of 0.001.
        /// Example: signInFrontX = -1 and a point 4 behind the left plane gives x = 4. Z keeps the
        /// caller's sign unless a layer plane is given.
        /// </summary>
        public static XYZ RecalculatePointByPlanes(Document doc, XYZ point, Plane leftSidePlane, Plane bottomPlane, Plane layerPlane, int signInFrontX, int signInFrontY, int signInFrontZ, bool checkPointOnPlane = false)
        {
            signInFrontX = point.IsPointInFrontOfPlaneByNormal(leftSidePlane, checkPointOnPlane, 0.001) ? signInFrontX : -signInFrontX;
            signInFrontY = point.IsPointInFrontOfPlaneByNormal(bottomPlane, checkPointOnPlane, 0.001) ? signInFrontY : -signInFrontY;

            double x = leftSidePlane.PointProjectionOnPlane(point).DistanceTo(point);
            // As in the first overload, a point on the plane gets sign 1 whatever sign was passed
            // in.
            if (x.IsDoublesEqual(0d))
                signInFrontX = 1;
            x = signInFrontX * x;

            double y = bottomPlane.PointProjectionOnPlane(point).DistanceTo(point);
            if (y.IsDoublesEqual(0d))
                signInFrontY = 1;
            y = signInFrontY * y;
            double z = 0;
            if (layerPlane != null)
            {
                signInFrontZ = point.IsPointInFrontOfPlaneByNormal(layerPlane, checkPointOnPlane, 0.001) ? signInFrontZ : -signInFrontZ;
                z = layerPlane.PointProjectionOnPlane(point).DistanceTo(point);
                if (z.IsDoublesEqual(0d))
                    signInFrontZ = 1;
                z = signInFrontZ * z;
            }
            return new XYZ(x, y, z);
        }

        /// <summary>
        /// A two-plane version of the overload above: xPlane gives X, yPlane gives Y, and Z is
        /// always 0. The tolerance is the same 0.001, and a point on either plane gets a positive
        /// sign for that axis.
        /// </summary>
        public static XYZ RecalculatePointByPlanesXY(Document doc, XYZ point, Plane xPlane, Plane yPlane, int signInFrontX, int signInFrontY, bool checkPointOnPlane = false)
        {
            signInFrontX = point.IsPointInFrontOfPlaneByNormal(xPlane, checkPointOnPlane, 0.001) ? signInFrontX : -signInFrontX;
            signInFrontY = point.IsPointInFrontOfPlaneByNormal(yPlane, checkPointOnPlane, 0.001) ? signInFrontY : -signInFrontY;

            double x = xPlane.PointProjectionOnPlane(point).DistanceTo(point);
            if (x.IsDoublesEqual(0d))
                signInFrontX = 1;
            x = signInFrontX * x;

            double y = yPlane.PointProjectionOnPlane(point).DistanceTo(point);
            if (y.IsDoublesEqual(0d))
                signInFrontY = 1;
            y = signInFrontY * y;
            return new XYZ(x, y, 0);
        }
    }
}
