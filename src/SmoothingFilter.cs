/*
 * Box-blurs an 8-bit indexed bitmap, so that each pixel becomes the truncated mean of the index
 * bytes in a square neighbourhood clipped at the image edges. Filter accepts only that format and
 * throws for any other. Bytes are copied out of the locked bitmap, rows are averaged into a
 * separate result buffer while the source bytes stay unchanged, and the result is copied back
 * before unlocking.
 */
using System;
using System.Drawing;

namespace DicomPrintServer
{
    public class SmoothingFilter : IFilter
    {
        private const string _filterName = "Smoothing Filter";
        public static string FilterName => _filterName;

        public void Filter(Bitmap bitmap, double parameter)
        {
            if (bitmap.PixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
                Filter8Bpp(bitmap, parameter);
            }
            else
            {
                throw new Exception("PixelFormat not supported");
            }
        }

        private void Filter8Bpp(Bitmap bitmap, double parameter)
        {
            // The parameter is truncated, so 3.7 gives a matrix size of 3.
            var matrixSize = (int)parameter;
            var bmData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
                                         System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                         System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            var bytes = new byte[bmData.Height * bmData.Stride];
            System.Runtime.InteropServices.Marshal.Copy(bmData.Scan0, bytes, 0, bytes.Length);
            var result = (byte[])bytes.Clone();

            // Integer halving makes an even size act like the next odd one: 4 and 5 both give
            // radius 2, a 5 × 5 window. Sizes 0 and 1 give radius 0, so each pixel keeps its own
            // value.
            int radius = matrixSize / 2;

            // Rows can run in parallel because each iteration reads only bytes and writes only row
            // y of result.
            System.Threading.Tasks.Parallel.For(0, bmData.Height, (y) =>
            {
                for (var x = 0; x < bmData.Width; x++)
                {
                    double sum = 0;
                    int count = 0;
                    for (var calcOffsetY = -radius; calcOffsetY <= radius; calcOffsetY++)
                    {
                        for (var calcOffsetX = -radius; calcOffsetX <= radius; calcOffsetX++)
                        {
                            var calcX = x + calcOffsetX;
                            var calcY = y + calcOffsetY;

                            // Samples outside the image are skipped, so with radius 1 a corner
                            // pixel averages 4 values and an interior pixel averages 9.
                            if (calcX >= 0 && calcX < bmData.Width && calcY >= 0 && calcY < bmData.Height)
                            {
                                var calcOffset = (calcY * bmData.Stride) + calcX;
                                sum += bytes[calcOffset];
                                count++;
                            }
                        }
                    }
                    // The cast truncates the mean: samples 10 and 11 average 10.5 and store 10.
                    var average = (int)(sum / count);
                    result[(y * bmData.Stride) + x] = (byte)average;
                }
            });

            System.Runtime.InteropServices.Marshal.Copy(result, 0, bmData.Scan0, result.Length);
            bitmap.UnlockBits(bmData);
        }

    }
}
