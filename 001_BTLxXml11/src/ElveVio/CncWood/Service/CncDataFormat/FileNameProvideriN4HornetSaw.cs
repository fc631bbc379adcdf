using ElveVio.BimCore.Models.NamingPartInfo;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.Service.CncDataFormat {

    public class FileNameProvideriN4HornetSaw : IFileNameProvider {
        private NamingRuleByParameter _nameProvider;
        private DocumentContainer _docH;
        public string FileExtention { get; set; } = ".ehx";
        List<string> _generatedNames = new List<string>();

        public FileNameProvideriN4HornetSaw(DocumentContainer docH, NamingRuleByParameter nameProvider) {
            _docH = docH;
            _nameProvider = nameProvider;
        }

        public string GenerateFileName(List<IParsedHost> parsedFrames) {
            string fileName = "";
            if (parsedFrames.Count == 1) {// 1 frame is managed at this moement (not sure about views)
                fileName =
                    _nameProvider.GenerateName(parsedFrames[0].Frame.HostElement, _docH); // the name is built with parameters defined on a configuration level
                if(string.IsNullOrWhiteSpace(fileName)) {// if not no name is found, for example there are only 3 parts defined but a user does not fill out these
                    fileName = parsedFrames[0].Frame.HostElement.Category.Name;
                }
            }
            else {
                foreach (NamingPartParamInfo item in _nameProvider.PartsWithParam) {
                    List<string> nameParts = new List<string>();
                    for (int i = 0; i < parsedFrames.Count; i++) {
                        string name = _nameProvider.GetValueByNamingPart(parsedFrames[i].Frame.HostElement, item, _docH);
                        if (!string.IsNullOrWhiteSpace(name) && nameParts.All(x => x != name)) {
                            nameParts.Add(name);
                        }
                    }
                    if (nameParts.IsNullOrEmptyIList()) {// when name is not built
                        nameParts.Add(parsedFrames[0].Frame.HostElement.Category.Name);
                    }
                    fileName += item.Prefix + string.Join("_", nameParts) + item.Suffix;
                }
            }
            _generatedNames.Add(fileName);
            // file name correction for uniqness for easyFrame file name dublicates are gets error
            var itemsCount = _generatedNames.FindAll(x => x == fileName).Count;
            if (itemsCount > 1) {
                fileName = string.Format("{0}({1})", fileName, itemsCount - 1);
            }
            fileName += FileExtention;
            return fileName;
        }

        public void ClearNames() {
            _generatedNames = new List<string>();
        }
    }
}
