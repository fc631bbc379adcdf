/*
 * Four layer kinds, which C# numbers 0 to 3 in declaration order.
 */
namespace ElveVio.ElementUtils
{
    public enum LayerType
    {
        Interior,
        Exterior,
        InteriorSidingLayer,
        ExteriorSidingLayer
    }
}
