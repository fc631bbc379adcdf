using System;
using System.IO;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations
{
    /// <summary>The output folder: the configured one as it is (it must exist), else a default folder, created once.</summary>
    public class FolderCreator
    {
        private readonly string _customFolder;
        private readonly Func<string> _defaultFolder;
        private string _created;

        public FolderCreator(string customFolder, Func<string> defaultFolder)
        {
            _customFolder = customFolder;
            _defaultFolder = defaultFolder;
        }

        public string Create()
        {
            if (!string.IsNullOrWhiteSpace(_customFolder))
                return _customFolder;
            if (_created == null)
                _created = Directory.CreateDirectory(_defaultFolder()).FullName;
            return _created;
        }
    }
}
