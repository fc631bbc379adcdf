/*
 * Looks up localized progress texts by prefixing the key with "progress", and can fill format
 * placeholders.
 */
using System.Collections.Generic;
using Ac.Mui;

namespace ElveVio.CncWood.Service.ProgressMessages
{
    /// <summary>Localized progress texts (keys: AllFramesExtraction, MainFrameExtraction, AnalyzingFrame, AnalyzingLayers).</summary>
    public static class ProgressMessagesService
    {
        public static string GetMessage(string key) => Localization.GetString("progress" + key);

        /// <summary>
        /// args must not be null. Its items fill the {0}, {1}, ... placeholders in order.
        /// </summary>
        public static string GetFormatMessageMessage(string key, List<object> args) => string.Format(GetMessage(key), args.ToArray());
    }
}
