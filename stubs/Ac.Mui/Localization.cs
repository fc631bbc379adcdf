// Stands in for Ac.Mui.Localization (vendor UI library): texts by key from the product's string table Strings.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Ac.Mui
{
    public static class Localization
    {
        private static string _path, _loadedFrom;
        private static Dictionary<string, string> _texts;

        // The string table <strings><s key="..">text</s></strings>. Unset: Strings.xml or Resources/Strings.xml
        // in the application base directory or next to the assembly that asks.

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key) => Lookup(key, key, Assembly.GetCallingAssembly());

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultText) => Lookup(key, defaultText, Assembly.GetCallingAssembly());

        private static string Lookup(string key, string fallback, Assembly caller)
        {
            var path = _path ?? FindDefault(caller);
            if (_texts == null || path != _loadedFrom)
            {
                _texts = new Dictionary<string, string>();
                _loadedFrom = path;
                if (path != null)
                    foreach (var s in XDocument.Load(path).Root.Elements("s"))
                        _texts[(string)s.Attribute("key")] = s.Value;
            }
            return key != null && _texts.TryGetValue(key, out var text) ? text : fallback;
        }

        private static string FindDefault(Assembly caller)
        {
            foreach (var dir in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(caller.Location) })
                foreach (var name in new[] { "Strings.xml", Path.Combine("Resources", "Strings.xml") })
                    if (!string.IsNullOrEmpty(dir) && File.Exists(Path.Combine(dir, name)))
                        return Path.Combine(dir, name);
            return null;
        }
    }
}
