/*
 * Gathers the geometry points of every member of the frame and passes them, with the host's frame
 * vectors, to ProfileWithOffsets.BoundingRectangle. A missing frame or host document gives an
 * empty profile, and so does a null Fv, through BoundingRectangle.
 */
using Autodesk.Revit.DB;
using ElveVio.ElementUtils.GeometryUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Analysis.Profile.FrameProfileWithOffset
{
    // The outline of one frame in its host's frame plane: the rectangle bounding its members.
    public class SingleFrameProfileWithOffsetsCalculator
    {
        private readonly TotalFrame _frame;
        private readonly FramingHost _host;

        public SingleFrameProfileWithOffsetsCalculator(TotalFrame frame, FramingHost host)
        {
            _frame = frame;
            _host = host;
        }

        public ProfileWithOffsets GetProfileWithOffsets()
        {
            var doc = _host?.Document;
            if (_frame == null || doc == null) return new ProfileWithOffsets();
            return ProfileWithOffsets.BoundingRectangle(_host.Fv, ElementGeometryBoundaryUtils.GetAllPoints(_frame.GetMembers(doc), true));
        }
    }
}
