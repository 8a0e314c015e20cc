/*
 * Brightens or darkens a bitmap in place by adding one offset to every byte, for 8-bit indexed and
 * 24-bit RGB images only. Filter chooses a helper by pixel format. Each helper clamps the
 * parameter to -255..255, locks the whole bitmap and copies all rows into a managed array. It then
 * adjusts the rows in parallel, copies the array back and unlocks.
 */
namespace DicomPrintServer
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    public class BrightnessFilter : IFilter
    {
        private const string _filterName = "Brightness Correction Filter";

        public static string FilterName { get { return _filterName; } }

        public void Filter(Bitmap bitmap, double parameter)
        {
            // Any other format, such as 32-bit ARGB, ends in an exception, which FilterProcessor
            // catches and logs.
            if (bitmap.PixelFormat == PixelFormat.Format8bppIndexed)
                Filter8Bpp(bitmap, parameter);
            else if (bitmap.PixelFormat == PixelFormat.Format24bppRgb)
                Filter24Bpp(bitmap, parameter);
            else
                throw new Exception("PixelFormat not supported");
        }


        void Filter8Bpp(Bitmap bitmap, double parameter)
        {
            double brightness = parameter;
            if (brightness < -255) brightness = -255;
            if (brightness > 255) brightness = 255;

            BitmapData bmData =
                bitmap.LockBits(
                    new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                    ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            // Stride is the padded row length, so the array spans every row including any padding
            // bytes at row ends, and the loop below adjusts those bytes too.
            byte[] bytes = new byte[bmData.Height * bmData.Stride];

            Marshal.Copy(bmData.Scan0, bytes, 0, bytes.Length);

            // Each iteration owns the bytes from its row start up to the next row start, so no two
            // rows write the same element.
            System.Threading.Tasks.Parallel.For(0, bmData.Height, y =>
            {
                int offset = bmData.Stride * y;
                int end = offset + bmData.Stride;
                while (offset < end)
                {
                    // The cast drops the fraction toward zero, so 12.7 adds 12 and -3.9 adds -3; a
                    // byte of 250 plus 12 gives 262, clamped to 255 below. In this 8-bit case the
                    // byte is a palette index, so the index itself shifts.
                    int val = bytes[offset] + (int) brightness;

                    if (val < 0)
                        val = 0;
                    if (val > 255)
                        val = 255;

                    bytes[offset] = (byte)val;
                    offset++;
                }
            });
            
            // Only this copy back before UnlockBits puts the changes into the bitmap; the array on
            // its own is a separate buffer.
            Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);

            bitmap.UnlockBits(bmData);
        }

        /// <summary>
        /// Same steps as Filter8Bpp, but each pixel is three bytes, so the one offset goes to the
        /// blue, green and red bytes alike.
        /// </summary>
        void Filter24Bpp(Bitmap bitmap, double parameter)
        {
            double brightness = parameter;
            if (brightness < -255) brightness = -255;
            if (brightness > 255) brightness = 255;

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
                    int val = bytes[offset] + (int)brightness;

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
