namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    // How a beam of a join lies: upright, or flat on top of / under the upright ones.
    public enum JoinItemPossition
    {
        Standart,
        FlatTop,
        FlatBottom
    }
}
