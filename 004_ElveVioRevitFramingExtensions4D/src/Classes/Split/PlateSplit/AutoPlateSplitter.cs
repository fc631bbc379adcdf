using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    // Splits every top and bottom plate longer than the stock length into pieces of at most that length, left to right.
    // Rows of plates stacked on each other are split bottom up; a split nearer than 1.5 x SplitLengthening to a split
    // of the row below is moved back (NearSplitBetweenRowsFixer) until it is clear of them; with no room for that it stays on its plane.
    public class AutoPlateSplitter : IAutoPlateSplitter
    {
        protected const double Eps = 1e-6;
        protected readonly WallFramingManager _frameManager;

        public AutoPlateSplitter(WallFramingManager frameManager)
        {
            _frameManager = frameManager;
        }

        // a split on its plane: neither piece lengthened
        public static AutoSplitPlateData GetSplitLengtheningData(AutoSplitSettings settings) => new AutoSplitPlateData { LengthenEnds = LengthenEndType.End };

        public List<FamilyInstance> Split()
        {
            var created = new List<FamilyInstance>();
            var settings = _frameManager.AutoSplitSettings;
            var frame = _frameManager.Frame;
            if (frame == null || settings.StockLength <= Eps) return created;
            var doc = _frameManager.Host.Document;
            var up = _frameManager.Host.Fv.BottomToTop;
            var fixer = new NearSplitBetweenRowsFixer(_frameManager.Host.Fv);
            var plates = frame.GetMembers(doc).OfType<FamilyInstance>().Where(p => (p.Location as LocationCurve)?.Curve is Line)
                .GroupBy(p => frame.DefineBeamStudType(p, false)).Where(g => g.Key == StudType.Top || g.Key == StudType.Bottom);
            foreach (var kind in plates)
            {
                var lowerRow = new List<SegmentSplitInfo>();
                foreach (var row in kind.GroupBy(p => Math.Round(((LocationCurve)p.Location).Curve.Evaluate(0.5, true).DotProduct(up), 3)).OrderBy(r => r.Key))
                {
                    var rowSplits = new List<SegmentSplitInfo>();
                    foreach (var plate in row)
                        created.AddRange(SplitPlate(plate, fixer, lowerRow, rowSplits, settings));
                    lowerRow = rowSplits;
                }
            }
            return created;
        }

        // where the next split goes, measured from the plate's left end
        protected virtual double NextSplit(double last, double length, AutoSplitSettings settings) => last + settings.StockLength;

        List<FamilyInstance> SplitPlate(FamilyInstance plate, NearSplitBetweenRowsFixer fixer, List<SegmentSplitInfo> lowerRow, List<SegmentSplitInfo> rowSplits, AutoSplitSettings settings)
        {
            var line = (Line)((LocationCurve)plate.Location).Curve;
            bool reversed = line.Direction.DotProduct(_frameManager.Host.Fv.LeftToRight) < 0;
            XYZ u = reversed ? line.Direction.Negate() : line.Direction, start = line.GetEndPoint(reversed ? 1 : 0);
            double length = line.Length;
            var at = new List<double> { 0 };
            while (length - at.Last() > settings.StockLength + Eps)
            {
                double last = at.Last(), p, moved = NextSplit(last, length, settings);
                SegmentSplitInfo split;
                do
                {
                    p = moved;
                    split = new SegmentSplitInfo(new SplitPlane(Plane.CreateByNormalAndOrigin(u, start + u * p)), GetSplitLengtheningData(settings));
                    fixer.RearrangeSplitsToAdhereToLastSplitMinimalDistanceSetting(new List<SegmentSplitInfo> { split }, lowerRow, settings);
                    var data = split.GetSplitLengtheningData();
                    moved = p + (data.LengthenEnds == LengthenEndType.End ? data.LengthenEnd : -data.LengthenStart);
                } while (moved < p - Eps && moved > last + Eps);
                if (moved < p - Eps) // no room to move it back: it stays on its plane
                    split = new SegmentSplitInfo(new SplitPlane(Plane.CreateByNormalAndOrigin(u, start + u * (p = NextSplit(last, length, settings)))), GetSplitLengtheningData(settings));
                rowSplits.Add(split);
                at.Add(p);
            }
            at.Add(length);
            if (at.Count == 2) return new List<FamilyInstance>();

            var pieces = at.Skip(1).Select((to, i) => reversed ? Line.CreateBound(start + u * to, start + u * at[i]) : Line.CreateBound(start + u * at[i], start + u * to)).ToList();
            ((LocationCurve)plate.Location).Curve = pieces[0];
            return pieces.Skip(1).Select(c => Copy(plate, c)).ToList();
        }

        // a new plate of the same type and level along the curve, with the original's parameter values
        static FamilyInstance Copy(FamilyInstance plate, Curve curve)
        {
            var doc = plate.Document;
            var piece = doc.Create.NewFamilyInstance(curve, plate.Symbol, doc.GetElement(plate.LevelId) as Level, plate.StructuralType);
            foreach (Parameter p in plate.Parameters)
            {
                var q = piece.LookupParameter(p.Definition.Name);
                if (q == null || q.IsReadOnly || !p.HasValue || q.StorageType != p.StorageType) continue;
                switch (p.StorageType)
                {
                    case StorageType.Double: q.Set(p.AsDouble()); break;
                    case StorageType.Integer: q.Set(p.AsInteger()); break;
                    case StorageType.String: q.Set(p.AsString()); break;
                    case StorageType.ElementId: q.Set(p.AsElementId()); break;
                }
            }
            return piece;
        }
    }
}
