namespace ElveVio.SplitExtentions
{
    // Split strategy settings of a sheathing configuration (SplitSettings.SplitS); no setting is read yet.
    public class SplitSettings
    {
    }
}
