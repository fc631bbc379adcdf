/*
 * Layer roles within a frame; Invalid, listed first, is the default value.
 */
namespace ElveVio.CncWood
{
    public enum LayerDesignationType
    {
        Invalid, MainFrame, SecondaryFrame, Membrane, Insulation, HorizontalNailer, VerticalNailer,
        HorizontalSiding, VerticalSiding, Sheathing, Panel, NailersMarking
    }
}
