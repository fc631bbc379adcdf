// Stand-in for the Revit API (Revit 2019-2021): enumerations. Integer values are Revit's where known; the rest only need to be consistent here.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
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
        ALL_MODEL_MARK = -1001203, ALL_MODEL_INSTANCE_COMMENTS = -1010106, ALL_MODEL_TYPE_NAME = -1002002,
        ELEM_TYPE_PARAM = -1002051, ELEM_FAMILY_AND_TYPE_PARAM = -1002052, ELEM_FAMILY_PARAM = -1002053,
        ELEM_CATEGORY_PARAM = -1140362, SYMBOL_NAME_PARAM = -1002001, DPART_ORIGINAL_CATEGORY_ID = -1152379, DPART_EXCLUDED = -1152376,
        PARTMAKER_PARAM_DIVISION_GAP = -1152354, STRUCTURAL_MATERIAL_PARAM = -1001807, HOST_VOLUME_COMPUTED = -1012806,
        WALL_ATTR_WIDTH_PARAM = -1001000, INSTANCE_LENGTH_PARAM = -1001375, STRUCTURAL_FRAMING_LENGTH = -1017608
    }

    public enum BuiltInParameterGroup
    {
        INVALID = -1, PG_CONSTRAINTS = -5000000, PG_GEOMETRY = -5000101, PG_IDENTITY_DATA = -5000100, PG_DATA = -5000200,
        PG_TEXT = -5000201, PG_MATERIALS = -5000102, PG_STRUCTURAL = -5000105, PG_CONSTRUCTION = -5000106, PG_GENERAL = -5000111
    }

    public enum StorageType { None = 0, Integer = 1, Double = 2, String = 3, ElementId = 4 }
    public enum ParameterType { Invalid = 0, Text = 1, Integer = 2, Number = 3, Length = 4, Area = 5, Volume = 6, Angle = 7, URL = 8, Material = 9, YesNo = 10, FamilyType = 11 }
    public enum UnitType { UT_Undefined = -2, UT_Custom = -1, UT_Length = 0, UT_Area = 1, UT_Volume = 2, UT_Angle = 3, UT_Number = 4 }
    public enum DisplayUnitType
    {
        DUT_UNDEFINED = -2, DUT_CUSTOM = -1, DUT_METERS = 0, DUT_CENTIMETERS = 1, DUT_MILLIMETERS = 2, DUT_DECIMAL_FEET = 3,
        DUT_FEET_FRACTIONAL_INCHES = 4, DUT_FRACTIONAL_INCHES = 5, DUT_DECIMAL_INCHES = 6, DUT_SQUARE_FEET = 11, DUT_SQUARE_METERS = 12,
        DUT_CUBIC_FEET = 13, DUT_CUBIC_METERS = 14, DUT_DECIMAL_DEGREES = 15, DUT_GENERAL = 17, DUT_SQUARE_MILLIMETERS = 22,
        DUT_CUBIC_MILLIMETERS = 25, DUT_RADIANS = 69
    }
    public enum ViewType { Undefined = 0, FloorPlan = 1, CeilingPlan = 2, Elevation = 3, ThreeD = 4, Schedule = 5, DrawingSheet = 6, DraftingView = 10, Legend = 11, EngineeringPlan = 115, Section = 117, Detail = 118 }
    public enum ViewDetailLevel { Undefined = 0, Coarse = 1, Medium = 2, Fine = 3 }
    public enum WallFunction { Interior = 0, Exterior = 1, Foundation = 2, Retaining = 3, Soffit = 4, Coreshaft = 5 }
    public enum WallKind { Unknown = -1, Basic = 0, Curtain = 1, Stacked = 2 }
    public enum MaterialFunctionAssignment { None = 0, Structure = 1, Substrate = 2, Insulation = 3, Finish1 = 4, Finish2 = 5, Membrane = 6, StructuralDeck = 7 }
    public enum ShellLayerType { Interior = 0, Exterior = 1 }
    public enum BooleanOperationsType { Union = 0, Difference = 1, Intersect = 2 }
    public enum SolidCurveIntersectionMode { CurveSegmentsInside = 0, CurveSegmentsOutside = 1 }
    public enum SetComparisonResult { LeftEmpty = 1, RightEmpty = 2, BothEmpty = 3, Subset = 4, Superset = 8, Disjoint = 16, Overlap = 32, Equal = 64 }
    public enum TransactionStatus { Uninitialized = 0, Started = 1, RolledBack = 2, Committed = 3, Pending = 4, Error = 5, Proceed = 6 }
    public enum ElementReferenceType { REFERENCE_TYPE_NONE = 0, REFERENCE_TYPE_LINEAR = 1, REFERENCE_TYPE_SURFACE = 2, REFERENCE_TYPE_FOREIGN = 3, REFERENCE_TYPE_INSTANCE = 4, REFERENCE_TYPE_CUT_EDGE = 5, REFERENCE_TYPE_MESH = 6 }
    public enum TagMode { TM_ADDBY_CATEGORY = 0, TM_ADDBY_MULTICATEGORY = 1, TM_ADDBY_MATERIAL = 2 }
    public enum TagOrientation { Horizontal = 0, Vertical = 1 }
    public enum FailureProcessingResult { Continue = 0, ProceedWithCommit = 1, WaitForUserInput = 2, ProceedWithRollBack = 3 }
    public enum FailureResolutionType { Invalid = -1, Default = 0, MoveElements = 1, DeleteElements = 2, FixElements = 3, UnlockConstraints = 4, SkipElements = 5, SetValue = 6, SaveDocument = 7 }
    public enum FailureSeverity { None = 0, Warning = 1, Error = 2, DocumentCorruption = 3 }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural = 0, Beam = 1, Brace = 2, Column = 3, Footing = 4, UnknownFraming = 5 }
    public enum StructuralMaterialType { Undefined = 0, Steel = 1, Concrete = 2, Wood = 3, Other = 4, PrecastConcrete = 5, Generic = 6, Aluminum = 7 }
    public enum ZJustification { Top = 0, Center = 1, Origin = 2, Bottom = 3 }
}
