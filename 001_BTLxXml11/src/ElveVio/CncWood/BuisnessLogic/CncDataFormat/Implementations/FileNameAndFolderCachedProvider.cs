/*
 * Builds one file-name provider and one FolderCreator for each FrameAnalyzerConfiguration, and
 * caches the pair so every later request with the same configuration gets the same objects. The
 * target machine decides which naming provider is used. Because FolderCreator creates its default
 * folder only once, sharing the cached pair gives one default folder per configuration for the
 * whole run. DefaultFolder is passed as a delegate and runs only when no output folder is
 * configured and the folder is first asked for. UniqueFileName is separate from the cache: it
 * counts every name handed out so that repeats get a suffix.
 */
using System.Collections.Generic;
using System.IO;
using Ac.Mui;
using Autodesk.Revit.DB;
using ElveVio.CncUtils.Model.FileNamimg.Providers;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Utilities;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations
{
    /// <summary>Per configuration, one file-name provider and one output folder, kept for the whole export run.</summary>
    public class FileNameAndFolderCachedProvider
    {
        private readonly DocumentContainer _docH;
        private readonly string _fileExtention;
        private readonly CncType _machine;
        /// <summary>
        /// Keyed by the configuration object, as its Equals and GetHashCode compare it.
        /// </summary>
        private readonly Dictionary<FrameAnalyzerConfiguration, FileNameAndFolder> _cache = new Dictionary<FrameAnalyzerConfiguration, FileNameAndFolder>();
        /// <summary>
        /// Holds every base name handed out, duplicates included, so a name's number of occurrences
        /// is its running count.
        /// </summary>
        private readonly List<string> _names = new List<string>();

        public FileNameAndFolderCachedProvider(DocumentContainer docH, ExportedHostType exportedHostType, string fileExtention, CncType machine)
        {
            _machine = machine;
            _docH = docH;
            ExportedHostType = exportedHostType;
            _fileExtention = fileExtention;
        }

        public ExportedHostType ExportedHostType { get; }

        public FileNameAndFolder Provide(FrameAnalyzerConfiguration config)
        {
            // The first request for a configuration builds the pair; every later request returns
            // that same instance.
            if (!_cache.TryGetValue(config, out var result))
            {
                // the machine's own file naming
                IFileNameProvider names = _machine switch
                {
                    CncType.Spida => new FileNameProviderSpida(new HostMarkNameProvider()),
                    CncType.TopsOneSix => new FileNameProvideriN4HornetSaw(_docH, config.MarkingConfig.FrameMarkingRules.FrameNamingRule),
                    _ => new FileNameProviderBtl(new HostMarkNameProvider()),
                };
                // The extension is set after construction, so every provider type gets the same
                // one.
                names.FileExtention = _fileExtention;
                result = new FileNameAndFolder
                {
                    FileNameProvider = names,
                    FolderCreator = new FolderCreator(config.ExportConfig?.OutputFolder, DefaultFolder),
                };
                _cache[config] = result;
            }
            return result;
        }

        /// <summary>The file name, with "(n)" added when it is given the n-th time in this export run.</summary>
        public string UniqueFileName(string fileName)
        {
            var name = Path.GetFileNameWithoutExtension(fileName);
            _names.Add(name);
            // The comparison is case-sensitive and ignores the extension. For example,
            // "Wall1.btlx" given three times returns "Wall1.btlx", then "Wall1(2).btlx", then
            // "Wall1(3).btlx".
            var count = _names.FindAll(x => x == name).Count;
            return count > 1 ? $"{name}({count}){Path.GetExtension(fileName)}" : fileName;
        }

        /// <summary>"model_Walls_timestamp" beside the model file.</summary>
        private string DefaultFolder()
        {
            var modelPath = _docH.Doc.PathName;
            // Any host type other than Floor or Roof gets the walls label.
            var type = Localization.GetString(ExportedHostType == ExportedHostType.Floor ? "globalConstantFloors"
                : ExportedHostType == ExportedHostType.Roof ? "globalConstantRoofs" : "globalConstantWalls");
            // The timestamp only goes down to the minute, so two runs in the same minute produce
            // the same folder name; Directory.CreateDirectory then simply returns the existing
            // folder.
            var name = Path.GetFileNameWithoutExtension(modelPath) + "_" + type + "_" + System.DateTime.Now.ToString("yyyyMMdd_HHmm");
            return Path.Combine(InputOutputUtilities.GetFileDirectoryPath(modelPath), name);
        }
    }
}
