namespace ElveVio.CncWood.Service.CncDataFormat
{
    // An end of a siding board: fixed, or free (another board continues it).
    public enum BeamEndType
    {
        Fixed, FreeEnd
    }
}
