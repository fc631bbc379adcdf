/*
 * Gives access to the Revit element behind a BIM element wrapper.
 */
using Autodesk.Revit.DB;

namespace ElveVio.BimCore.Models.BimElement
{
    public interface IBimElement
    {
        Element E { get; }
    }
}
