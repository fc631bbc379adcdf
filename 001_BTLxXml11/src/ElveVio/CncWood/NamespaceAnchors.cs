// Namespaces that first-commit files import but that hold no type (yet).
namespace ElveVio.CncWood.Service.CncFileFormatConversion { }
namespace ElveVio.CncWood.Service.CncZipping { }
namespace ElveVio.CncWood.Service.InteractionServices { }
namespace ElveVio.CncWood.StorageClasses { }
namespace ElveVio.CncWood.Enums { }
namespace ElveVio.CncWood.Service.CncLayersCutter.MultipartBeamCuts.Elint { }
namespace ElveVio.CncWood.Service.Frame.ElementsAdder { }
namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.LayeredFrameMembersAnalyzer { }
namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed.ElementParsers { }
namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed.ElementParsers.Part { }
