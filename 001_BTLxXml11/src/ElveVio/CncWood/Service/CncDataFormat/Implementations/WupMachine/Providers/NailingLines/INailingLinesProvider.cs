namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    // Computes the nailing lines of a sheathing layer.
    public interface INailingLinesProvider
    {
        NailingLinesProviderResult Provide(NailingLinesProviderArgs item);
    }
}
