// Part of the stand-in for the DICOM library the program names (see README): the frames of an
// uncompressed Pixel Data element, as 8 bit, 16 bit unsigned or signed, or packed RGB values.
namespace Dicom.Imaging
{
    using System;
    using Dicom.Data;

    public class DcmPixelData
    {
        private readonly byte[] _data;
        private readonly int _planarConfiguration;

        public DcmPixelData(DcmDataset dataset)
        {
            _data = dataset.GetBytes(DicomTags.PixelData) ?? new byte[0];
            SamplesPerPixel = dataset.GetUInt16(DicomTags.SamplesPerPixel, 1);
            ImageWidth = dataset.GetUInt16(DicomTags.Columns, 0);
            ImageHeight = dataset.GetUInt16(DicomTags.Rows, 0);
            BitsAllocated = dataset.GetUInt16(DicomTags.BitsAllocated, 8);
            BitsStored = dataset.GetUInt16(DicomTags.BitsStored, (ushort)BitsAllocated);
            PhotometricInterpretation = dataset.GetString(DicomTags.PhotometricInterpretation, "MONOCHROME2");
            _planarConfiguration = dataset.GetUInt16(DicomTags.PlanarConfiguration, 0);
        }

        public int SamplesPerPixel { get; private set; }
        public int ImageWidth { get; private set; }
        public int ImageHeight { get; private set; }
        public int BitsAllocated { get; private set; }
        public int BitsStored { get; private set; }
        public string PhotometricInterpretation { get; private set; }

        private int SampleCount { get { return ImageWidth * ImageHeight * SamplesPerPixel; } }

        private int FrameOffset(int frame)
        {
            int frameBytes = SampleCount * BitsAllocated / 8;
            if ((frame + 1) * frameBytes > _data.Length)
                throw new IndexOutOfRangeException("Pixel Data holds no frame " + frame);
            return frame * frameBytes;
        }

        public byte[] GetFrameDataU8(int frame)
        {
            var pixels = new byte[SampleCount];
            Array.Copy(_data, FrameOffset(frame), pixels, 0, pixels.Length);
            return pixels;
        }

        /// <summary>
        /// The stored bits of each 16 bit sample, the bits above them masked off.
        /// </summary>
        public ushort[] GetFrameDataU16(int frame)
        {
            int offset = FrameOffset(frame);
            int mask = (1 << BitsStored) - 1;
            var pixels = new ushort[SampleCount];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = (ushort)(BitConverter.ToUInt16(_data, offset + 2 * i) & mask);
            return pixels;
        }

        /// <summary>
        /// The stored bits of each 16 bit sample, sign-extended from the highest stored bit.
        /// </summary>
        public short[] GetFrameDataS16(int frame)
        {
            int shift = 32 - BitsStored;
            var stored = GetFrameDataU16(frame);
            var pixels = new short[stored.Length];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = (short)((stored[i] << shift) >> shift);
            return pixels;
        }

        /// <summary>
        /// One value per 8 bit RGB pixel, R in bits 16-23, G in 8-15 and B in 0-7, from samples
        /// that are interleaved (planar configuration 0) or in three planes (1).
        /// </summary>
        public int[] GetFrameDataS32(int frame)
        {
            var samples = GetFrameDataU8(frame);
            int count = ImageWidth * ImageHeight;
            var pixels = new int[count];
            for (int i = 0; i < count; i++)
            {
                int r, g, b;
                if (_planarConfiguration == 0)
                {
                    r = samples[3 * i];
                    g = samples[3 * i + 1];
                    b = samples[3 * i + 2];
                }
                else
                {
                    r = samples[i];
                    g = samples[count + i];
                    b = samples[2 * count + i];
                }
                pixels[i] = (r << 16) | (g << 8) | b;
            }
            return pixels;
        }
    }
}
