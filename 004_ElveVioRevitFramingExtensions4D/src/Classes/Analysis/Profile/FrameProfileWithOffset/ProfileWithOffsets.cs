/*
 * Holds a rectangular outline whose curves are kept in four side lists. BoundingRectangle builds
 * it from points measured along a FrameVectors basis, and callers read the sides back through
 * AllCurves.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Analysis.Profile.FrameProfileWithOffset
{
    // A profile in a frame's plane, its curves grouped by side.
    public class ProfileWithOffsets
    {
        public List<Curve> BottomCurves { get; } = new List<Curve>();
        public List<Curve> RightSideCurves { get; } = new List<Curve>();
        public List<Curve> TopCurves { get; } = new List<Curve>();
        public List<Curve> LeftSideCurves { get; } = new List<Curve>();
        /// <summary>
        /// AllCurves builds a new list on each read, so adding to it leaves the profile unchanged.
        /// The bottom, right, top, left order chains the sides end to start.
        /// </summary>
        public List<Curve> AllCurves => BottomCurves.Concat(RightSideCurves).Concat(TopCurves).Concat(LeftSideCurves).ToList();

        // The rectangle bounding the points in the frame plane (left-to-right / bottom-to-top), at their mean depth along the normal.
        public static ProfileWithOffsets BoundingRectangle(FrameVectors fv, List<XYZ> points)
        {
            var res = new ProfileWithOffsets();
            if (fv == null || points == null || points.Count == 0) return res;
            // u runs along LeftToRight and v along BottomToTop; their minima and maxima are the
            // rectangle's extents.
            double u0 = points.Min(p => p.DotProduct(fv.LeftToRight)), u1 = points.Max(p => p.DotProduct(fv.LeftToRight));
            double v0 = points.Min(p => p.DotProduct(fv.BottomToTop)), v1 = points.Max(p => p.DotProduct(fv.BottomToTop));
            // The depth is the mean, not an extreme: points at depths 0.2 and 0.4 give a rectangle
            // at 0.3.
            double w = points.Average(p => p.DotProduct(fv.Normal));
            XYZ P(double u, double v) => fv.LeftToRight * u + fv.BottomToTop * v + fv.Normal * w;
            // A width or height under 1e-6 returns the empty profile, which callers detect by an
            // empty AllCurves.
            if (u1 - u0 < 1e-6 || v1 - v0 < 1e-6) return res;
            // Each side starts at the corner where the previous one ended, so the four lines form
            // one closed loop.
            res.BottomCurves.Add(Line.CreateBound(P(u0, v0), P(u1, v0)));
            res.RightSideCurves.Add(Line.CreateBound(P(u1, v0), P(u1, v1)));
            res.TopCurves.Add(Line.CreateBound(P(u1, v1), P(u0, v1)));
            res.LeftSideCurves.Add(Line.CreateBound(P(u0, v1), P(u0, v0)));
            return res;
        }
    }
}
