namespace ElveVio.Revit.FramingExtensions4D.Frame.Layers
{
    // Role of a host layer in the framing configuration.
    // The names after Panel are the other spellings the code uses for the same roles.
    public enum FrameLayerType
    {
        Unknown, HostSkin, PanelSkin, CoreFrame, SecondaryFrame, HorizontalNailing, VerticalNailing, HorizontalSiding, VerticalSiding, Panel,
        Sheathing = HostSkin, Sheating = HostSkin, Combined = PanelSkin, Frame = CoreFrame,
        HorizontalNailer = HorizontalNailing, VerticalNailer = VerticalNailing
    }
}
