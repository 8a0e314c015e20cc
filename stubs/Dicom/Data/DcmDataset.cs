// Part of the stand-in for the DICOM library the program names (see README): a data set, read
// from and written to Implicit or Explicit VR Little Endian, with sequences and items of defined
// and undefined length.
namespace Dicom.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class DcmElement
    {
        public DicomTag Tag;
        public string VR;
        public byte[] Value;
        public List<DcmDataset> Items;
    }

    public class DcmDataset
    {
        private const uint UndefinedLength = 0xFFFFFFFF;
        private const uint Item = 0xFFFEE000;
        private const uint ItemDelimitation = 0xFFFEE00D;
        private const uint SequenceDelimitation = 0xFFFEE0DD;
        private static readonly string[] LongVRs = { "OB", "OD", "OF", "OL", "OV", "OW", "SQ", "UC", "UN", "UR", "UT" };

        private readonly SortedDictionary<uint, DcmElement> _elements = new SortedDictionary<uint, DcmElement>();

        public IEnumerable<DcmElement> Elements { get { return _elements.Values; } }

        public bool Contains(DicomTag tag)
        {
            return _elements.ContainsKey(tag.Card);
        }

        public byte[] GetBytes(DicomTag tag)
        {
            DcmElement element;
            return _elements.TryGetValue(tag.Card, out element) ? element.Value : null;
        }

        public ushort GetUInt16(DicomTag tag, ushort defaultValue)
        {
            var value = GetBytes(tag);
            return value != null && value.Length >= 2 ? BitConverter.ToUInt16(value, 0) : defaultValue;
        }

        /// <summary>
        /// The whole value without its padding; multiple values stay joined by backslashes.
        /// </summary>
        public string GetString(DicomTag tag, string defaultValue)
        {
            var value = GetBytes(tag);
            return value == null ? defaultValue : Encoding.ASCII.GetString(value).Trim(' ', '\0');
        }

        public List<DcmDataset> GetSequence(DicomTag tag)
        {
            DcmElement element;
            return _elements.TryGetValue(tag.Card, out element) ? element.Items : null;
        }

        public void AddElement(DicomTag tag, string vr, byte[] value)
        {
            _elements[tag.Card] = new DcmElement { Tag = tag, VR = vr, Value = value };
        }

        public void AddUInt16(DicomTag tag, ushort value)
        {
            AddElement(tag, "US", BitConverter.GetBytes(value));
        }

        public void AddString(DicomTag tag, string vr, string value)
        {
            // Values are padded to an even length: UIDs with a NUL, other strings with a space.
            if (value.Length % 2 != 0)
                value += vr == "UI" ? "\0" : " ";
            AddElement(tag, vr, Encoding.ASCII.GetBytes(value));
        }

        public void AddSequence(DicomTag tag, List<DcmDataset> items)
        {
            _elements[tag.Card] = new DcmElement { Tag = tag, VR = "SQ", Items = items };
        }

        public static DcmDataset Read(byte[] buffer, bool explicitVR)
        {
            var dataset = new DcmDataset();
            int position = 0;
            dataset.ReadElements(buffer, ref position, buffer.Length, explicitVR);
            return dataset;
        }

        public byte[] Write(bool explicitVR)
        {
            using (var stream = new MemoryStream())
            {
                var writer = new BinaryWriter(stream);
                foreach (var element in _elements.Values)
                    WriteElement(writer, element, explicitVR);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads elements up to end, or up to an item delimitation where the item's length is
        /// undefined.
        /// </summary>
        private void ReadElements(byte[] buffer, ref int position, int end, bool explicitVR)
        {
            while (position < end)
            {
                var tag = new DicomTag(BitConverter.ToUInt16(buffer, position), BitConverter.ToUInt16(buffer, position + 2));
                position += 4;
                string vr = null;
                uint length;
                if (explicitVR && tag.Group != 0xFFFE)
                {
                    vr = Encoding.ASCII.GetString(buffer, position, 2);
                    if (LongVRs.Contains(vr))
                    {
                        length = BitConverter.ToUInt32(buffer, position + 4);
                        position += 8;
                    }
                    else
                    {
                        length = BitConverter.ToUInt16(buffer, position + 2);
                        position += 4;
                    }
                }
                else
                {
                    length = BitConverter.ToUInt32(buffer, position);
                    position += 4;
                }

                if (tag.Card == ItemDelimitation)
                    return;
                if (vr == "SQ" || length == UndefinedLength || (vr == null && DicomTags.Sequences.Contains(tag.Card)))
                {
                    // An undefined-length UN holds its items in Implicit VR.
                    AddSequence(tag, ReadItems(buffer, ref position, length, explicitVR && vr != "UN"));
                    continue;
                }
                if (length > end - position)
                    throw new InvalidDataException("Element " + tag + " runs past the end of the data set");
                var value = new byte[length];
                Array.Copy(buffer, position, value, 0, (int)length);
                position += (int)length;
                AddElement(tag, vr ?? "UN", value);
            }
        }

        private static List<DcmDataset> ReadItems(byte[] buffer, ref int position, uint length, bool explicitVR)
        {
            var items = new List<DcmDataset>();
            int end = length == UndefinedLength ? buffer.Length : position + (int)length;
            while (position < end)
            {
                uint tag = ((uint)BitConverter.ToUInt16(buffer, position) << 16) | BitConverter.ToUInt16(buffer, position + 2);
                uint itemLength = BitConverter.ToUInt32(buffer, position + 4);
                position += 8;
                if (tag == SequenceDelimitation)
                    break;
                if (tag != Item)
                    throw new InvalidDataException(string.Format("Item tag expected, found {0:X8}", tag));
                var item = new DcmDataset();
                item.ReadElements(buffer, ref position, itemLength == UndefinedLength ? buffer.Length : position + (int)itemLength, explicitVR);
                items.Add(item);
            }
            return items;
        }

        private static void WriteElement(BinaryWriter writer, DcmElement element, bool explicitVR)
        {
            byte[] value = element.Value;
            if (element.Items != null)
            {
                using (var stream = new MemoryStream())
                {
                    var itemWriter = new BinaryWriter(stream);
                    foreach (var item in element.Items)
                    {
                        var content = item.Write(explicitVR);
                        WriteTag(itemWriter, Item);
                        itemWriter.Write((uint)content.Length);
                        itemWriter.Write(content);
                    }
                    value = stream.ToArray();
                }
            }
            if (value.Length % 2 != 0)
                value = value.Concat(new byte[1]).ToArray();

            WriteTag(writer, element.Tag.Card);
            if (!explicitVR)
            {
                writer.Write((uint)value.Length);
            }
            else if (LongVRs.Contains(element.VR))
            {
                writer.Write(Encoding.ASCII.GetBytes(element.VR));
                writer.Write((ushort)0);
                writer.Write((uint)value.Length);
            }
            else
            {
                writer.Write(Encoding.ASCII.GetBytes(element.VR));
                writer.Write((ushort)value.Length);
            }
            writer.Write(value);
        }

        private static void WriteTag(BinaryWriter writer, uint card)
        {
            writer.Write((ushort)(card >> 16));
            writer.Write((ushort)card);
        }
    }
}
