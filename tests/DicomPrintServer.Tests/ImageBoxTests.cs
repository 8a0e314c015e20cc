/*
 * Builds a 2×2 DcmImageBox from a minimal DICOM dataset and checks the bitmap that ToBitmap makes
 * from it: grey level after photometric interpretation and polarity, scaling of 16-bit data by its
 * stored bits, colour kept with true and forced to grey with false, and null when there is no
 * image. It also checks that DemoWaterMark.Apply draws on a new bitmap and leaves the one passed
 * in unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Dicom.Data;
using Dicom.Print;
using Xunit;
using static DicomPrintServer.Tests.TestSupport;

namespace DicomPrintServer.Tests
{
    public class ImageBoxTests
    {
        [Theory]
        [InlineData("MONOCHROME2", null, 100)]
        [InlineData("MONOCHROME1", null, 155)]
        [InlineData("MONOCHROME2", "REVERSE", 155)]
        [InlineData("MONOCHROME1", "REVERSE", 100)]
        public void EightBitGreyFollowsPhotometryAndPolarity(string photometric, string polarity, byte expected)
        {
            // Stored grey is 100. MONOCHROME1 inverts it to 255 − 100 = 155, and REVERSE polarity
            // inverts once more, so the two together give 100 again.
            var box = Box(photometric, 8, 8, 0, 1, new byte[] { 100, 100, 100, 100 });
            box.Polarity = polarity;

            var bitmap = box.ToBitmap(true);

            Assert.Equal(PixelFormat.Format8bppIndexed, bitmap.PixelFormat);
            Assert.Equal(expected, Raw(bitmap, 1, 1)[0]);
        }

        [Fact]
        public void SixteenBitIsScaledByItsStoredBits()
        {
            // 12 stored bits: 2048 is half of the range; signed, the range is -2048 to 2047, so
            // -1024 is a quarter of the way up.
            var unsigned = Box("MONOCHROME2", 16, 12, 0, 1, Words(2048)).ToBitmap(true);
            // The unchecked cast stores −1024 as its 16-bit two's complement pattern, 0xFC00,
            // which a signed PixelRepresentation must read back as negative.
            var signed = Box("MONOCHROME2", 16, 12, 1, 1, Words(unchecked((ushort)-1024))).ToBitmap(true);

            // Half of a 256-level output is 128 and a quarter is 64.
            Assert.Equal(128, Raw(unsigned, 0, 0)[0]);
            Assert.Equal(64, Raw(signed, 0, 0)[0]);
        }

        [Fact]
        public void ColourIsKeptOrForcedGrey()
        {
            var rgb = new byte[] { 200, 100, 50, 200, 100, 50, 200, 100, 50, 200, 100, 50 };

            var colour = Box("RGB", 8, 8, 0, 3, rgb).ToBitmap(true);
            // The same RGB data becomes a 24-bit bitmap with true and an 8-bit grey one with
            // false.
            var grey = Box("RGB", 8, 8, 0, 3, rgb).ToBitmap(false);

            Assert.Equal(PixelFormat.Format24bppRgb, colour.PixelFormat);
            Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), colour.GetPixel(1, 1).ToArgb());
            Assert.Equal(PixelFormat.Format8bppIndexed, grey.PixelFormat);
            // The weights give 60 + 59 + 5.5 ≈ 124.5, and the byte cast truncates that to 124.
            Assert.Equal((byte)(0.30f * 200 + 0.59f * 100 + 0.11f * 50), Raw(grey, 1, 1)[0]);
        }

        [Fact]
        public void NoImageGivesNoBitmap()
        {
            Assert.Null(new DcmImageBox().ToBitmap(true));
            // Both a box with no ImageSequence and one with an empty dataset give null, not an
            // exception.
            Assert.Null(new DcmImageBox { ImageSequence = new DcmDataset() }.ToBitmap(true));
        }

        [Fact]
        public void WatermarkMarksACopyOfTheImage()
        {
            using (var image = new Bitmap(300, 200))
            {
                using (var graphics = Graphics.FromImage(image))
                    graphics.Clear(Color.White);
                var watermark = new DemoWaterMark("DICOM Printer Demo ", SystemFonts.DefaultFont.Name, 700, FontStyle.Bold, Color.DarkGray, 255);

                using (var marked = watermark.Apply(image))
                {
                    // The source is still white at its centre, so Apply has drawn on a copy.
                    Assert.Equal(Color.White.ToArgb(), image.GetPixel(150, 100).ToArgb());
                    bool hasText = false;
                    for (int x = 0; x < marked.Width && !hasText; x++)
                        for (int y = 0; y < marked.Height && !hasText; y++)
                            hasText = marked.GetPixel(x, y).R < 200;
                    Assert.True(hasText);
                }
            }
        }

        private static DcmImageBox Box(string photometric, ushort allocated, ushort stored, ushort signed, ushort samples, byte[] pixels)
        {
            var image = new DcmDataset();
            image.AddUInt16(DicomTags.SamplesPerPixel, samples);
            image.AddString(DicomTags.PhotometricInterpretation, "CS", photometric);
            image.AddUInt16(DicomTags.Rows, 2);
            image.AddUInt16(DicomTags.Columns, 2);
            image.AddUInt16(DicomTags.BitsAllocated, allocated);
            image.AddUInt16(DicomTags.BitsStored, stored);
            image.AddUInt16(DicomTags.PixelRepresentation, signed);
            // 8-bit pixels use the OB value representation and 16-bit ones use OW.
            image.AddElement(DicomTags.PixelData, allocated == 8 ? "OB" : "OW", pixels);
            return new DcmImageBox { ImageSequence = image };
        }

        private static byte[] Words(ushort value)
        {
            // Four 16-bit words fill the 2×2 image. BitConverter writes each word in the machine's
            // byte order.
            var bytes = new byte[8];
            for (int i = 0; i < 4; i++)
                BitConverter.GetBytes(value).CopyTo(bytes, 2 * i);
            return bytes;
        }
    }
}
