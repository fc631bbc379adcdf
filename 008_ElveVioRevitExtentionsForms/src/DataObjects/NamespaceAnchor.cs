// Imported by OpeningSillsAnalyzer.cs; holds no type.
namespace ElveVio.Revit.Extentions.DataObjects { }
