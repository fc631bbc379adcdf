// Namespace imported by LayerM (001); it holds no type.
namespace ElveVio.Revit.Extentions.Base.ElementsBase { }
