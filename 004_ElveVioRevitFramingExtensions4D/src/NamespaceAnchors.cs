// Namespaces of ElveVio.Revit.FramingExtensions4D that first-commit files import but that hold no type (yet).
namespace ElveVio.Revit.FramingExtensions4D.APiExtensions.FramedElementExt { }
namespace ElveVio.Revit.FramingExtensions4D.APiExtensions.InstancePosition { }
namespace ElveVio.Revit.FramingExtensions4D.Classes.CuttingUtils { }
namespace ElveVio.Revit.FramingExtensions4D.Classes.Framing.StudFlipping { }
namespace ElveVio.Revit.FramingExtensions4D.Classes.Mark { }
namespace ElveVio.Revit.FramingExtensions4D.Classes.WithExtensions.Objects { }
namespace ElveVio.Revit.FramingExtensions4D.Objects.FromHost.With.InCC { }
namespace ElveVio.Revit.FramingExtensions4D.Objects.WithHost.InCC { }
namespace ElveVio.Revit.FramingExtensions4D.Services { }
namespace ElveVio.Revit.FramingExtensions4D.Classes.Analysis.AttachingLayer { }
namespace ElveVio.Revit.FramingExtensions4D.Helpers { }
namespace ElveVio.Revit.FramingExtensions4D.Model.WallSettings.Configuration { }
namespace ElveVio.Revit.FramingExtensions4D.ViewModel.Abstract { }
namespace ElveVio.Revit.FramingExtensions4D.Dto { }
namespace ElveVio.Revit.FramingExtensions4D.FramingDetailingEngine { }
