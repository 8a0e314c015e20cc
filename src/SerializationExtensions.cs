/*
 * Converts PrinterSettings and Font objects to Base64 text with BinaryFormatter and back, so they
 * can be stored as strings. Saving returns an empty string on any failure. Loading returns a new
 * PrinterSettings or the system default font on any failure. Loading goes through a binder that
 * admits only a short list of types.
 */
namespace DicomPrintServer
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Drawing.Printing;

    public static class SerializationExtensions
    {
        public static string PrinterSettingsToString(
            this PrinterSettings printerSettings)
        {
            string result = string.Empty;
            try
            {
                var bf = new BinaryFormatter();
                using (var ms = new MemoryStream())
                {
                    bf.Serialize(ms, printerSettings);
                    // ToArray copies only the bytes written, so the Base64 text holds exactly the
                    // serialized object.
                    result = Convert.ToBase64String(ms.ToArray());
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }

        public static PrinterSettings PrinterSettingsFromString(
            this string settings)
        {
            PrinterSettings result;
            try
            {
                var bf = new BinaryFormatter();
                // With the binder set, any type outside its list ends deserialization with an
                // exception, which the catch below turns into default settings.
                bf.Binder = new DrawingSettingsBinder();
                using (var ms = new MemoryStream(Convert.FromBase64String(settings)))
                {
                    result = (PrinterSettings)bf.Deserialize(ms);
                }
            }
            catch
            {
                // Null input, bad Base64, an empty string and rejected types all land here, so
                // callers get default settings instead of an exception.
                result = new PrinterSettings();
            }

            return result;
        }

        public static string FontToString(this Font font)
        {
            string result = string.Empty;
            try
            {
                var bf = new BinaryFormatter();
                using (var ms = new MemoryStream())
                {
                    bf.Serialize(ms, font);
                    result = Convert.ToBase64String(ms.ToArray());
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }

        public static Font FontFromString(this string f)
        {
            Font font;
            try
            {
                var bf = new BinaryFormatter();
                bf.Binder = new DrawingSettingsBinder();
                using (var ms = new MemoryStream(Convert.FromBase64String(f)))
                {
                    font = (Font)bf.Deserialize(ms);
                }
            }
            catch
            {
                // Same fallback rule as for printer settings: a stored font that cannot be read
                // comes back as the default font.
                font = SystemFonts.DefaultFont;
            }

            return font;
        }

        /// <summary>
        /// Approves a type by its simple assembly name, so the version, culture and key recorded in
        /// the stream are ignored, and resolves the type from the assembly already loaded.
        /// </summary>
        private sealed class DrawingSettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                string name = new AssemblyName(assemblyName).Name;
                Type type = null;

                // From System.Drawing only types in the printing namespace, plus Font, FontStyle
                // and GraphicsUnit, are returned; anything else falls through to the throw.
                if (name == "System.Drawing")
                {
                    type = typeof(Font).Assembly.GetType(typeName);
                    if (type != null &&
                        (type.Namespace == "System.Drawing.Printing" ||
                         type == typeof(Font) ||
                         type == typeof(FontStyle) ||
                         type == typeof(GraphicsUnit)))
                        return type;
                }
                else if (name == "mscorlib")
                {
                    // From the core library only primitive types and string pass.
                    type = typeof(string).Assembly.GetType(typeName);
                    if (type != null && (type.IsPrimitive || type == typeof(string)))
                        return type;
                }

                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
