/*
 * Builds the parameter name/value pairs written onto a newly inserted girder: the host roof's
 * element id as decimal text under the frame host parameter, and the fixed member tag under the
 * framing member parameter.
 */
using System.Collections.Generic;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Parameters
{
    // The girder is a member of its roof's frame: "Frame Host" = the roof, "Framing Member" = girder.
    public class ParametersWithValuesForInsertedGirderProvider : IValueProvider<GirderInsertionData, Dictionary<string, string>>
    {
        /// <summary>
        /// GirderSideBeamsProvider compares a beam's framing member value with this text to
        /// recognise a girder, so changing it stops girders tagged with the old text from being
        /// found that way.
        /// </summary>
        public const string GirderMember = "girder";
        private DocumentContainer _docH;

        public ParametersWithValuesForInsertedGirderProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        /// <summary>
        /// Returns a new dictionary on each call; data.HostRoof must be set, because its Id is read
        /// unguarded.
        /// </summary>
        public Dictionary<string, string> Provide(GirderInsertionData data) => new Dictionary<string, string>
        {
            [TotalFrame.FrameHostParameter] = data.HostRoof.Id.IntegerValue.ToString(),
            [TotalFrame.FramingMemberParameter] = GirderMember
        };
    }
}
