/*
 * Adjusts a row's plate splits that land too close to splits in the previous row, measured along
 * the frame's LeftToRight direction. The previous row's split points are collected once, each
 * shifted by any lengthening it already carries. Each current split's point is then compared with
 * the nearest of those points. A split closer than 1.5 times SplitLengthening gets fresh
 * lengthening data whose LengthenEnd is -1.5 times SplitLengthening. Current splits are changed in
 * place, and the previous row is only read.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using ElveVio.Geometry;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Utilities;
using FrameVector = ElveVio.GeometryAnalyzer.ValueObjects.FrameVectorBase;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    public class NearSplitBetweenRowsFixer
    {
        FrameVector _fv;
        public NearSplitBetweenRowsFixer(FrameVector fv)
        {
            _fv = fv;
        }
        public void RearrangeSplitsToAdhereToLastSplitMinimalDistanceSetting(List<SegmentSplitInfo> currentSplits, List<SegmentSplitInfo> previousRowSplits, AutoSplitSettings autoSplitSettings)
        {
            // The points are computed once for the whole loop, and splits without a plane are left
            // out.
            List<XYZ> previousRowSplitPoints = GetSplitPoints(previousRowSplits);
            foreach (SegmentSplitInfo currentSplit in currentSplits)
            {
                bool s = IsSplitToClose(currentSplit, previousRowSplitPoints, autoSplitSettings);
                if (s)
                {
                    // For example, a SplitLengthening of 2 gives -3, and only LengthenEnd is
                    // overwritten in the default data.
                    double lengthen = autoSplitSettings.SplitLengthening * -1.5;
                    AutoSplitPlateData lengthenData = AutoPlateSplitter.GetSplitLengtheningData(autoSplitSettings);
                    lengthenData.LengthenEnd = lengthen;
                    currentSplit.SetSplitLengtheningData(lengthenData);
                }
            }
        }
        bool IsSplitToClose(SegmentSplitInfo split, List<XYZ> previousRowSplitPoints, AutoSplitSettings autoSplitSettings)
        {
            // Any exception thrown while locating or measuring is swallowed, and the split is then
            // treated as not too close.
            try
            {
                XYZ currentSplitPoint = GetSplitPoint(split, _fv.LeftToRight);
                XYZ closestSplitPoint = currentSplitPoint.GetClosestPointAnyDirection(_fv.LeftToRight, previousRowSplitPoints);
                double currentDistance = PointUtils.GetDistance(currentSplitPoint, closestSplitPoint, _fv.LeftToRight, 0);
                // The comparison is strict: with a SplitLengthening of 2, a distance of 2.9 is
                // flagged, but 3 is not.
                if (currentDistance.IsLessAndNotEqual(autoSplitSettings.SplitLengthening * 1.5))
                {
                    return true;
                }
            }
            catch { }

            return false;
        }
        List<XYZ> GetSplitPoints(List<SegmentSplitInfo> splits)
        {
            List<XYZ> splitPoints = new List<XYZ>();

            foreach(SegmentSplitInfo split in splits)
            {
                XYZ splitPoint = GetSplitPoint(split, _fv.LeftToRight);
                if (splitPoint != null)
                {
                    splitPoints.Add(splitPoint);
                }
            }

            return splitPoints;
        }
        static XYZ GetSplitPoint(SegmentSplitInfo split, XYZ startToEnd)
        {
            // The base point is the split plane's origin, or null when the plane or frame plane is
            // missing.
            XYZ splitPoint = split.SplitPlane?.FramePlane?.Origin;
            if (splitPoint != null)
            {
                AutoSplitPlateData lengthenData = split.GetSplitLengtheningData();
                if (lengthenData != null)
                {
                    // Start moves the point against LeftToRight by LengthenStart, and End moves it
                    // along LeftToRight by LengthenEnd, so a negative LengthenEnd moves it back
                    // toward the start; any other type keeps the origin.
                    if (lengthenData.LengthenEnds == LengthenEndType.Start)
                    {
                        splitPoint += startToEnd.Negate() * lengthenData.LengthenStart;
                    }
                    else if (lengthenData.LengthenEnds == LengthenEndType.End)
                    {
                        splitPoint += startToEnd * lengthenData.LengthenEnd;
                    }
                }
            }
            return splitPoint;
        }
    }
}
