/*
 * Declares two enums: curve connection kinds, where None is the default value zero, and marking
 * kinds.
 */
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.Models
{
    public enum CurvesConnectionType
    {
        None,
        AreEqual,
        Common
    }
    public enum MarkingInfoType { Beam, Dummy, MarkingPosition, StudsPositionMarking }
}
