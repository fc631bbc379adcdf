/*
 * Chooses how a host's bounding planes are turned into a transform. The factory returns an XZ-only
 * provider when Core.SawType is HSK10; otherwise it returns a provider that picks the transform
 * from the host element's category or type. CncHostFrameAnalyzer invokes the returned function on
 * the host's bounding planes.
 */
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Interfaces;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.ElementUtils;
using ElveVio.GeometryAnalyzer.Services.CurveUtils;
using Autodesk.Revit.DB;
using System;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Interfaces
{
    public class RotationCalculatorFactory
    {
        public IRotationCalculatorProvider Construct()
        {
            if (Core.SawType == CncType.HSK10)
            {
                return new RotationCalculatorXZProvider();
            }

            return new RotationCalculatorProvider();
        }
    }

    public class RotationCalculatorProvider : IRotationCalculatorProvider
    {
        public Func<GeometryAnalyzer.ValueObjects.BoundingPlanes, Transform> Provide(Service.Frame.LayeredFrame.Parsed.IParsedHost item)
        {

            // Checks run in order. Structural framing, column and connection categories, then
            // Part, CeilingAndFloor, RoofBase and View hosts, get the XZ transform; walls and
            // trusses get the X transform.
            if (item.Frame.HostElement.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming
                || item.Frame.HostElement.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralColumns
                || item.Frame.HostElement.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections)
            {
                return CncFrameUtils.TranformToXZ;
            }
            else if (item.Frame.HostElement is Part)
            {
                return CncFrameUtils.TranformToXZ;
            }
            else if (item.Frame.HostElement is Wall  || item.Frame.HostElement is Autodesk.Revit.DB.Structure.Truss)
            {
                return CncFrameUtils.TranformToX;
            }
            else if (item.Frame.HostElement is CeilingAndFloor || item.Frame.HostElement is RoofBase)
            {
                return CncFrameUtils.TranformToXZ;
            }
            else if (item.Frame.HostElement is View)
            {
                return CncFrameUtils.TranformToXZ;
            }

            // Any other host type gets VoidTransform.
            return CncFrameUtils.VoidTransform;
        }
    }


    public class RotationCalculatorXZProvider : IRotationCalculatorProvider
    {
        /// <summary>
        /// Ignores the host and always returns the XZ transform.
        /// </summary>
        public Func<GeometryAnalyzer.ValueObjects.BoundingPlanes, Transform> Provide(Service.Frame.LayeredFrame.Parsed.IParsedHost item)
        {
            return CncFrameUtils.TranformToXZ;
        }
    }
}
