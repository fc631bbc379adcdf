// Stand-in for the Revit API (Revit 2019-2021): joins of framing ends (StructuralFramingUtils), joined geometry (JoinGeometryUtils) and cuts (SolidSolidCutUtils, InstanceVoidCutUtils), kept in memory, undone on roll-back.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB.Structure
{
    public static class StructuralFramingUtils
    {
        static readonly ConditionalWeakTable<FamilyInstance, HashSet<int>> Disallowed = new ConditionalWeakTable<FamilyInstance, HashSet<int>>();
        static void SetAllowed(FamilyInstance fi, int end, bool allowed)
        {
            var set = Disallowed.GetOrCreateValue(fi); bool was = !set.Contains(end);
            fi.Document.Modify(() => { if (was) set.Remove(end); else set.Add(end); });
            if (allowed) set.Remove(end); else set.Add(end);
        }
        /// <summary>
        /// Revit also offers AllowJoinAtEnd and accepts only end 0 or 1. This stub exposes only the
        /// disallowing call and stores any integer as an end.
        /// </summary>
        public static void DisallowJoinAtEnd(FamilyInstance familyInstance, int end) => SetAllowed(familyInstance, end, false);
        public static bool IsJoinAllowedAtEnd(FamilyInstance familyInstance, int end) => !Disallowed.GetOrCreateValue(familyInstance).Contains(end);
    }
}

namespace Autodesk.Revit.DB
{
    public static class JoinGeometryUtils
    {
        // per document: joined pairs, the cutting element first
        static readonly ConditionalWeakTable<Document, List<ElementId[]>> Joins = new ConditionalWeakTable<Document, List<ElementId[]>>();
        static ElementId[] Find(Document doc, Element a, Element b) =>
            Joins.GetOrCreateValue(doc).FirstOrDefault(p => (p[0] == a.Id && p[1] == b.Id) || (p[0] == b.Id && p[1] == a.Id));
        /// <summary>
        /// Revit refuses pairs it cannot join. This stub records any two elements without looking
        /// at their geometry or category.
        /// </summary>
        public static void JoinGeometry(Document document, Element firstElement, Element secondElement)
        {
            if (Find(document, firstElement, secondElement) != null) throw new Exceptions.ArgumentException("The elements are already joined.");
            var list = Joins.GetOrCreateValue(document); var pair = new[] { firstElement.Id, secondElement.Id };
            document.Modify(() => list.Remove(pair)); list.Add(pair);
        }
        public static bool AreElementsJoined(Document document, Element firstElement, Element secondElement) => Find(document, firstElement, secondElement) != null;
        public static bool IsCuttingElementInJoin(Document document, Element firstElement, Element secondElement) => Find(document, firstElement, secondElement)?[0] == firstElement.Id;
        public static void SwitchJoinOrder(Document document, Element firstElement, Element secondElement)
        {
            var p = Find(document, firstElement, secondElement) ?? throw new Exceptions.ArgumentException("The elements are not joined.");
            void Swap() { var t = p[0]; p[0] = p[1]; p[1] = t; }
            document.Modify(Swap); Swap();
        }
        public static ICollection<ElementId> GetJoinedElements(Document document, Element element) =>
            Joins.GetOrCreateValue(document).Where(p => p.Contains(element.Id)).Select(p => p[0] == element.Id ? p[1] : p[0]).ToList();
    }
}

namespace Autodesk.Revit.DB
{
    public static class SolidSolidCutUtils
    {
        // per document: (cut element, cutting element) pairs
        internal static readonly ConditionalWeakTable<Document, List<ElementId[]>> Cuts = new ConditionalWeakTable<Document, List<ElementId[]>>();
        /// <summary>
        /// Revit throws when the first element cannot be cut by the second. This stub records any
        /// pair and adds it again if it is already present.
        /// </summary>
        public static void AddCutBetweenSolids(Document document, Element solidToBeCut, Element cuttingSolid)
        {
            var list = Cuts.GetOrCreateValue(document); var pair = new[] { solidToBeCut.Id, cuttingSolid.Id };
            document.Modify(() => list.Remove(pair)); list.Add(pair);
        }
        public static ICollection<ElementId> GetCuttingSolids(Element element) =>
            Cuts.GetOrCreateValue(element.Document).Where(p => p[0] == element.Id).Select(p => p[1]).ToList();
    }

    public static class InstanceVoidCutUtils
    {
        /// <summary>
        /// In Revit, void-instance cuts are a separate relation made with AddInstanceVoidCut. This
        /// stub reads the solid-solid cut list and keeps the cutters that are family instances.
        /// </summary>
        public static ICollection<ElementId> GetCuttingVoidInstances(Element element) =>
            SolidSolidCutUtils.GetCuttingSolids(element).Where(id => element.Document.GetElement(id) is FamilyInstance).ToList();
    }
}
