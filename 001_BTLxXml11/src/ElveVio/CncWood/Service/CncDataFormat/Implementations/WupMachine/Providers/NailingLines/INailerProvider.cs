namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    // Chooses the nailing-lines provider of a sheathing layer.
    public interface INailerProvider
    {
        INailingLinesProvider Provide(NailerProviderArgs args);
    }
}
