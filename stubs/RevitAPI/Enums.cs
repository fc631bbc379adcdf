// Stand-in for the Revit API (Revit 2019-2021): enumerations. Integer values are Revit's where known; the rest only need to be consistent here.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_Walls = -2000011, OST_Windows = -2000014, OST_Doors = -2000023, OST_Floors = -2000032, OST_Roofs = -2000035,
        OST_Ceilings = -2000038, OST_Columns = -2000100, OST_GenericModel = -2000151, OST_Levels = -2000240, OST_Truss = -2000250,
        OST_Dimensions = -2000260, OST_Assemblies = -2000267, OST_Views = -2000279, OST_Schedules = -2000573, OST_Materials = -2000700,
        OST_StructuralFraming = -2001320, OST_StructuralFramingSystem = -2001327, OST_StructuralColumns = -2001330,
        OST_StructuralTruss = -2001336, OST_StructConnections = -2001380, OST_Parts = -2002000, OST_DivisionProfiles = -2000198, OST_GenericAnnotation = -2000150,
        OST_StructuralFramingTags = -2005015, OST_MultiCategoryTags = -2008118
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_MARK = -1001203, ALL_MODEL_TYPE_NAME = -1002002,
        ELEM_TYPE_PARAM = -1002051, ELEM_FAMILY_AND_TYPE_PARAM = -1002052, ELEM_FAMILY_PARAM = -1002053,
        ELEM_CATEGORY_PARAM = -1140362, SYMBOL_NAME_PARAM = -1002001, DPART_EXCLUDED = -1152376,
        PARTMAKER_PARAM_DIVISION_GAP = -1152354
    }

    public enum BuiltInParameterGroup
    {
        INVALID = -1, PG_IDENTITY_DATA = -5000100
    }

    public enum StorageType { None = 0, Integer = 1, Double = 2, String = 3, ElementId = 4 }
    public enum ParameterType { Invalid = 0, Text = 1, Integer = 2, Length = 4, Area = 5, Volume = 6, Angle = 7, Material = 9, YesNo = 10 }
    public enum UnitType { UT_Undefined = -2, UT_Length = 0, UT_Area = 1, UT_Volume = 2, UT_Angle = 3, UT_Number = 4 }
    public enum DisplayUnitType
    {
        DUT_METERS = 0, DUT_CENTIMETERS = 1, DUT_MILLIMETERS = 2,
        DUT_FRACTIONAL_INCHES = 5, DUT_DECIMAL_INCHES = 6, DUT_SQUARE_METERS = 12,
        DUT_CUBIC_METERS = 14, DUT_DECIMAL_DEGREES = 15, DUT_GENERAL = 17, DUT_SQUARE_MILLIMETERS = 22,
        DUT_CUBIC_MILLIMETERS = 25
    }
    public enum ViewType { Undefined = 0, FloorPlan = 1, Elevation = 3, Schedule = 5 }
    public enum ViewDetailLevel { Undefined = 0, Coarse = 1 }
    public enum WallFunction { Interior = 0, Exterior = 1 }
    public enum WallKind { Basic = 0 }
    public enum MaterialFunctionAssignment { None = 0, Structure = 1, Substrate = 2, Insulation = 3, Finish1 = 4, Finish2 = 5, Membrane = 6 }
    public enum ShellLayerType { Interior = 0, Exterior = 1 }
    public enum BooleanOperationsType { Union = 0, Difference = 1, Intersect = 2 }
    public enum SolidCurveIntersectionMode { CurveSegmentsInside = 0, CurveSegmentsOutside = 1 }
    public enum SetComparisonResult { Subset = 4, Superset = 8, Disjoint = 16, Overlap = 32, Equal = 64 }
    /// <summary>
    /// Revit's TransactionStatus also has Pending and Error members, which this stub leaves out.
    /// </summary>
    public enum TransactionStatus { Uninitialized = 0, Started = 1, RolledBack = 2, Committed = 3 }
    public enum ElementReferenceType { REFERENCE_TYPE_NONE = 0, REFERENCE_TYPE_LINEAR = 1, REFERENCE_TYPE_SURFACE = 2 }
    /// <summary>
    /// Revit's TagMode and TagOrientation have members, such as TM_ADDBY_CATEGORY and Horizontal.
    /// In this stub both are empty, so no value of either can be named.
    /// </summary>
    public enum TagMode { }
    public enum TagOrientation { }
    public enum FailureProcessingResult { Continue = 0, ProceedWithRollBack = 3 }
    public enum FailureResolutionType { Invalid = -1, Default = 0 }
    /// <summary>
    /// Revit's FailureSeverity also has DocumentCorruption, which is missing here.
    /// </summary>
    public enum FailureSeverity { None = 0, Warning = 1, Error = 2 }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural = 0, Beam = 1, Column = 3 }
    public enum StructuralMaterialType { Undefined = 0, Steel = 1, Concrete = 2, Wood = 3 }
    public enum ZJustification { Origin = 2 }
}
