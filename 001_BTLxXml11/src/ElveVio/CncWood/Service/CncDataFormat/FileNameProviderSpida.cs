/*
 * Builds an export file name for a group of parsed frames. The injected name provider names the
 * first frame's host element, each further frame appends an underscore and its host's sort mark,
 * and the extension closes the name.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions.StorageClasses.CNC;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ElveVio.CncWood.Service.CncDataFormat {
    public class FileNameProviderSpida : IFileNameProvider {
        private CncUtils.Model.FileNamimg.Providers.INameProvider<Element> _nameProvider;
        public string FileExtention { get; set; } = ".ssf";
        List<string> _generatedNames = new List<string>();

        public FileNameProviderSpida(CncUtils.Model.FileNamimg.Providers.INameProvider<Element> nameProvider) {
            _nameProvider = nameProvider;
        }

        /// <summary>
        /// Expects at least one frame, because index 0 is read unconditionally. Example: hosts A, B
        /// and C with sort marks 2 and 5 give name(A) + "_2_5.ssf".
        /// </summary>
        public string GenerateFileName(List<IParsedHost> parsedFrames) {
            string fileName = _nameProvider.Provide(parsedFrames[0].Frame.HostElement);
            for (int i = 1; i < parsedFrames.Count; i++) {
                fileName += "_" + CNCElementCollection.GetFM_SortMark(parsedFrames[i].Frame.HostElement);
            }
            fileName += FileExtention;
            return fileName;
        }

        public void ClearNames() {
            _generatedNames = new List<string>();
        }
    }
}
