/*
 * Reduces girder insertion data to the info stored on a girder: unique ids of the side beams and
 * of the type, plus the offset. Both side beams and type must be set.
 */
using System.Linq;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Persistance
{
    public class GirderInsertionInfoFromDataProvider : IValueProvider<GirderInsertionData, GirderInsertionInfo>
    {
        public GirderInsertionInfo Provide(GirderInsertionData data) => new GirderInsertionInfo
        {
            SideBeamUniqueIds = data.SideBeams.Beams.Select(b => b.UniqueId).ToList(),
            SymbolUniqueId = data.GirderSymbol.UniqueId,
            Offset = data.Offset
        };
    }
}
