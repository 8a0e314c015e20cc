using System;
using System.Collections.Generic;

namespace DicomPrintServer
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Keys match public instance property names case-insensitively; keys with no matching or
        /// writable property are skipped.
        /// </summary>
        public static T ConverttoObject<T>(Dictionary<string, object> dictionary) where T : new()
        {
            T obj = new T();
            foreach (var kvp in dictionary)
            {
                var prop = typeof(T).GetProperty(kvp.Key, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (prop != null && prop.CanWrite)
                {
                    var value = ConvertValue(prop.PropertyType, kvp.Value);
                    prop.SetValue(obj, value, null);
                }
            }
            return obj;
        }

        private static object ConvertValue(Type targetType, object value)
        {
            if (value == null) return null;

            // Handle Nullable<T>
            targetType = Nullable.GetUnderlyingType(targetType) ?? targetType;

            // Convert value to target type
            return Convert.ChangeType(value, targetType);
        }
    }
}
