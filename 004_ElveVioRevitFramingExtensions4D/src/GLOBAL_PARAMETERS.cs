namespace ElveVio.Revit.FramingExtensions4D
{
    // Names of the parameters the framing tools read.
    public static class GLOBAL_PARAMETERS
    {
        // Yes/No (instance or type): the member is left out of assemblies and CNC export.
        public const string EXCLUDE_FROM_ASSEMBLY_IF_PARAMETER_TRUE = "Exclude From Assembly";
    }
}
