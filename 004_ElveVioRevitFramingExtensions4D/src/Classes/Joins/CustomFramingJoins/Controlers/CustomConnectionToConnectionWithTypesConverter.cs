using System.Linq;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Controlers
{
    public static class CustomConnectionToConnectionWithTypesConverter
    {
        // A copy of the selected stored configuration (which stays as it is) for the connection; its beams without a type
        // take the type of the connection's current definition.
        public static CustomConnectionBaseBase ConvertToWithTypes(CustomConnectionBaseBase selected, CustomConnectionBaseBase current, CustomConnectionBase connection)
        {
            if (selected == null) return current;
            var type = current?.Items.Select(x => x.TypeDefinition).FirstOrDefault(x => x != null);
            var result = new CustomConnectionBaseBase { ConfigurationName = selected.ConfigurationName };
            foreach (var item in selected.Items)
            {
                var definition = item.JoinItemDefinition?.Copy();
                if (definition != null && definition.TypeDefinition == null) definition.TypeDefinition = item.TypeDefinition ?? type;
                result.Items.Add(new CustomJoinItemWithType { TypeDefinition = item.TypeDefinition ?? type, JoinItemDefinition = definition });
            }
            return result;
        }
    }
}
