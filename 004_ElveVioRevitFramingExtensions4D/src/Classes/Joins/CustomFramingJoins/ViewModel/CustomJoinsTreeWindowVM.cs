using System;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ElveVio.Revit.WPFStyles.ObservableCollections;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    // The custom joins screen: a node per join kind, a tab per stored configuration of that kind (a copy: Cancel leaves the stored ones).
    public class CustomJoinsTreeWindowVM : TreeWindowVM
    {
        public CustomJoinsTreeWindowVM()
        {
            foreach (CustomJoinKind kind in Enum.GetValues(typeof(CustomJoinKind)))
            {
                var tabs = new ObservableCollectionEx<ITreeViewTabProvider>();
                foreach (var config in CachedCustomJoinVmRepository.GetCachedRepository(kind.ToString()).Configurations)
                    tabs.Add(new CustomJoinVmTabProvider { DisplayName = config.Item.ConfigurationName, Data = config.Item.Copy() });
                TreeNodes.Add(new TreeViewNodeProvider(kind.ToString(), tabs, kind.ToString()));
            }
        }
    }
}
