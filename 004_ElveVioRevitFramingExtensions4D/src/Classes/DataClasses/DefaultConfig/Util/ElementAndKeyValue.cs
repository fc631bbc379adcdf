/*
 * Holds a Revit Element and a KeyValue together so the pair travels as one object.
 */
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions.StorageClasses;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
  public class ElementAndKeyValue
  {
    public Element Element;
    public KeyValue KeyValue;
    /// <summary>
    /// Stores both arguments as given, without checking for null.
    /// </summary>
    public ElementAndKeyValue(Element element, KeyValue keyValue)
    {
      Element = element;
      KeyValue = keyValue;
    }
  }
}
