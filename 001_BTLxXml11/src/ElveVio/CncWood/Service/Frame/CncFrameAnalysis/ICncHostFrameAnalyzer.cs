/*
 * Analyses a whole list of CNC frames in one call, returning a list of parsed hosts.
 */
using System.Collections.Generic;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public interface ICncHostFrameAnalyzer
    {
        List<IParsedHost> Analyze(List<CncFrame> frames);
    }
}
