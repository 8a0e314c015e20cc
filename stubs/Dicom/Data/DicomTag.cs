// Part of the stand-in for the DICOM library the program names (see README): a data element tag
// and the tags the program uses.
namespace Dicom.Data
{
    using System.Collections.Generic;

    public sealed class DicomTag
    {
        public DicomTag(ushort group, ushort element)
        {
            Group = group;
            Element = element;
        }

        public ushort Group { get; private set; }
        public ushort Element { get; private set; }
        public uint Card { get { return ((uint)Group << 16) | Element; } }

        public override bool Equals(object obj)
        {
            var tag = obj as DicomTag;
            return tag != null && tag.Card == Card;
        }

        public override int GetHashCode()
        {
            return (int)Card;
        }

        public override string ToString()
        {
            return string.Format("({0:X4},{1:X4})", Group, Element);
        }
    }

    public static class DicomTags
    {
        public static readonly DicomTag CommandGroupLength = new DicomTag(0x0000, 0x0000);
        public static readonly DicomTag AffectedSOPClassUID = new DicomTag(0x0000, 0x0002);
        public static readonly DicomTag RequestedSOPClassUID = new DicomTag(0x0000, 0x0003);
        public static readonly DicomTag CommandField = new DicomTag(0x0000, 0x0100);
        public static readonly DicomTag MessageID = new DicomTag(0x0000, 0x0110);
        public static readonly DicomTag MessageIDBeingRespondedTo = new DicomTag(0x0000, 0x0120);
        public static readonly DicomTag CommandDataSetType = new DicomTag(0x0000, 0x0800);
        public static readonly DicomTag Status = new DicomTag(0x0000, 0x0900);
        public static readonly DicomTag AffectedSOPInstanceUID = new DicomTag(0x0000, 0x1000);
        public static readonly DicomTag RequestedSOPInstanceUID = new DicomTag(0x0000, 0x1001);
        public static readonly DicomTag ActionTypeID = new DicomTag(0x0000, 0x1008);
        public static readonly DicomTag ReferencedSOPClassUID = new DicomTag(0x0008, 0x1150);
        public static readonly DicomTag ReferencedSOPInstanceUID = new DicomTag(0x0008, 0x1155);
        public static readonly DicomTag SamplesPerPixel = new DicomTag(0x0028, 0x0002);
        public static readonly DicomTag PhotometricInterpretation = new DicomTag(0x0028, 0x0004);
        public static readonly DicomTag PlanarConfiguration = new DicomTag(0x0028, 0x0006);
        public static readonly DicomTag Rows = new DicomTag(0x0028, 0x0010);
        public static readonly DicomTag Columns = new DicomTag(0x0028, 0x0011);
        public static readonly DicomTag BitsAllocated = new DicomTag(0x0028, 0x0100);
        public static readonly DicomTag BitsStored = new DicomTag(0x0028, 0x0101);
        public static readonly DicomTag PixelRepresentation = new DicomTag(0x0028, 0x0103);
        public static readonly DicomTag NumberOfCopies = new DicomTag(0x2000, 0x0010);
        public static readonly DicomTag ImageDisplayFormat = new DicomTag(0x2010, 0x0010);
        public static readonly DicomTag FilmOrientation = new DicomTag(0x2010, 0x0040);
        public static readonly DicomTag FilmSizeID = new DicomTag(0x2010, 0x0050);
        public static readonly DicomTag ReferencedImageBoxSequence = new DicomTag(0x2010, 0x0510);
        public static readonly DicomTag Polarity = new DicomTag(0x2020, 0x0020);
        public static readonly DicomTag BasicGrayscaleImageSequence = new DicomTag(0x2020, 0x0110);
        public static readonly DicomTag BasicColorImageSequence = new DicomTag(0x2020, 0x0111);
        public static readonly DicomTag PrinterStatus = new DicomTag(0x2110, 0x0010);
        public static readonly DicomTag PrinterStatusInfo = new DicomTag(0x2110, 0x0020);
        public static readonly DicomTag PixelData = new DicomTag(0x7FE0, 0x0010);

        /// <summary>
        /// The sequences of print management that Implicit VR Little Endian may carry with a
        /// defined length, where nothing else tells a sequence from a value.
        /// </summary>
        internal static readonly HashSet<uint> Sequences = new HashSet<uint>
        {
            0x00081140, 0x20000500, 0x20100500, 0x20100510, 0x20100520, 0x20200110, 0x20200111,
            0x20200130, 0x20200140, 0x20400500, 0x20500500, 0x00283010, 0x00289132
        };
    }
}
