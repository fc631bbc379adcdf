/*
 * Supplies the schema under which girder insertion info is kept on elements, identified by a fixed
 * GUID and name.
 */
using System;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementUtils.PersistanceUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Persistance
{
    // The storage of GirderInsertionInfo on girders.
    public class GirderPersistanceSchemaProvider : IProvider<GeneralElementSchema<GirderInsertionInfo>>
    {
        private static readonly Guid SchemaGuid = new Guid("970F5206-503B-4480-ADEC-4E9D95A11D10");

        public GeneralElementSchema<GirderInsertionInfo> Provide() => new GeneralElementSchema<GirderInsertionInfo>(SchemaGuid, "ElveVio_GirderInsertionInfo");
    }
}
