/*
 * Wraps a Revit element so providers can return it as IBimElement.
 */
using Autodesk.Revit.DB;

namespace ElveVio.BimCore.Models.BimElement
{
    public class BimElement : IBimElement
    {
        public BimElement(Element e)
        {
            E = e;
        }

        public Element E { get; }
    }
}
