using ElveVio.Revit.FramingExtensions4D.Frame.FrameElements.Opening;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    // The kind of join a configuration is for, and the beam and trimmer positions that kind allows.
    public class CustomJoinTypeIdentity
    {
        public CustomJoinKind Kind { get; set; }

        public bool IsTopSupport() => Kind == CustomJoinKind.TopSupport;

        public bool IsSill() => Kind == CustomJoinKind.Sill;

        // upright beams always; a flat beam under a header or on top of a sill
        public bool IsJoinItemPositionValid(JoinItemPossition position) => position == JoinItemPossition.Standart
            || position == JoinItemPossition.FlatBottom && Kind == CustomJoinKind.Header || position == JoinItemPossition.FlatTop && IsSill();

        // a sill rests on bottom trimmers, headers and top supports carry top trimmers
        public bool IsJoinItemTrimmerPositionValid(TrimmerType trimmer) => trimmer == TrimmerType.Trimmer || (trimmer == TrimmerType.BottomTrimmer) == IsSill();
    }
}
