// Stand-in for the Revit API (Revit 2019-2021): model curves on sketch planes (debug drawing), kept in the document.
namespace Autodesk.Revit.DB
{
    public class SketchPlane : Element
    {
        public Plane GetPlane() => Plane0;
        internal Plane Plane0;
        public static SketchPlane Create(Document document, Plane plane)
        {
            var sp = new SketchPlane { Plane0 = plane }; document.AddNew(sp); return sp;
        }
    }

    public class CurveElement : Element
    {
        public Curve GeometryCurve => (Location as LocationCurve)?.Curve;
        public SketchPlane SketchPlane { get; internal set; }
    }

    public class ModelCurve : CurveElement { }
}
