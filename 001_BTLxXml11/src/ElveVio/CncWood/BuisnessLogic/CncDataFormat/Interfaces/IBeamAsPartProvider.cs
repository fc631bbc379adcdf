namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Interfaces
{
    /// <summary>Turns one framing member of a frame layer into a part of a CNC format (null when it is not one).</summary>
    public interface IBeamAsPartProvider<T>
    {
        T Provide(BeamAsPartProviderArgs item);
    }
}
