// Namespaces that the first-commit smart-details tabs import but that hold no type (yet).
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources.Enums { }
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Resources.UserControls.FramingDetailingEngineTreeView { }
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Single.Resources.Enums { }
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartDetails.Single.Resources.UserControls.FramingDetailingEngineTreeView { }
