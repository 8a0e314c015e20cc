/*
 * Runs the image filters on small 8-bit grey or 24-bit colour bitmaps and reads single pixels back
 * through TestSupport.Raw. FilterProcessor takes filters by name, in order. A filter that fails or
 * is unknown is logged and the next one still runs. Point filters are fetched from FilterFactory
 * by name. Smoothing and median are checked on one bright spot and on a row of alternating values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Xunit;
using static DicomPrintServer.Tests.TestSupport;

namespace DicomPrintServer.Tests
{
    public class FilterTests
    {
        [Fact]
        public void PipelineLogsAFailingFilterAndRunsTheRest()
        {
            var processor = new FilterProcessor();
            // The unknown name is accepted here; its error only appears in the log captured while
            // the pipeline runs.
            processor.AddFilterToPipeline("No Such Filter", 1);
            processor.AddFilterToPipeline(MedianFilter.FilterName, 1);
            processor.AddFilterToPipeline(BrightnessFilter.FilterName, 50);

            var gray = Gray8(4, 4, 100);
            var color = new Bitmap(4, 4, PixelFormat.Format24bppRgb);
            var log = CaptureLog(() =>
            {
                processor.ProcessPipeline(gray);
                processor.ProcessPipeline(color);
            });

            // A median over a uniform 100 leaves 100, and brightness 50 then gives 150.
            Assert.Equal(150, Raw(gray, 1, 1)[0]);
            // On the 24-bit image the median filter logs "PixelFormat not supported", yet
            // brightness still raises black (0) to 50 in all three channels.
            Assert.Equal(new byte[] { 50, 50, 50 }, Raw(color, 1, 1));
            Assert.Contains("Filtering Error: No registered filter for that name!", log);
            Assert.Contains("Filtering Error: PixelFormat not supported", log);
        }

        [Theory]
        [InlineData("Brightness Correction Filter", 300, 100, 255)]
        [InlineData("Contrast Correction Filter", 50, 200, 255)]
        [InlineData("Contrast Correction Filter", -100, 30, 127)]
        [InlineData("Gamma Correction Filter", 2, 64, 128)]
        public void PointFiltersMapEveryPixel(string filter, double parameter, byte input, byte expected)
        {
            new FilterProcessor();
            var bitmap = Gray8(3, 3, input);

            FilterFactory.FactoryFilter(filter).Filter(bitmap, parameter);

            Assert.Equal(expected, Raw(bitmap, 2, 2)[0]);
        }

        [Fact]
        public void SmoothingAveragesAndMedianRemovesASpot()
        {
            var smoothed = Spot();
            var median = Spot();

            new SmoothingFilter().Filter(smoothed, 3);
            new MedianFilter().Filter(median, 1);

            // A 3-wide window around the single 255 averages to 255/9 = 28 (integer division), and
            // so does (1,1), whose window still holds the spot.
            Assert.Equal(255 / 9, Raw(smoothed, 2, 2)[0]);
            Assert.Equal(255 / 9, Raw(smoothed, 1, 1)[0]);
            // With parameter 1 the median window holds one 255 among eight zeros, so the spot goes
            // to 0.
            Assert.Equal(0, Raw(median, 2, 2)[0]);

            // Each window reads unfiltered neighbours: in 0 255 0 255 0 the second pixel keeps 0.
            var row = Gray8(5, 1, 0);
            var data = row.LockBits(new Rectangle(0, 0, 5, 1), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            System.Runtime.InteropServices.Marshal.Copy(new byte[] { 0, 255, 0, 255, 0 }, 0, data.Scan0, 5);
            row.UnlockBits(data);
            new MedianFilter().Filter(row, 1);
            Assert.Equal(0, Raw(row, 1, 0)[0]);
        }

        private static Bitmap Spot()
        {
            var bitmap = Gray8(5, 5, 0);
            var data = bitmap.LockBits(new Rectangle(0, 0, 5, 5), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            // Offset 2·Stride + 2 is pixel (2,2). Stride is used rather than the width, since GDI+
            // pads each 5-byte row to a multiple of 4 bytes (8).
            System.Runtime.InteropServices.Marshal.WriteByte(data.Scan0, 2 * data.Stride + 2, 255);
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
