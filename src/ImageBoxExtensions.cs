using System.Threading.Tasks;

#if !SILVERLIGHT

namespace DicomPrintServer
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;

	using Dicom.Data;
	using Dicom.Imaging;
	using Dicom.Print;

	public static class ImageBoxExtensions
	{
		public static Bitmap ToBitmap(this DcmImageBox imageBox, bool color)
		{
			var img = imageBox.ImageSequence;
			if (img == null || !img.Contains(DicomTags.PixelData))
				return null;

			bool signed = (img.GetUInt16(DicomTags.PixelRepresentation, 0) != 0);
			var pixelData = new DcmPixelData(img);

            // change workflow for color images
            if (pixelData.SamplesPerPixel == 3)
            {
                var pixels = pixelData.GetFrameDataS32(0);
                byte[] rgbPixels = new byte[3 * pixelData.ImageWidth * pixelData.ImageHeight];
                Parallel.For(0, pixelData.ImageHeight, y =>
                {
                    int p = pixelData.ImageWidth * y;
                    int end = p + pixelData.ImageWidth;
                    int rgb = p * 3;
                    while (p < end)
                    {
                        rgbPixels[rgb++] = (byte)(pixels[p] & 0x000000ff);
                        rgbPixels[rgb++] = (byte)((pixels[p] & 0x0000ff00) >> 8);
                        rgbPixels[rgb++] = (byte)((pixels[p] & 0x00ff0000) >> 16);
                        p++;
                    }
                });
                
                // override with grayscale if requested
                if (!color)
                {
                    byte[] greyPixels = new byte[pixelData.ImageWidth*pixelData.ImageHeight];

                    Parallel.For(0, pixelData.ImageHeight, y =>
                    {
                        int p = pixelData.ImageWidth*y;
                        int end = p + pixelData.ImageWidth;
                        int rgb = p*3;
                        // rgbPixels holds each pixel as B, G, R.
                        while (p < end)
                        {
                            greyPixels[p++] = (byte) (0.11f*rgbPixels[rgb++] + 0.59f*rgbPixels[rgb++] + 0.30f*rgbPixels[rgb++]);
                        }
                    });
                    return Create8BppIndexedBitmap(greyPixels, pixelData.ImageWidth, pixelData.ImageHeight, false);
                }
                return Create24BppBitmap(rgbPixels, pixelData.ImageWidth, pixelData.ImageHeight);
            }
            else
            {
                byte[] greyPixels;
                bool invert = (pixelData.PhotometricInterpretation == "MONOCHROME1");
                if (imageBox.Polarity == "REVERSE")
                    invert = !invert;
                if (pixelData.BitsAllocated == 8)
                {
                    greyPixels = pixelData.GetFrameDataU8(0);
                }
                else
                {
                    int range = signed
                                    ? ((1 << (pixelData.BitsStored - 1)))
                                    : ((1 << pixelData.BitsStored));
                    if (signed)
                    {
                        var pixels = pixelData.GetFrameDataS16(0);
                        greyPixels = new byte[pixels.Length];
                        // Signed samples run from -range to range - 1, so they are offset by range
                        // and scaled over twice the range.
                        double scale = 128.0/range;
                        Parallel.For(0, pixelData.ImageHeight, y =>
                        {
                            int p = pixelData.ImageWidth*y;
                            int end = p + pixelData.ImageWidth;
                            while (p < end)
                            {
                                greyPixels[p] = (byte) ((pixels[p] + range)*scale);
                                p++;
                            }
                        });
                    }
                    else
                    {
                        var pixels = pixelData.GetFrameDataU16(0);
                        greyPixels = new byte[pixels.Length];
                        double scale = 256.0/range;
                        Parallel.For(0, pixelData.ImageHeight, y =>
                        {
                            int p = pixelData.ImageWidth*y;
                            int end = p + pixelData.ImageWidth;
                            while (p < end)
                            {
                                greyPixels[p] = (byte) (pixels[p]*scale);
                                p++;
                            }
                        });
                    }
                }
                return Create8BppIndexedBitmap(greyPixels, pixelData.ImageWidth, pixelData.ImageHeight, invert);
            }
        }

        private static Bitmap Create8BppIndexedBitmap(byte[] pixels, int width, int height, bool invert)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ApplyLinearPalette(bitmap);
            var bmData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            IntPtr scan0 = bmData.Scan0;
            int i = 0;
            int length = pixels.Length;
            while (i < length)
            {
                Marshal.Copy(pixels, i, scan0, bmData.Width);
                scan0 = new IntPtr(scan0.ToInt64() + bmData.Stride);
                i += bmData.Width;
            }
            
            if (invert)
            {
                byte[] bytes = new byte[bmData.Height * bmData.Stride];
                Marshal.Copy(bmData.Scan0, bytes, 0, bytes.Length);

                Parallel.For(0, bmData.Height, y =>
                {
                    int offset = bmData.Stride * y;
                    int end = offset + bmData.Stride;
                    while (offset < end)
                    {
                        bytes[offset] = (byte)(255 - bytes[offset]);
                        offset++;
                    }
                });
                Marshal.Copy(bytes, 0, bmData.Scan0, bytes.Length);
            }
            
            bitmap.UnlockBits(bmData);
			return bitmap;
		}
		  
		private static Bitmap Create24BppBitmap(byte[] pixels, int width, int height)
		{
			var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			var bmData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

		    IntPtr scan0 = bmData.Scan0;
		    int i = 0;
		    for (int y = 0; y < height; y++)
		    {
		        Marshal.Copy(pixels, i, scan0, 3*bitmap.Width);
		        scan0 = new IntPtr(scan0.ToInt64() + bmData.Stride);
                i += 3 * bitmap.Width;
            }

            bitmap.UnlockBits(bmData);
            return bitmap;
        }

        private static void ApplyLinearPalette(Bitmap bitmap)
        {
            Color[] palette = new Color[256];
            ColorPalette pal = bitmap.Palette;
            int i = 0;
            byte val = 0;
            while (i < 256)
            {
                palette[i] = Color.FromArgb(val, val, val);
                i++;
                val++;
            }
            i = 0;
            while (i < pal.Entries.Length)
            {
                pal.Entries[i] = palette[i];
                i++;
            }
            
            bitmap.Palette = pal;
        }        
	}
}


#endif
