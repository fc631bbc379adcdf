/*
 * Keeps one cached repository of custom join view models per folder and configuration prefix, and
 * defines the tab for the custom joins screen. GetCachedRepository builds and initializes a
 * repository only when the cache has none for that key. After every configuration is read, each
 * item's types are checked against the beam cache's last seen types filter before the base
 * handling runs.
 */
using System.Collections.Generic;
using ElveVio.Repository.Repositories.Implementations;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Repository.Common;
using ElveVio.Revit.FramingExtensions4D.Classes.Cache.GlobalCache;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    public class CachedCustomJoinVmRepository : GenericRepository<CustomJoinVm>
    {
        private readonly string _folderName;

        private CachedCustomJoinVmRepository(string folderName) : base(false)
        {
            // The folder is assigned before Init runs because GetPath builds the storage path from
            // it.
            _folderName = folderName;
            base.Init();
        }

        public static CachedCustomJoinVmRepository GetCachedRepository(string folderName)
        {
            // The key joins folder and prefix, so folder "Walls" gives "Walls|" plus the prefix.
            var repository = CacheManager.Get<CachedCustomJoinVmRepository>(folderName + "|" + GLOBAL_PARAMETERS.CONF_PREFIX, () =>
                {
                    return new CachedCustomJoinVmRepository(folderName);
                });

            return repository;
        }

        protected override IEnumerable<DeserializedObjectFromFile<CustomJoinVm>> OnAllConfigurationsWasReadFromRepository(IEnumerable<DeserializedObjectFromFile<CustomJoinVm>> configs)
        {

            try
            {
                // A null beam cache passes a null filter.
                var typeChecker = new TypesChecker(GLOBAL_SETTINGS.GlobalBeamsCache?.LastSeenTypesFilter);

                foreach (var item in configs)
                {
                    // Any exception here is swallowed, so the configurations still reach the base
                    // method.
                    TemporalyFindTypesByIdCustomConnectionHelper.CheckTypes(item.Item , typeChecker);
                }
            }
            catch
            {

            }

            return base.OnAllConfigurationsWasReadFromRepository(configs);

        }

        public override string GetPath()
        {
            // Path is the main tool folder, then CustomFramingJoins, then the folder name, then
            // the prefix.
            var path = System.IO.Path.Combine(ConfigurationRepositoryPathUtils.GetFramingToolsMainToolFolder(), "CustomFramingJoins", _folderName, GLOBAL_PARAMETERS.CONF_PREFIX);
            return path;
        }
    }




    public class CustomJoinVmTabProvider : MouseMoveChangeImageTabBase
    {
        public CustomJoinVmTabProvider()
        {
            TAG = "CustomJoinTab";
            DisplayName = "Custom Joins";
            GroupBoxDisplayName = "Custom Joins";
            BaseImagePath = @"..\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Runs after the image path and name are set, which it may rely on.
            SetDefaultImages();
        }
    }

}
