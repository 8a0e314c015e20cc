/*
 * Stretches or flattens contrast around mid-grey in place for 8-bit indexed and 24-bit RGB
 * bitmaps. It uses the same dispatch, lock, copy, parallel row pass and write-back as the
 * brightness filter. The parameter is clamped to -100..100 and turned into a squared factor. That
 * factor scales each byte's distance from the middle of the 0..255 range.
 */
namespace DicomPrintServer
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    public class ContrastFilter : IFilter
    {
        private const string _filterName = "Contrast Correction Filter";

        public static string FilterName { get { return _filterName; } }

        public void Filter(Bitmap bitmap, double parameter)
        {
            if (bitmap.PixelFormat == PixelFormat.Format8bppIndexed)
                Filter8Bpp(bitmap, parameter);
            else if (bitmap.PixelFormat == PixelFormat.Format24bppRgb)
                Filter24Bpp(bitmap, parameter);
            else
                throw new Exception("PixelFormat not supported");
        }


        void Filter8Bpp(Bitmap bitmap, double parameter)
        {
            double contrast = parameter;
            if (contrast < -100) contrast = -100;
            if (contrast > 100) contrast = 100;

            // The factor is ((100 + c) / 100) squared: -100 gives 0, 0 gives 1, 50 gives 2.25 and
            // 100 gives 4.
            double contrastValue = (100.0 + contrast) / 100.0;
            contrastValue *= contrastValue;

            BitmapData bmData =
                bitmap.LockBits(
                    new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            byte[] bytes = new byte[bmData.Height * bmData.Stride];

            Marshal.Copy(bmData.Scan0, bytes, 0, bytes.Length);

            System.Threading.Tasks.Parallel.For(0, bmData.Height, y =>
                {
                    int offset = bmData.Stride * y;
                    int end = offset + bmData.Stride;
                    while (offset < end)
                    {
                        // Worked with c = 50: byte 100 becomes 0.392, then -0.108, then -0.243,
                        // then 0.257, then 65.6, stored as 65 because the cast truncates. At c =
                        // -100 the factor is 0 and every byte ends at 127.
                        double val = bytes[offset]/255.0;
                        val -= 0.5;
                        val *= contrastValue;
                        val += 0.5;
                        val *= 255;

                        // Factors above 1 push values out of range; byte 200 at factor 4 reaches
                        // 417.5 and is clamped to 255.
                        if (val < 0)
                            val = 0;
                        if (val > 255)
                            val = 255;

                        bytes[offset] = (byte)val;
                        offset++;
                    }
                });

            Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);

            bitmap.UnlockBits(bmData);
        }

        /// <summary>
        /// Same math as Filter8Bpp applied to the blue, green and red bytes separately, so when
        /// channels clamp at different points the pixel's hue can change.
        /// </summary>
        void Filter24Bpp(Bitmap bitmap, double parameter)
        {
            double contrast = parameter;
            if (contrast < -100) contrast = -100;
            if (contrast > 100) contrast = 100;

            double contrastValue = (100.0 + contrast) / 100.0;
            contrastValue *= contrastValue;
            BitmapData bmData =
                bitmap.LockBits(
                    new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte[] bytes = new byte[bmData.Height * bmData.Stride];

            Marshal.Copy(bmData.Scan0, bytes, 0, bytes.Length);

            System.Threading.Tasks.Parallel.For(0, bmData.Height, y =>
            {
                int offset = bmData.Stride * y;
                int end = offset + bmData.Stride;
                while (offset < end)
                {
                    double val = bytes[offset] / 255.0;
                    val -= 0.5;
                    val *= contrastValue;
                    val += 0.5;
                    val *= 255;

                    if (val < 0)
                        val = 0;
                    if (val > 255)
                        val = 255;

                    bytes[offset] = (byte)val;
                    offset++;
                }
            });
            
            Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);

            bitmap.UnlockBits(bmData);
        }
    }
}
