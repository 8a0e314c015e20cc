namespace DicomPrintServer
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Maps filter names to types. It has no locking, so registration should finish before filters
    /// are used from several threads.
    /// </summary>
    public static class FilterFactory
    {
        private static Dictionary<string, Type> _filters;

        public static void RegisterFilter(string name, Type type)
        {
            // The map is created lazily on the first registration; calling FactoryFilter before
            // any registration throws NullReferenceException.
            if (_filters == null) _filters = new Dictionary<string, Type>();

            // A duplicate name is ignored and the first type registered under that name wins.
            if (!_filters.ContainsKey(name))
                _filters.Add(name, type);
        }

        public static IFilter FactoryFilter(string name)
        {
            Type type;
            if (_filters.TryGetValue(name, out type))
            {
                // Builds a new instance on every call, so each filter type needs a public
                // parameterless constructor.
                return (IFilter) Activator.CreateInstance(type);
            }

            throw new Exception("No registered filter for that name!");
        }
    }
}
