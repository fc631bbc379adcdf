using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    // One row of beams in a join, with the beam type of the row.
    public class CustomJoinItemWithType
    {
        public SerializedTypeByDepth TypeDefinition { get; set; }
        public ItemInJoinVm JoinItemDefinition { get; set; }
    }
}
