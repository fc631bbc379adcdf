namespace ElveVio.CncWood.Commands
{
    /// <summary>Help of the CNC commands.</summary>
    public static class cEHelp
    {
        /// <summary>The help page address; none is shipped, so empty.</summary>
        public static string GetHelpURL()
        {
            return string.Empty;
        }
    }
}
