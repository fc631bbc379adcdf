/*
 * Selection filter for picking framing hosts among walls, floors and roofs. Checks run in order:
 * element kind and ignore list first, then, when requested, a match with the host kind held in
 * global state, and last whether the element already has frame info, unless unframed hosts are
 * allowed. Reference picks are always refused.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Selection
{
    // Lets through walls, floors and roofs that are not ignored; with a frame unless allowNotFramed;
    // only of the kind the tool works on (GLOBAL_STATE.FRAME_HOST_TYPE) when onlyCurrentHostType.
    public class FramedHostObjectSelectionFilter : ISelectionFilter
    {
        private readonly bool _allowNotFramed;
        private readonly List<ElementId> _ignoredIds;
        private readonly bool _onlyCurrentHostType;

        public FramedHostObjectSelectionFilter(bool allowNotFramed, List<ElementId> ignoredIds, bool onlyCurrentHostType)
        {
            _allowNotFramed = allowNotFramed;
            // A null ignore list means nothing is ignored.
            _ignoredIds = ignoredIds ?? new List<ElementId>();
            _onlyCurrentHostType = onlyCurrentHostType;
        }

        public bool AllowElement(Element elem)
        {
            if (!(elem is Wall || elem is Floor || elem is RoofBase) || _ignoredIds.Contains(elem.Id))
                return false;
            if (_onlyCurrentHostType && !IsCurrentHostType(elem))
                return false;
            // FramingHost is built only for elements that passed the earlier checks.
            return _allowNotFramed || new FramingHost(elem).HasFrameInfo();
        }

        public bool AllowReference(Reference reference, XYZ position) => false;

        private static bool IsCurrentHostType(Element elem)
        {
            // The global state is read on every call, so an existing filter follows a later change
            // of host kind.
            switch (GLOBAL_STATE.FRAME_HOST_TYPE)
            {
                case FrameHostType.Floor: return elem is Floor;
                case FrameHostType.Roof:
                // Roof and Rafter modes both pick roofs; every other value, including any not
                // listed, falls back to walls.
                case FrameHostType.Rafter: return elem is RoofBase;
                default: return elem is Wall;
            }
        }
    }
}
