/*
 * Static values shared by the program: a registry key path, key and IV bytes taken as ASCII from
 * fixed strings, and a default password.
 */
using System.Text;

namespace DicomPrintServer
{
    internal static class Constants
    {
        public static readonly string RegistoryKey = @"SYSTEM\CurrentControlSet\Control\RAM";
        public static readonly byte[] encryptionKey = Encoding.ASCII.GetBytes("REPLACE_WITH_24BYTE_KEY!");
        public static readonly byte[] iv = Encoding.ASCII.GetBytes("8ByteIV1");
        public static readonly string DefaultPassword = "CHANGE_ME";
    }
}
