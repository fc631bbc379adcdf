namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // WUP operation lines: PSGRef/PAFRef start a saw/mill path ("PSG n"), PSF a blocked (no nailing) area, PP a point of the path,
    // PB an arc through a point to an end point.
    public enum ComponentOperationType
    {
        PP, PB, PSF, PSG, PSGRef, PAFRef
    }
}
