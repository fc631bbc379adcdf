namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>The chosen members ordering (Guid of an ordering from OrderByParameterInfosProvider; empty = by element id).</summary>
    public class MembersOrderingSetup
    {
        public string Guid { get; set; } = "";
    }
}
