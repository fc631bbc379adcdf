// Namespaces that first-commit files import (PadsNailingCutParser.cs) but that hold no type.
namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ConnectionCuts { }
namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MainExport { }
namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.NailingCuts { }
// imported by MarkingConfig/MarkingConfigTreeWindowVM.cs
namespace ModuleFramingAnalyzer.Classes { }
