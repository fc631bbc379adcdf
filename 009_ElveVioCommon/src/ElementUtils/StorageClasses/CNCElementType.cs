namespace ElveVio.ElementUtils.StorageClasses
{
    // Kind of a CNC member (HelperUtils.DefineCncElementType); NotDefined = no kind at all, Undefined = a member of unknown kind.
    public enum CNCElementType
    {
        NotDefined,
        Undefined,
        UndefinedPart,
        Plate,
        Stud,
        Detail
    }
}
