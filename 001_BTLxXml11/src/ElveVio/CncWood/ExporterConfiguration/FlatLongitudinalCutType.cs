namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>The Hundegger operation a flat longitudinal cut is written as.</summary>
    public enum FlatLongitudinalCutType { Lap, HipRidgeCut }
}
