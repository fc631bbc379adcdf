/*
 * Pairs the file-name provider with the folder creator that FileNameAndFolderCachedProvider builds
 * and caches for each configuration.
 */
using ElveVio.CncWood.Service.CncDataFormat;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations
{
    public class FileNameAndFolder
    {
        public IFileNameProvider FileNameProvider { get; set; }
        public FolderCreator FolderCreator { get; set; }
    }
}
