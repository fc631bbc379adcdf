// Namespaces that first-commit files of Forms/SmartDetails import but that hold no type (yet).
namespace ElveVio.Revit.FramingExtensions4D.Classes.Smart_Details.SmartDetailsUtils { }
