/*
 * Finds a member's host from the integer id in its "Frame Host" text parameter, then the frame of
 * that host whose member ids include the member.
 */
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>From a frame member to its host and frame.</summary>
    public static class ExtractFrameRelatedDataFromElement
    {
        public static FramingHost GetFramedHostObjectFromStud(Element member)
        {
            var id = TotalFrame.GetHostId(member);
            // A null member or a missing, empty or non-numeric id gives null instead of an
            // exception.
            var host = int.TryParse(id, out var i) ? member.Document.GetElement(new ElementId(i)) : null;
            return host == null ? null : new FramingHost(host);
        }

        public static TotalFrame GetFrameFromStud(Element member)
        {
            var host = GetFramedHostObjectFromStud(member);
            return host == null ? null : TotalFrame.GetFrames(host).Find(f => f.MemberIds.Contains(member.Id));
        }
    }
}
