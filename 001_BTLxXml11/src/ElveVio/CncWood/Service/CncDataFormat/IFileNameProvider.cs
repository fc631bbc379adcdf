/*
 * Builds one file name for a list of parsed frames using the set extension; ClearNames clears its
 * names.
 */
using System.Collections.Generic;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    public interface IFileNameProvider
    {
        string FileExtention { get; set; }
        string GenerateFileName(List<IParsedHost> parsedFrames);
        void ClearNames();
    }
}
