/*
 * Writes the provider's name/value pairs onto a girder instance, matching parameters by name.
 * String parameters take the text as is; any other storage type gets it through SetValueString,
 * which parses the text as a displayed value.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Setters
{
    // Writes the girder's instance parameters (names and values from the provider); missing parameters are skipped.
    public class GirderParametersSetter : IValueSetter<Element, GirderInsertionData>
    {
        private DocumentContainer _docH;
        private IValueProvider<GirderInsertionData, Dictionary<string, string>> _parametersProvider;

        public GirderParametersSetter(DocumentContainer docH, IValueProvider<GirderInsertionData, Dictionary<string, string>> parametersProvider)
        {
            _docH = docH;
            _parametersProvider = parametersProvider;
        }

        public void SetValue(Element girder, GirderInsertionData data)
        {
            foreach (var kv in _parametersProvider.Provide(data))
            {
                var p = girder.LookupParameter(kv.Key);
                // Read-only parameters are skipped as well as missing ones, so a pair can be
                // silently dropped.
                if (p == null || p.IsReadOnly) continue;
                // Setting parameters changes the model, so this must run inside a transaction
                // opened by the caller.
                if (p.StorageType == StorageType.String) p.Set(kv.Value); else p.SetValueString(kv.Value);
            }
        }
    }
}
