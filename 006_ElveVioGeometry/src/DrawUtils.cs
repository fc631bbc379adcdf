/*
 * Creates a model curve on a sketch plane through the curve, opening a transaction only when asked
 * and when the document is not already modifiable.
 */
using System;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    /// <summary>Debug drawing: a curve as a model curve.</summary>
    public static class DrawUtils
    {
        public static ModelCurve DrawCurve(Document doc, Curve curve)
        {
            return DrawCurve(curve, doc, true, false);
        }

        public static ModelCurve DrawCurve(this Curve curve, Document doc, bool inOwnTransaction, bool regenerate)
        {
            Transaction t = null;
            // If the document is already modifiable, the caller's transaction is used and the
            // caller commits.
            if (inOwnTransaction && !doc.IsModifiable)
            {
                t = new Transaction(doc, "Draw curve");
                t.Start();
            }
            XYZ s = curve.GetEndPoint(0);
            // For a line, the plane is vertical and passes through the chord, so it contains the
            // line.
            XYZ n = curve is Arc a ? a.Normal : (curve.GetEndPoint(1) - s).CrossProduct(XYZ.BasisZ);
            if (n.IsZeroLength()) n = XYZ.BasisX; // vertical line: any horizontal normal
            ModelCurve mc = doc.Create.NewModelCurve(curve, SketchPlane.Create(doc, Plane.CreateByNormalAndOrigin(n.Normalize(), s)));
            if (regenerate) doc.Regenerate();
            t?.Commit();
            return mc;
        }
    }
}
