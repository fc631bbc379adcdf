using System;
using System.Collections.Generic;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Cache.GlobalCache
{
    // Objects kept for the session: one per type and key, made on first request.
    public static class CacheManager
    {
        static readonly Dictionary<string, object> _items = new Dictionary<string, object>();

        public static T Get<T>(string key, Func<T> create)
        {
            string k = typeof(T).FullName + "|" + key;
            if (!_items.TryGetValue(k, out object item))
                _items[k] = item = create();
            return (T)item;
        }
    }
}
