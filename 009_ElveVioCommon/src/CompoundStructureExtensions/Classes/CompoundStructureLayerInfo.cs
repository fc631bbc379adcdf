using Autodesk.Revit.DB;

namespace ElveVio.CompoundStructureExtensions.Classes
{
    // One layer of a host's compound structure, placed in the model: CenterCurve runs along the host in the layer's middle.
    public class CompoundStructureLayerInfo
    {
        public CompoundStructureLayerInfo(CompoundStructureLayer layer, bool isExteriorFromCore, bool isInCoreBoundary, Curve centerCurve)
        {
            Layer = layer;
            IsExteriorFromCore = isExteriorFromCore;
            IsInCoreBoundary = isInCoreBoundary;
            CenterCurve = centerCurve;
        }

        public CompoundStructureLayer Layer { get; }
        public bool IsExteriorFromCore { get; }
        public bool IsInCoreBoundary { get; }
        public Curve CenterCurve { get; }

        // a layer without thickness (membrane)
        public bool IsVirtualLayer() => Layer.Width < 1e-9;

        // the layer's face on the side opposite to exteriorDirection
        public Curve GetInteriorCurve(XYZ exteriorDirection) => Offset(exteriorDirection, -Layer.Width / 2);

        // the layer's face on the side of exteriorDirection
        public Curve GetExteriorCurve(XYZ exteriorDirection) => Offset(exteriorDirection, Layer.Width / 2);

        private Curve Offset(XYZ direction, double distance)
        {
            return CenterCurve?.CreateTransformed(Transform.CreateTranslation(direction.Normalize() * distance));
        }
    }
}
