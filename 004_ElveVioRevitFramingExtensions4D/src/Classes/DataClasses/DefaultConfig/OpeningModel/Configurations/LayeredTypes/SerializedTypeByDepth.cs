/*
 * Wraps one stored framing type; the parameterless constructor leaves Type null until it is set,
 * the other takes it directly.
 */
namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    // The stored framing type a layered configuration uses.
    public class SerializedTypeByDepth
    {
        public SerializedTypeByDepth()
        {
        }

        public SerializedTypeByDepth(CommonTypeInfoBase type)
        {
            Type = type;
        }

        public CommonTypeInfoBase Type { get; set; }
    }
}
