/*
 * Tests how TreeNodesInfoVM names, hides and pictures tree nodes for wall and floor frames, and
 * how SetTabNames names the rule providers inside tabs. Nodes reaches the internal SetTo by
 * reflection, with GLOBAL_STATE.FRAME_HOST_TYPE set to the host kind during the call.
 */
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB.Structure;
using ElveVio.Revit.FramingExtensions4D;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ElveVio.Revit.FramingExtensions4D.Forms;
using ElveVio.Revit.FramingExtensions4D.Forms.RP;
using ElveVio.Revit.WPFStyles.ObservableCollections;
using Xunit;

namespace ElveVio.Tests
{
    public class TreeNodesInfoTests
    {
        // the tree's nodes as the framing tool of that host kind shows them (SetTo(nodes) is internal: its window is not in the first commit)
        static ObservableCollectionEx<NameIRuleParameterProviderExtended> Nodes(FrameHostType ft)
        {
            // Set before SetTo and put back to Wall once the call returns.
            GLOBAL_STATE.FRAME_HOST_TYPE = ft;
            var nodes = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (var tag in new[] { "WallFraming", "LConnection", "Ridge" })
                nodes.Add(new NameIRuleParameterProviderExtended { TAG = tag });
            // Matching on the exact parameter type picks the SetTo overload for this collection.
            // GetMethod returns null if there is none, and Invoke then throws.
            typeof(TreeNodesInfoVM).GetMethod("SetTo", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { nodes.GetType() }, null).Invoke(new TreeNodesInfoVM(ft), new object[] { nodes });
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Wall;
            return nodes;
        }

        [Fact]
        public void WallAndFloorTrees_NameHideAndPictureTheirNodes_TabsTakeTheirGroupsName()
        {
            var wall = Nodes(FrameHostType.WallFrame);
            var floor = Nodes(FrameHostType.FloorFrame);
            Assert.Equal(new[] { "Wall Framing", "L Connection", "Ridge Stud" }, wall.Select(n => n.Name));
            Assert.Equal(new[] { "Floor Framing", "L Connection", "Ridge Stud Floor" }, floor.Select(n => n.Name));
            Assert.Equal(new[] { true, true, true }, wall.Select(n => n.IsVisible));
            // L Connection is hidden only for floor frames.
            Assert.Equal(new[] { true, false, true }, floor.Select(n => n.IsVisible));
            Assert.EndsWith("Tree\\Ridge.png", wall[2].ImageResourceName);
            // Floor nodes take their images from a FloorFrame subfolder.
            Assert.EndsWith("Tree\\FloorFrame\\Ridge.png", floor[2].ImageResourceName);

            var nogging = new NoggingInfoVM { TAG = "Nogging", GroupName = "Nogging", Index = 2 };
            var custom = new RuleParameterExtendedProviderBase { TAG = "CustomDisplayName", GroupName = "Group", DisplayName = "My name" };
            var details = new NoggingInfoVM { TAG = "Nogging", GroupName = "Details", DisplayName = "kept" };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "Nogging", RuleParamProvider = { nogging, custom } },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = { details } },
            };
            new TreeNodesInfoVM(FrameHostType.WallFrame).SetTabNames(tabs, StructuralMaterialType.Wood);
            // The nogging with Index 2 is named "Nogging II", the custom provider keeps its
            // DisplayName, and so does the DetailsOnStud nogging.
            Assert.Equal(new[] { "Nogging II", "My name", "kept" }, new[] { nogging.DisplayName, custom.DisplayName, details.DisplayName });
        }
    }
}
