// Part of the stand-in for the DICOM library the program names (see README): the UIDs the print
// service uses, and new UIDs under the 2.25 root, made from a random GUID.
namespace Dicom
{
    using System;
    using System.Numerics;

    public static class DicomUID
    {
        public const string ImplicitVRLittleEndian = "1.2.840.10008.1.2";
        public const string ExplicitVRLittleEndian = "1.2.840.10008.1.2.1";
        public const string Verification = "1.2.840.10008.1.1";
        public const string BasicGrayscalePrintManagementMeta = "1.2.840.10008.5.1.1.9";
        public const string BasicColorPrintManagementMeta = "1.2.840.10008.5.1.1.18";
        public const string BasicFilmSession = "1.2.840.10008.5.1.1.1";
        public const string BasicFilmBox = "1.2.840.10008.5.1.1.2";
        public const string BasicGrayscaleImageBox = "1.2.840.10008.5.1.1.4";
        public const string BasicColorImageBox = "1.2.840.10008.5.1.1.4.1";
        public const string Printer = "1.2.840.10008.5.1.1.16";
        public const string PrinterInstance = "1.2.840.10008.5.1.1.17";

        public static string Generate()
        {
            // A trailing zero byte keeps the little-endian integer positive.
            var bytes = new byte[17];
            Array.Copy(Guid.NewGuid().ToByteArray(), bytes, 16);
            return "2.25." + new BigInteger(bytes);
        }
    }
}
