/*
 * Contract that chooses, for a parsed host, the function that turns bounding planes into its
 * rotation Transform.
 */
using System;
using Autodesk.Revit.DB;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Interfaces
{
    public interface IRotationCalculatorProvider
    {
        Func<BoundingPlanes, Transform> Provide(IParsedHost item);
    }
}
