namespace DicomPrintServer
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Maps filter names to types. Print jobs register and look up filters from several threads,
    /// so the map is used under a lock.
    /// </summary>
    public static class FilterFactory
    {
        private static readonly object SyncRoot = new object();
        private static Dictionary<string, Type> _filters;

        public static void RegisterFilter(string name, Type type)
        {
            lock (SyncRoot)
            {
                // The map is created lazily on the first registration; calling FactoryFilter before
                // any registration throws NullReferenceException.
                if (_filters == null) _filters = new Dictionary<string, Type>();

                // A duplicate name is ignored and the first type registered under that name wins.
                if (!_filters.ContainsKey(name))
                    _filters.Add(name, type);
            }
        }

        public static IFilter FactoryFilter(string name)
        {
            Type type;
            bool found;
            lock (SyncRoot)
                found = _filters.TryGetValue(name, out type);
            if (found)
            {
                // Builds a new instance on every call, so each filter type needs a public
                // parameterless constructor.
                return (IFilter) Activator.CreateInstance(type);
            }

            throw new Exception("No registered filter for that name!");
        }
    }
}
