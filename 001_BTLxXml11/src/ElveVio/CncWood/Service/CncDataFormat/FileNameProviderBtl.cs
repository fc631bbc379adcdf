/*
 * Builds a file name for a group of parsed frames. The injected name provider names the first
 * frame's host element, each later frame adds an underscore and its host element's sort mark, and
 * the extension goes last.
 */
using System.Collections.Generic;



using ElveVio.CncUtils.Model.FileNamimg.Providers;

using ElveVio.ElementExtentions.StorageClasses.CNC;

using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    public class FileNameProviderBtl : IFileNameProvider
    {
        private INameProvider<Element> _nameProvider;
        /// <summary>
        /// Settable, so the suffix added by GenerateFileName can be changed before names are built.
        /// </summary>
        public string FileExtention { get; set; } = ".btl";

        private List<string> _generatedNames = new List<string>();
        
        public FileNameProviderBtl(INameProvider<Element> nameProvider)
        {
            _nameProvider = nameProvider;
        }

        /// <summary>
        /// parsedFrames needs at least one entry because index 0 is read first. For example, frames
        /// A, B, C give name(A) + "_" + mark(B) + "_" + mark(C) + ".btl".
        /// </summary>
        public string GenerateFileName(List<IParsedHost> parsedFrames)
        {
            string res = _nameProvider.Provide(parsedFrames[0].Frame.HostElement);

            for (int i = 1; i < parsedFrames.Count; i++)
            {
                res +="_"+ parsedFrames[i].Frame.HostElement.GetFM_SortMark(true);
            }

            res += FileExtention;

            return res;
        }

        public void ClearNames()
        {
            // Swaps in a new empty list instead of clearing the existing instance.
            _generatedNames = new List<string>();
        }
    }
}
