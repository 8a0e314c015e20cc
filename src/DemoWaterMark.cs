/*
 * Stamps translucent text across a copy of a bitmap, along the diagonal from the top-left corner
 * to the bottom-right. Apply picks the largest font size, from the configured maximum down to 1,
 * whose rotated text box fits inside the image. It then rotates the drawing surface to the
 * diagonal's angle and draws the text centred on the image's middle.
 */
namespace DicomPrintServer
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class DemoWaterMark
    {
        private readonly string _waterMarkText;
        private readonly string _fontName;
        private readonly FontStyle _fontStyle;
        private readonly Color _color;
        private readonly int _maxFontSize;

        public DemoWaterMark(string waterMarkText, string fontName, int maxFontSize, FontStyle fontStyle, Color color, byte alpha)
        {
            _waterMarkText = waterMarkText;
            _fontName = fontName;
            _fontStyle = fontStyle;
            // The alpha byte replaces the colour's own alpha, so 128 draws the text at about half
            // opacity.
            _color = Color.FromArgb(alpha, color);
            _maxFontSize = maxFontSize;
        }

        public Bitmap Apply(Bitmap bitmap)
        {
            // Drawing happens on a copy, so the caller's bitmap is left unchanged and the caller
            // receives the new one.
            Bitmap result = new Bitmap(bitmap);
            using (Graphics gr = Graphics.FromImage(result))
            {
                // Angle of the diagonal in degrees; for a 400 by 300 image, atan(0.75) gives about
                // 36.87.
                double angle = Math.Atan((double)result.Height / result.Width) * 360.0/(Math.PI*2);

                // Half the diagonal length, 250 for a 400 by 300 image; after rotation the point
                // (mid, 0) lies on the diagonal at the image centre.
                double mid = Math.Sqrt(
                    (result.Height * result.Height) +
                    (result.Width * result.Width)) / 2;

                using (var stringFormat = new StringFormat())
                {
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    Font font = new Font(_fontName, _maxFontSize, _fontStyle);
                    // If no size fits, the loop ends with font at size 1 and the text is still
                    // drawn.
                    for (int fontSize = _maxFontSize; fontSize > 0; fontSize--)
                    {
                        font = new Font(_fontName, fontSize, _fontStyle);
                        SizeF stringSize = gr.MeasureString(_waterMarkText, font, int.MaxValue);

                        double sin = Math.Sin(angle * (Math.PI / 180));
                        double cos = Math.Cos(angle * (Math.PI / 180));

                        // Rotated box height is cos times text height plus sin times text width,
                        // and rotated width is cos times text width plus sin times text height. At
                        // 36.87 degrees sin is 0.6 and cos is 0.8.
                        double h1 = cos * stringSize.Height;
                        double w1 = sin * stringSize.Width;

                        double h2 = cos * stringSize.Width;
                        double w2 = sin * stringSize.Height;

                        if ((h1 + w1 < result.Height) && (h2 + w2 < result.Width))
                        {
                            break;
                        }
                    }

                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                    gr.RotateTransform((float)angle);
                    // Centre alignment in both directions puts the middle of the string on the
                    // rotated point.
                    gr.DrawString(_waterMarkText, font, new SolidBrush(_color), new Point((int)mid, 0), stringFormat);
                }
            }

            return result;
        }
    }
}
