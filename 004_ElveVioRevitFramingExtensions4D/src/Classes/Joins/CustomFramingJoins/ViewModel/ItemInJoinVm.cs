using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel
{
    // A row of equal beams in a join: how many, how they lie, their type and the gap between them (feet).
    public class ItemInJoinVm
    {
        public int Count { get; set; }
        public JoinItemPossition Position { get; set; }
        // the beams are as deep as the wall's layer, not as their type
        public bool DepthByLayer { get; set; }
        public SerializedTypeByDepth TypeDefinition { get; set; }
        public double Spacing { get; set; }
        public bool Rotate90 { get; set; }

        public ItemInJoinVm Copy() => (ItemInJoinVm)MemberwiseClone();
    }
}
