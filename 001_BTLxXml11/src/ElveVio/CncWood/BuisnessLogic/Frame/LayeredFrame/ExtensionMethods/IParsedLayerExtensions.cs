/*
 * Extension methods for parsed layers: one yields the parsed elements of a frame or paneling
 * layer, and the other builds bounding-plane zones from that layer's nailing-free zone members,
 * offset along the frame's back normal.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CollectionExtensions;
using ElveVio.GeometryAnalyzer.ExtensionMethods;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.ValueObjects;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.BuisnessLogic.Frame.LayeredFrame.ExtensionMethods
{
    public static class IParsedLayerExtensions
    {
        /// <summary>
        /// Frame layers yield each beam's ParsedBeam and paneling layers yield their sheets; null
        /// or other layers give an empty list, while a null ParsedBeams or Sheets gives null.
        /// </summary>
        public static IEnumerable<IParsedElement> GetLayerParsedElements(this IParsedLayer layer)
        {
            if (layer != null)
            {
                if (layer is ParsedLayerFrame layerFrame)
                {
                    return layerFrame.ParsedBeams?.Select(x => x.ParsedBeam);
                }
                else if (layer is ParsedLayerPaneling layerPanel)
                {
                    return layerPanel.Sheets?.Select(x => (IParsedElement)x);
                }
            }
            return new List<IParsedElement>();
        }

        public static List<BoundingPlanes> GetNailingFreeZones(this IParsedLayer layer, BoundingPlanes frameBp)
        {
            List<BoundingPlanes> zones = new List<BoundingPlanes>();
            try
            {
                // The null-conditional calls make a null layer or a null element sequence produce
                // no zones instead of an exception.
                var hostedElements = layer?.GetLayerParsedElements()?.FindAllExt(x => x.IsNailingFreeZoneMember())?.ToList();
                if (hostedElements != null)
                {
                    // The frame's back normal gives the direction for every offset, so all zones
                    // move along the same axis.
                    var xyz = frameBp.Back.Normal;
                    foreach (var element in hostedElements)
                    {
                        if (element.BP != null)
                        {
                            // The planes are passed in the order element.BP exposes them; elements
                            // without BP are skipped.
                            var zone = new BoundingPlanes(element.BP.Left, element.BP.Right, element.BP.Top, element.BP.Bottom, element.BP.Front, element.BP.Back);
                            // OffsetPlane is called with the normal and with its negation, each by
                            // 100, so the zone is offset on both sides along that axis.
                            zone.OffsetPlane(xyz, 100d);
                            zone.OffsetPlane(xyz.Negate(), 100d);
                            zones.Add(zone);
                        }
                    }
                }
            }
            catch { }
            // Any exception, such as one from a null frameBp, returns the zones built up to that
            // point.
            return zones;
        }
    }
}
