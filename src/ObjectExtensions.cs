/*
 * Builds a new T from a dictionary by matching each key, ignoring case, to a public writable
 * instance property and converting the value to that property's type. Keys with no such property
 * are skipped. Values already of the type are kept, and any other non-enum value goes through
 * Convert.ChangeType, which throws when it cannot convert.
 */
using System;
using System.Collections.Generic;

namespace DicomPrintServer
{
    public static class ObjectExtensions
    {
        public static T ConverttoObject<T>(Dictionary<string, object> dictionary) where T : new()
        {
            T obj = new T();
            foreach (var kvp in dictionary)
            {
                // If two public properties differ only in case, GetProperty throws an
                // AmbiguousMatchException.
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
            // A null value is passed to SetValue as is, so a non-nullable value-type property
            // receives its default value.
            if (value == null) return null;

            // Handle Nullable<T>
            targetType = Nullable.GetUnderlyingType(targetType) ?? targetType;

            // A value the property can already hold is kept; an enum takes its name or number.
            if (targetType.IsInstanceOfType(value))
                return value;
            // Enum.Parse here is case-sensitive, so "Red" matches but "red" does not; a number
            // such as 2 goes through Enum.ToObject.
            if (targetType.IsEnum)
                return value is string ? Enum.Parse(targetType, (string)value) : Enum.ToObject(targetType, value);

            // Convert value to target type
            return Convert.ChangeType(value, targetType);
        }
    }
}
