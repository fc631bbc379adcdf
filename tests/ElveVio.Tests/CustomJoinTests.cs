/*
 * Tests the custom join configurations: the tree view model lists the stored ones by kind, and an
 * edit made in a view model is not stored until it is saved. The stored list depends on the static
 * GLOBAL_STATE.FRAME_HOST_TYPE. A connection takes a copy of a stored join, and each kind allows
 * only its own beam and trimmer positions.
 */
using System;
using System.Linq;
using ElveVio.Revit.FramingExtensions4D;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;
using ElveVio.Revit.FramingExtensions4D.Frame.FrameElements.Opening;
using Xunit;

namespace ElveVio.Tests
{
    public class CustomJoinTests
    {
        [Fact]
        public void JoinsScreen_ShowsTheStoredConfigurationsByKind()
        {
            var nodes = new CustomJoinsTreeWindowVM().TreeNodes;
            Assert.Equal(new[] { "Header", "Sill", "TopSupport" }, nodes.Select(n => n.Name));
            // Single also checks that exactly one header configuration is stored.
            var tab = (CustomJoinVmTabProvider)nodes[0].TabsProvider.Single();
            var header = (CustomJoinVm)tab.Data;
            // One tuple compares the display name, the configuration name, the kind and the total
            // beam count of 3 in a single assertion.
            Assert.Equal(("Double Header", "Double Header", CustomJoinKind.Header, 3), (tab.DisplayName, header.ConfigurationName, header.Identity.Kind, header.GetTotalBeamCount()));
            Assert.Equal("Single Sill", ((CustomJoinVm)((CustomJoinVmTabProvider)nodes[1].TabsProvider.Single()).Data).ConfigurationName);
            Assert.Empty(nodes[2].TabsProvider);
        }

        [Fact]
        public void JoinsScreen_AfterACancelledEdit_ShowsTheStoredJoinsOfTheHostItSavesTo()
        {
            // Each call builds a new window view model, which reads the stored joins again, so the
            // second call shows whether the first call's edit reached storage.
            CustomJoinVm OpenHeader() => (CustomJoinVm)((CustomJoinVmTabProvider)new CustomJoinsTreeWindowVM().TreeNodes[0].TabsProvider.Single()).Data;
            OpenHeader().Items[0].JoinItemDefinition.Count = 9; // then Cancel: nothing saved
            Assert.Equal(3, OpenHeader().GetTotalBeamCount());
            // The host type is static and shared by every test; the finally block sets it back to
            // Wall so the other tests still find the wall joins.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Floor;
            try
            {
                Assert.Empty(new CustomJoinsTreeWindowVM().TreeNodes[0].TabsProvider); // no Floor header joins stored
            }
            finally
            {
                GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.Wall;
            }
        }

        [Fact]
        public void Connection_TakesACopyOfTheStoredJoin_ItsBeamsWithTheRowsType()
        {
            var stored = CachedCustomJoinVmRepository.GetCachedRepository("Header").Configurations.Single().Item;
            var connection = CustomConnectionBase.CreateSingleItemCustomConnection(new CommonTypeInfoBase { Name = "45x95" });
            // The second argument is passed as null.
            connection.AssignConfigurationFromDatabase(stored, null);
            Assert.Equal("Double Header", connection.Definition.ConfigurationName);
            Assert.True(connection.HasDefinedBeams() && connection.IsLastItemRotate90());
            Assert.Equal("45x145", connection.Definition.Items[1].JoinItemDefinition.TypeDefinition.Type.Name);
            // Clearing the beam count on the connection leaves the stored join at 3 beams, so the
            // connection holds a copy and not the stored object.
            connection.NullifyBeamCount();
            Assert.False(connection.HasDefinedBeams());
            Assert.Equal(3, stored.GetTotalBeamCount());
        }

        [Theory]
        [InlineData(CustomJoinKind.Header, "Standart FlatBottom", "Trimmer TopTrimmer")]
        [InlineData(CustomJoinKind.Sill, "Standart FlatTop", "Trimmer BottomTrimmer")]
        [InlineData(CustomJoinKind.TopSupport, "Standart", "Trimmer TopTrimmer")]
        public void EachKind_AllowsItsBeamAndTrimmerPositions(CustomJoinKind kind, string positions, string trimmers)
        {
            var identity = new CustomJoinTypeIdentity { Kind = kind };
            // Every enum value is tested, and the valid ones are joined with spaces; for Header
            // that gives "Standart FlatBottom".
            Assert.Equal(positions, string.Join(" ", Enum.GetValues(typeof(JoinItemPossition)).Cast<JoinItemPossition>().Where(identity.IsJoinItemPositionValid)));
            Assert.Equal(trimmers, string.Join(" ", Enum.GetValues(typeof(TrimmerType)).Cast<TrimmerType>().Where(identity.IsJoinItemTrimmerPositionValid)));
        }
    }
}
