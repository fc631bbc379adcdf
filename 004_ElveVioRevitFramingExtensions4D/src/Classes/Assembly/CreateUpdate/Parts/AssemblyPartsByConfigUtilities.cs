/*
 * Lists the parts a host is divided into and selects those lying inside given compound structure
 * layers. GetAllParts supplies the candidates. GetLayerParts measures each part's point centroid
 * along the frame normal and keeps it when it falls within half a layer's width of that layer's
 * center depth. The kept parts are then sorted by their centroid's position along a chosen
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.ElementUtils.GeometryUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Assembly.CreateUpdate.Parts
{
    public static class AssemblyPartsByConfigUtilities
    {
        // The parts the host is divided into (parts divided further are replaced by their own parts).
        public static List<Part> GetAllParts(HostObject host)
        {
            if (host?.Document == null) return new List<Part>();
            return PartUtils.GetAssociatedParts(host.Document, host.Id, false, true)
                .Select(id => host.Document.GetElement(id) as Part).Where(p => p != null).ToList();
        }

        // The parts whose middle lies within one of the layers (across the host), ordered along direction.
        public static List<Part> GetLayerParts(FramingHost host, List<CompoundStructureLayerInfo> layers, List<Part> parts, XYZ direction)
        {
            var n = host?.Fv?.Normal;
            if (n == null || layers == null || parts == null) return new List<Part>();
            var result = new List<Tuple<Part, XYZ>>();
            foreach (var part in parts)
            {
                var points = ElementGeometryBoundaryUtils.GetAllPoints(new List<Element> { part }, true);
                // Parts with no geometry points have no middle and are dropped.
                if (points.Count == 0) continue;
                // This is the mean of all points, so duplicates weigh in: (0,0,0), (2,0,0),
                // (2,0,0) give x = 4/3.
                var middle = points.Aggregate(XYZ.Zero, (a, p) => a + p) / points.Count;
                // For a center depth of 0.5 and a width of 0.2, depths from 0.4 to 0.6 (plus 1e-6)
                // pass. Layers without a center curve are ignored.
                if (layers.Any(l => l?.CenterCurve != null && Math.Abs(middle.DotProduct(n) - l.CenterCurve.GetEndPoint(0).DotProduct(n)) <= l.Layer.Width / 2 + 1e-6))
                    result.Add(Tuple.Create(part, middle));
            }
            // With a null direction every key is 0, and because OrderBy is stable the parts keep
            // their input order.
            return result.OrderBy(t => direction == null ? 0 : t.Item2.DotProduct(direction)).Select(t => t.Item1).ToList();
        }
    }
}
