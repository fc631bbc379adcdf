using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.iN4HornetSaw.DTO;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Interfaces;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.EasyFrame
{
    /// <summary>The EHX board made from one member (args: the member's frame, layer and beam).</summary>
    public class In4HornetSawFramePartWrapper
    {
        public In4HornetSawFramePartWrapper(Board p, BeamAsPartProviderArgs args)
        {
            P = p;
        }

        public Board P { get; }
    }
}
