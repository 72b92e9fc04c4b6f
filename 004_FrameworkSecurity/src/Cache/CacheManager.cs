using System.Collections;

namespace Framework.Cache
{
    /// <summary>
    /// Values kept for the life of the process by key. A null may be stored; it reads back as null,
    /// the same as a key never added, and Add replaces what a key held.
    /// </summary>
    public static class CacheManager
    {
        private static readonly Hashtable items = Hashtable.Synchronized(new Hashtable());

        public static object Get(string key)
        {
            return items[key];
        }

        public static void Add(string key, object value)
        {
            items[key] = value;
        }
    }
}
