/*
 * Applies gamma correction in place to 8-bit indexed and 24-bit RGB bitmaps through a 256-entry
 * lookup table. Each helper clamps gamma to 0.1..5.0 and fills the table once. It then locks the
 * bitmap and copies its rows to a managed array. Every byte is replaced by its table entry in
 * parallel rows, and the array is written back before unlocking.
 */
namespace DicomPrintServer
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    public class GammaFilter : IFilter
    {
        private const string _filterName = "Gamma Correction Filter";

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
            double gamma = parameter;
            byte[] table = new byte[256];

            //Build the gamma table
            gamma = Math.Max(0.1, Math.Min(5.0, gamma));
            // The table uses the reciprocal, so gamma above 1 lifts mid-tones and gamma below 1
            // darkens them.
            double rgamma = 1.0 / gamma;
            // Entry i is 255 times (i/255) to the power 1/gamma, rounded by adding 0.5. With gamma
            // 2, i = 64 gives 127.8 + 0.5, stored as 128, while entries 0 and 255 stay 0 and 255
            // for any gamma.
            for (int i = 0; i < 256; i++)
                table[i] = (byte)Math.Min(255, (int)(Math.Pow(i / 255.0, rgamma) * 255.0 + 0.5));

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
                    // One lookup per byte replaces the power calculation; in this 8-bit case the
                    // byte is a palette index, so the index is remapped.
                    bytes[offset] = table[bytes[offset]];
                    offset++;
                }
            });

            Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);

            bitmap.UnlockBits(bmData);
        }

        /// <summary>
        /// Identical table and pass as Filter8Bpp, applied to each blue, green and red byte.
        /// </summary>
        void Filter24Bpp(Bitmap bitmap, double parameter)
        {
            double gamma = parameter;
            byte[] table = new byte[256];

            //Build the gamma table
            gamma = Math.Max(0.1, Math.Min(5.0, gamma));
            double rgamma = 1.0 / gamma;
            for (int i = 0; i < 256; i++)
                table[i] = (byte)Math.Min(255, (int)(Math.Pow(i / 255.0, rgamma) * 255.0 + 0.5));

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
                    bytes[offset] = table[bytes[offset]];
                    offset++;
                }
            });

            Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);

            bitmap.UnlockBits(bmData);
        }
    }
}
