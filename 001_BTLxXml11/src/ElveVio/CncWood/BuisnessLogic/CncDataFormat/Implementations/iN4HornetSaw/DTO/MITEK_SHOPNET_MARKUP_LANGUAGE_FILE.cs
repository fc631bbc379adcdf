namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO
{
    /// <summary>Root of a MiTek EHX file.</summary>
    public class MITEK_SHOPNET_MARKUP_LANGUAGE_FILE
    {
        public Job Job { get; set; }
    }
}
