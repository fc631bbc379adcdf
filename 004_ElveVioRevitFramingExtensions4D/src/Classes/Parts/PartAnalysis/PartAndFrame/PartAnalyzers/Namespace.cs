// Namespace imported by NailingBySheatsContourProvider; it holds no type.
namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.PartAnalyzers { }
