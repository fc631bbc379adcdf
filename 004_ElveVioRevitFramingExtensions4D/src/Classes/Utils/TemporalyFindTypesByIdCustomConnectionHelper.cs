using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class TemporalyFindTypesByIdCustomConnectionHelper
    {
        // the beam types of a stored join, pointed at the loaded types
        public static void CheckTypes(CustomJoinVm join, TypesChecker checker)
        {
            foreach (var item in join.Items)
            {
                checker.Check(item.TypeDefinition);
                checker.Check(item.JoinItemDefinition?.TypeDefinition);
            }
        }
    }
}
