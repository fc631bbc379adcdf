// FrameLayerM imports this namespace and uses nothing from it (IsNullOrEmptyIList is ElveVio.Utilities'); this keeps the namespace declared.
namespace ElveVio.BimCore.CollectionExtensions { }
