/*
 * Immutable input to NailerProvider: the sheathing layer's number and its nailing settings, both
 * fixed by the constructor. The provider looks up the settings for that number and returns an
 * empty nailer when none are found.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public class NailerProviderArgs
    {
        public NailerProviderArgs(int sheathingLayerNumber, SheatingNailingConfig config)
        {
            SheathingLayerNumber = sheathingLayerNumber;
            Config = config;
        }

        public int SheathingLayerNumber { get; }
        public SheatingNailingConfig Config { get; }
    }
}
