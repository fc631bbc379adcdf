// Namespaces the BTLx / Spida files import that hold no type they use (an empty declaration satisfies the using directives).
namespace ElveVio.CncWood.BuisnessLogic.Service.CncDataFormats.Implementations.Btlx { }
namespace ElveVio.CncWood.Exceptions { }
namespace ElveVio.CncWood.ExporterConfiguration.FrameAnalyzerConfigs { }
namespace ElveVio.Revit.Extentions.Data.StorageClasses.Abstract { }
