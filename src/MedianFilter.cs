/*
 * Replaces each pixel of an 8-bit indexed bitmap with the median of the index bytes in a square
 * window around it, clipped at the image edges. Filter accepts only that format, throws for any
 * other, and truncates its parameter to an integer radius. Bytes are copied out of the locked
 * bitmap, medians are written into a separate buffer, and the result is copied back before
 * unlocking.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace DicomPrintServer
{
    public class MedianFilter : IFilter
    {
        private const string _filterName = "Median Filter";
        public static string FilterName => _filterName;

        public void Filter(Bitmap bitmap, double parameter)
        {
            if (bitmap.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                ApplyMedianFilter(bitmap, (int)parameter);
            }
            else
            {
                throw new Exception("PixelFormat not supported");
            }
        }

        private void ApplyMedianFilter(Bitmap bitmap, int radius)
        {
            // A radius of zero or less, such as a parameter of 0.9 truncated to 0, returns before
            // the bitmap is locked and leaves it unchanged.
            if (radius <= 0)
                return;

            int width = bitmap.Width;
            int height = bitmap.Height;
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height),
                                       ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

            // The buffer spans stride times height, so row padding bytes are copied out and
            // written back unchanged.
            byte[] oldPixels = new byte[height * data.Stride];
            Marshal.Copy(data.Scan0, oldPixels, 0, oldPixels.Length);

            // Medians go into a copy, so every window reads unfiltered neighbours.
            byte[] newPixels = (byte[])oldPixels.Clone();
            // Radius 1 gives 3 × 3 = 9 slots; windows clipped at an edge fill fewer.
            int windowSize = (2 * radius + 1) * (2 * radius + 1);
            byte[] window = new byte[windowSize];

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // index counts the in-bounds samples: with radius 1, a corner pixel gathers 4
                    // and an interior pixel 9.
                    int index = 0;
                    for (int ky = y - radius; ky <= y + radius; ky++)
                    {
                        if (ky < 0 || ky >= height)
                            continue;
                        for (int kx = x - radius; kx <= x + radius; kx++)
                        {
                            if (kx < 0 || kx >= width)
                                continue;
                            window[index++] = oldPixels[ky * data.Stride + kx];
                        }
                    }

                    Array.Sort(window, 0, index);
                    // For an even count this takes the upper middle value: 4 sorted samples give
                    // element 2, the third.
                    newPixels[y * data.Stride + x] = window[index / 2];
                }
            }

            Marshal.Copy(newPixels, 0, data.Scan0, newPixels.Length);
            bitmap.UnlockBits(data);
        }
    }
}
