/*
 * Prints a list of DICOM film boxes through System.Drawing printing, one page per film box. Print
 * builds a PrintDocument from the rule configuration and the session's copy count, then hands
 * control to two event handlers that the printing loop calls per page. OnQueryPageSettings picks
 * orientation and paper for the current film box. OnPrintPage then draws margins, logo, header,
 * footer and a grid of image boxes parsed from the film box's display format. Both handlers read
 * the shared index _currentPage, which only OnPrintPage advances, so each page's paper choice and
 * drawing refer to the same film box; each printed page also updates and saves global page
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using Dicom;
using Dicom.Imaging;
using Dicom.Print;

namespace DicomPrintServer
{
    /// <summary>
    /// DicomPrintServer Document based on the .NET framework <see cref="PrintDocument"/> class.
    /// </summary>
    public class DcmPrintDocument
    {
        /// <summary>
        /// Supplies only the copy count used by Print.
        /// </summary>
        private readonly DcmFilmSession _session;

        /// <summary>
        /// Film boxes in page order; page n of the print job draws element n.
        /// </summary>
        private readonly List<DcmFilmBox> _filmBoxes;

        /// <summary>
        /// Holds printer settings, paper mapping, margins in millimetres, header, footer, logo and
        /// image filter settings read by every page.
        /// </summary>
        private readonly DicomRuleConfiguration _ruleConfiguration;

        /// <summary>
        /// Index into _filmBoxes shared by both page handlers; set to 0 by Print and again after
        /// the last page is printed.
        /// </summary>
        private int _currentPage;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ruleConfiguration">Printer rule configuration.</param>
        /// <param name="session">DICOM print session.</param>
        public DcmPrintDocument(DicomRuleConfiguration ruleConfiguration, DcmFilmSession session)
        {
            _session = session;
            _ruleConfiguration = ruleConfiguration;
            // Starts empty; film boxes must be added with AddFilmBox before Print, or the first
            // page handler indexes an empty list and throws.
            _filmBoxes = new List<DcmFilmBox>();
        }

        /// <summary>
        /// Add a film box to the print job.
        /// </summary>
        /// <param name="box">DICOM film box.</param>
        public void AddFilmBox(DcmFilmBox box)
        {
            // The order of calls decides the page order, and duplicates are printed as separate
            // pages.
            _filmBoxes.Add(box);
        }

        /// <summary>
        /// Starts to print the provided film boxes. An error is logged and passed on to the caller.
        /// </summary>
        public void Print()
        {
            try
            {
                // Restarts at the first film box, so calling Print again reprints the whole list.
                _currentPage = 0;

                var pdoc = new PrintDocument();

                // The two lines below set collation and copy count on the printer settings taken
                // from the configuration.
                pdoc.PrinterSettings = _ruleConfiguration.PrinterSettings;
                pdoc.PrinterSettings.Collate = true;
                pdoc.PrinterSettings.Copies = (short)_session.NumberOfCopies;
                // Margins are in hundredths of an inch, so 25 is a quarter inch on each side.
                pdoc.DefaultPageSettings.Margins = new Margins(25, 25, 25, 25);

                // QueryPageSettings is raised before each PrintPage, so the paper for a page is
                // chosen while _currentPage still points at that page's film box.
                pdoc.QueryPageSettings += OnQueryPageSettings;
                pdoc.PrintPage += OnPrintPage;

                // Runs the page loop, which calls the two handlers until HasMorePages is false.
                pdoc.Print();
            }
            catch (Exception e)
            {
                Dicom.Debug.Log.Error("DICOM Print Server Error: " + e.Message);
                // A bare throw passes the original exception, with its stack trace, on to the
                // caller after logging.
                throw;
            }
        }

        /// <summary>
        /// Picks orientation and paper size for the film box at _currentPage from its FilmSizeID
        /// and the per-size choice in the rule configuration.
        /// </summary>
        private void OnQueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            var filmBox = this._filmBoxes[this._currentPage];
            // Only the exact string "LANDSCAPE" gives landscape; any other value, including null,
            // gives portrait.
            e.PageSettings.Landscape = filmBox.FilmOrientation == "LANDSCAPE";

            // Film sizes in millimetres; the names of the PaperSize objects below give the inch
            // size each pair stands for.
            int widthInMM = 203;
            int heightInMM = 254;
            const int widthInMMA = 203;
            const int heightInMMA = 305;
            const int widthInMMB = 254;
            const int heightInMMB = 305;
            const int widthInMMC = 279;
            const int heightInMMC = 356;
            const int widthInMMD = 330;
            const int heightInMMD = 431; // 13 x 17 inch


            // PaperSize takes hundredths of an inch: 203 / 25.4 * 100 = 799.2, cut to 799, and 254
            // / 25.4 * 100 = 1000.
            var customPaperSize1 = new PaperSize("CUSTOM_8x10", (int)(widthInMM / 25.4 * 100), (int)(heightInMM / 25.4 * 100)); // 1 inch = 25.4 mm, Printer 1/100 inch
            customPaperSize1.RawKind = 0; // manual paper size - not determined by printer

            var customPaperSize2 = new PaperSize("CUSTOM_8x12", (int)(widthInMMA / 25.4 * 100), (int)(heightInMMA / 25.4 * 100));
            customPaperSize2.RawKind = 0; // manual paper size - not determined by printer

            var customPaperSize3 = new PaperSize("CUSTOM_10x12", (int)(widthInMMB / 25.4 * 100), (int)(heightInMMB / 25.4 * 100));
            customPaperSize3.RawKind = 0; // manual paper size - not determined by printer

            var customPaperSize4 = new PaperSize("CUSTOM_11x14", (int)(widthInMMC / 25.4 * 100), (int)(heightInMMC / 25.4 * 100));
            customPaperSize4.RawKind = 0; // manual paper size - not determined by printer

            // Worked: 330 mm gives 1299.2, cut to 1299, and 431 mm gives 1696.8, cut to 1696
            // hundredths of an inch.
            var customPaperSize5 = new PaperSize("CUSTOM_13x17", (int)(widthInMMD / 25.4 * 100), (int)(heightInMMD / 25.4 * 100));
            customPaperSize5.RawKind = 0; // manual paper size - not determined by printer

            // For each known film size the configured number picks a custom size, A4 or A3; a
            // number outside the listed choices leaves the paper size as the printer default.
            if (filmBox.FilmSizeID == "8INX10IN")
            {
                // Choice 1 for 8x10 film prints on the 8x12 custom size, so the numbering here has
                // one more option than the other film sizes.
                if (_ruleConfiguration.PaperSize8INX10IN == 0)
                    e.PageSettings.PaperSize = customPaperSize1; // Custom size
                else if (_ruleConfiguration.PaperSize8INX10IN == 1)
                    e.PageSettings.PaperSize = customPaperSize2; // Custom size
                else if (_ruleConfiguration.PaperSize8INX10IN == 2)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A4); // A4 size
                else if (_ruleConfiguration.PaperSize8INX10IN == 3)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A3); // A3 size
            }
            else if (filmBox.FilmSizeID == "8INX12IN")
            {
                // For 8x12 film: 0 is its custom size, 1 is A4, 2 is A3.
                if (_ruleConfiguration.PaperSize8INX12IN == 0)
                    e.PageSettings.PaperSize = customPaperSize2; // Custom size
                else if (_ruleConfiguration.PaperSize8INX12IN == 1)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A4); // A4 size
                else if (_ruleConfiguration.PaperSize8INX12IN == 2)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A3); // A3 size
            }
            else if (filmBox.FilmSizeID == "10INX12IN")
            {
                // For 10x12 film: 0 is its custom size, 1 is A4, 2 is A3.
                if (_ruleConfiguration.PaperSize10INX12IN == 0)
                    e.PageSettings.PaperSize = customPaperSize3; // Custom size
                else if (_ruleConfiguration.PaperSize10INX12IN == 1)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A4); // A4 size
                else if (_ruleConfiguration.PaperSize10INX12IN == 2)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A3); // A3 size
            }
            else if (filmBox.FilmSizeID == "11INX14IN")
            {
                // For 11x14 film: 0 is its custom size, 1 is A4, 2 is A3.
                if (_ruleConfiguration.PaperSize11INX14IN == 0)
                    e.PageSettings.PaperSize = customPaperSize4; // Custom size
                else if (_ruleConfiguration.PaperSize11INX14IN == 1)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A4); // A4 size
                else if (_ruleConfiguration.PaperSize11INX14IN == 2)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A3); // A3 size
            }
            else if (filmBox.FilmSizeID == "14INX17IN")
            {
                // For 14x17 film: 0 is the 13x17 custom size, 1 is A4, 2 is A3.
                if (_ruleConfiguration.PaperSize14INX17IN == 0)
                    e.PageSettings.PaperSize = customPaperSize5; // Custom size
                else if (_ruleConfiguration.PaperSize14INX17IN == 1)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A4); // A4 size
                else if (_ruleConfiguration.PaperSize14INX17IN == 2)
                    e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A3); // A3 size
            }
            else if (filmBox.FilmSizeID == "A3")
                e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A3);
            else if (filmBox.FilmSizeID == "A4")
                e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A4);
            else
            {
                // Any other or missing FilmSizeID falls back to the printer's A4 entry.
                e.PageSettings.PaperSize = GetPaperSizeFromKind(_ruleConfiguration.PrinterSettings, PaperKind.A4);
            }
        }
        /// <summary>
        /// Returns the first paper size of that kind that the printer reports, or null when the
        /// printer lists none of that kind.
        /// </summary>
        private PaperSize GetPaperSizeFromKind(PrinterSettings printerSettings, PaperKind kind)
        {
            return printerSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(ps => ps.Kind == kind);
        }
        /// <summary>
        /// Returns the visible drawing area as a rectangle at 0,0 whose size is in hundredths of an
        /// inch, the unit the page layout uses.
        /// </summary>
        private Rectangle GetRealPageBounds(PrintPageEventArgs e)
        {
            var rectf = e.Graphics.VisibleClipBounds;
            // Mono's printer graphics give an empty clip and can't transform points; there the
            // page bounds, already in hundredths of an inch, stand in.
            if (rectf.IsEmpty)
                return e.PageBounds;

            // Holds the clip's far corner as a size in page units, so the transform below turns it
            // into a device pixel count.
            var pts = new[]
                          {
                              new PointF(rectf.Size.Width, rectf.Size.Height)
                          };

            // Converts page units to device pixels; dividing by the DPI and multiplying by 100
            // then gives hundredths of an inch, for example 4800 pixels at 600 DPI become 800.
            e.Graphics.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.Device, System.Drawing.Drawing2D.CoordinateSpace.Page, pts);

            float dpiX = e.Graphics.DpiX;
            float dpiY = e.Graphics.DpiY;

            // The clip's own offset is dropped, so the layout always starts at 0,0 before the
            // configured margins are added.
            return new Rectangle(0, 0, (int)((pts[0].X * 100f) / dpiX), (int)((pts[0].Y * 100f) / dpiY));
        }

        /// <summary>
        /// Draws the film box at _currentPage, updates the page counters, advances the index and
        /// tells the printing loop whether another page follows.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            DcmFilmBox filmBox = _filmBoxes[_currentPage];

            // High quality settings matter because every image box and the logo are scaled into
            // their cells.
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // Configured margins are in millimetres and are converted to hundredths of an inch,
            // for example 10 mm gives 10 / 25.4 * 100 = 39.37, cut to 39; margins larger than the
            // page give a negative width or height.
            var pageRect = GetRealPageBounds(e);
            pageRect.X = pageRect.X + (int)((_ruleConfiguration.LeftMargin / 25.4) * 100);
            pageRect.Width = pageRect.Width - (int)((_ruleConfiguration.LeftMargin / 25.4) * 100) - (int)((_ruleConfiguration.RightMargin / 25.4) * 100);
            pageRect.Y = pageRect.Y + (int)((_ruleConfiguration.TopMargin / 25.4) * 100);
            pageRect.Height = pageRect.Height - (int)((_ruleConfiguration.TopMargin / 25.4) * 100) - (int)((_ruleConfiguration.BottomMargin / 25.4) * 100);

            // Keeps the top of the printable area before the header band is cut off, since the
            // header is drawn there.
            var screenMarginTop = pageRect.Y;
            // After the header and footer bands are removed, pageRect is the image area only.
            pageRect.Y += (int)((_ruleConfiguration.HeaderDimsension / 25.4) * 100);
            pageRect.Height -= ((int)((_ruleConfiguration.HeaderDimsension / 25.4) * 100) + (int)((_ruleConfiguration.FooterDimsension / 25.4) * 100));

            // The header spans the full width; the left and right halves are the logo slots, and
            // an odd width loses one unit to integer division.
            var headerRect = new Rectangle(pageRect.X, screenMarginTop, pageRect.Width, (int)((_ruleConfiguration.HeaderDimsension / 25.4) * 100));
            var headerRectLeft = new Rectangle(pageRect.X, screenMarginTop, pageRect.Width / 2, (int)((_ruleConfiguration.HeaderDimsension / 25.4) * 100));
            var headerRectRight = new Rectangle(pageRect.X + (pageRect.Width / 2), screenMarginTop, pageRect.Width / 2, (int)((_ruleConfiguration.HeaderDimsension / 25.4) * 100));
            // The footer starts one unit below the bottom of the image area.
            var footerRect = new Rectangle(pageRect.X, pageRect.Y + pageRect.Height + 1, pageRect.Width, (int)((_ruleConfiguration.FooterDimsension / 25.4) * 100));

            // clear the page with white or black color, depending on settings.
            using (var brush = new SolidBrush(_ruleConfiguration.EmptyImagesColor == 0 ? Color.White : Color.Black))
                e.Graphics.FillRectangle(brush, pageRect);

            string formatString;
            int imageBoxIndex;
            string[] filmParam;
            // Logo load or draw failures are only logged, and the page goes on without the logo.
            if (!String.IsNullOrWhiteSpace(_ruleConfiguration.LogoPath))
            {
                try
                {
                    // The logo file is read again for each page and released when the block ends.
                    using (var image = System.Drawing.Image.FromFile(_ruleConfiguration.LogoPath))
                    {
                        Rectangle destinationRect;
                        bool fullWidth = false;
                        // LogoAlign 0 puts the logo in the left half, 1 in the right half, and any
                        // other value across the full header.
                        switch (_ruleConfiguration.LogoAlign)
                        {
                            case 0:
                                destinationRect = headerRectLeft;
                                break;
                            case 1:
                                destinationRect = headerRectRight;
                                break;
                            case 2:
                            default:
                                destinationRect = headerRect;
                                fullWidth = true;
                                break;
                        }


                        // In the full width case the logo is stretched to the header rectangle
                        // without keeping its aspect ratio.
                        if (fullWidth)
                        {
                            using (var imageAttributes = new ImageAttributes())
                            {
                                if (_ruleConfiguration.ForceGrayscale)
                                {
                                    // Each output colour channel becomes 0.3 R + 0.59 G + 0.11 B
                                    // and alpha is kept, so pure red ends as a grey of about 30
                                    // percent.
                                    ColorMatrix colorMatrix = new ColorMatrix(
                                    new float[][]
                                    {
                                        new float[]{0.3f, 0.3f, 0.3f, 0, 0},
                                        new float[]{0.59f, 0.59f, 0.59f, 0, 0},
                                        new float[]{0.11f, 0.11f, 0.11f, 0, 0},
                                        new float[]{0, 0, 0, 1, 0},
                                        new float[]{0, 0, 0, 0, 1}
                                    });
                                    imageAttributes.SetColorMatrix(colorMatrix);
                                }

                                DrawLogo(e.Graphics, image, headerRect, imageAttributes);
                            }
                        }
                        else
                        {

                            // Calculate the scaling factor to maintain the aspect ratio
                            var scaleFactor = Math.Min((float)destinationRect.Height / image.Height, (float)destinationRect.Width / image.Width);

                            // Calculate the width and height of the scaled image
                            var scaledWidth = (int)(image.Width * scaleFactor);
                            // Worked: a 600x100 logo in a 300x100 half takes min(100/100, 300/600)
                            // = 0.5 and is drawn at 300x50.
                            var scaledHeight = (int)(image.Height * scaleFactor);

                            // Calculate the position to place the image within the headerRect
                            var xPosition = destinationRect.X + (destinationRect.Width - scaledWidth) / 2;
                            // Centres the scaled logo; for the 300x50 example the top is 25 units
                            // below the half's top.
                            var yPosition = destinationRect.Y + (destinationRect.Height - scaledHeight) / 2;

                            using (var imageAttributes = new ImageAttributes())
                            {
                                if (_ruleConfiguration.ForceGrayscale)
                                {
                                    ColorMatrix colorMatrix = new ColorMatrix(
                                    new float[][]
                                    {
                                        new float[]{0.3f, 0.3f, 0.3f, 0, 0},
                                        new float[]{0.59f, 0.59f, 0.59f, 0, 0},
                                        new float[]{0.11f, 0.11f, 0.11f, 0, 0},
                                        new float[]{0, 0, 0, 1, 0},
                                        new float[]{0, 0, 0, 0, 1}
                                    });
                                    imageAttributes.SetColorMatrix(colorMatrix);
                                }

                                // Draw the resized image at the calculated position and scale
                                DrawLogo(e.Graphics, image, new Rectangle(xPosition, yPosition, scaledWidth, scaledHeight), imageAttributes);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logo errors are logged without being rethrown so a bad file never stops the
                    // page.
                    Dicom.Debug.Log.Error("DICOM Print Server Error: " + ex.Message);
                }
            }



            // A literal backslash followed by n in the configured text becomes a line break.
            if (!string.IsNullOrWhiteSpace(_ruleConfiguration.HeaderText))
            {
                string text = this._ruleConfiguration.HeaderText.Replace("\\n", "\n");
                var headerAlignment = StringAlignment.Near;
                // HeaderAlign 1 centres, 2 aligns to the far side, and any other value keeps the
                // near side.
                switch (_ruleConfiguration.HeaderAlign)
                {

                    case 1: headerAlignment = StringAlignment.Center; break;
                    case 2: headerAlignment = StringAlignment.Far; break;
                }


                using (var headerStringFormat = new StringFormat() { Alignment = headerAlignment, LineAlignment = StringAlignment.Center })
                {
                    var headerTextRect = headerRect;
                    // When the logo fills one half, the header text is kept to the other half, so
                    // they don't overlap.
                    if (!String.IsNullOrWhiteSpace(_ruleConfiguration.LogoPath) && _ruleConfiguration.LogoAlign != 2)
                    {
                        switch (_ruleConfiguration.LogoAlign)
                        {
                            case 0:
                                // Worked: with an 800 wide header and a left logo, text starts 400
                                // units in and is 400 wide.
                                headerTextRect.X += headerRectLeft.Width;
                                headerTextRect.Width -= headerRectLeft.Width;
                                break;
                            case 1:
                                // With a right logo the text keeps the left half at its original
                                // X.
                                headerTextRect.Width -= headerRectRight.Width;
                                break;
                            case 2:
                            default:
                                break;
                        }

                    }
                    DrawText(e.Graphics, text, _ruleConfiguration.HeaderFont, headerTextRect, headerStringFormat);
                }
            }

            // The footer uses the same line break and alignment rules as the header but never
            // makes room for the logo.
            if (!string.IsNullOrWhiteSpace(_ruleConfiguration.FooterText))
            {
                string text = _ruleConfiguration.FooterText.Replace("\\n", "\n");
                var footerAlignment = StringAlignment.Near;
                switch (_ruleConfiguration.FooterAlign)
                {

                    case 1: footerAlignment = StringAlignment.Center; break;
                    case 2: footerAlignment = StringAlignment.Far; break;
                }

                using (var footerStringFormat = new StringFormat() { Alignment = footerAlignment, LineAlignment = StringAlignment.Center })
                {
                    DrawText(e.Graphics, text, _ruleConfiguration.FooterFont, footerRect, footerStringFormat);
                }
            }
            // With no display format no image boxes are drawn, and the early return skips the page
            // counters, the _currentPage advance and the HasMorePages update.
            formatString = filmBox.ImageDisplayFormat;
            if (string.IsNullOrEmpty(formatString))
            {
                return;
            }
            // Splits the format on backslash, for example "STANDARD\2,3" becomes "STANDARD" and
            // "2,3".
            filmParam = formatString.Split('\\');



            // Standard format display characteristics are defined per Annex A in DICOM Standard PS3.3
            //Standard organization identifier
            if (filmParam[0] == "STANDARD" && filmParam.Length == 2)
            {
                //COL\ROW
                filmParam = filmParam[1].Split(',');
                // filmParam now holds the numbers, so the ROW and COL checks below no longer match
                // and only one layout is drawn.
                if (filmParam.Length == 2)
                {
                    Point position = new Point();
                    try
                    {
                        // The first number is columns, the second rows: "STANDARD\2,3" on an
                        // 800x1000 area gives 2 columns of 400 and 3 rows of 333.
                        int col = int.Parse(filmParam[0]);
                        int row = int.Parse(filmParam[1]);
                        // A zero count or a non-numeric value throws here and is logged; the page
                        // then keeps whatever was drawn.
                        int cellHeight = pageRect.Height / row;
                        int cellWidth = pageRect.Width / col;
                        imageBoxIndex = 0;
                        // Cells are filled row by row from the first image box; surplus cells stay
                        // background and surplus image boxes are not printed.
                        for (int rowVal = 0; rowVal < row; rowVal++)
                        {
                            for (int colVal = 0; colVal < col; colVal++)
                            {
                                position.Y = pageRect.Top + (rowVal * cellHeight);
                                position.X = pageRect.Left + (colVal * cellWidth);
                                if (imageBoxIndex < filmBox.BasicImageBoxes.Count)
                                {
                                    DrawImageBox(filmBox.BasicImageBoxes[imageBoxIndex], e.Graphics, position, cellWidth, cellHeight);
                                }
                                imageBoxIndex++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Dicom.Debug.Log.Error("DICOM Print Server Error: " + ex.Message);
                    }
                }
            }
            //Row organization identifier
            if (filmParam[0] == "ROW" && filmParam.Length == 2)
            {
                //ROW\COL
                Point position = new Point();
                try
                {
                    // Each number is the column count of one row: "ROW\2,1" on an 800x1000 area
                    // gives two rows 500 high, the first with two cells 400 wide, the second with
                    // one cell 800 wide.
                    filmParam = filmParam[1].Split(',');
                    int rows = filmParam.Length;
                    int imageHeight = pageRect.Height / rows;
                    imageBoxIndex = 0;
                    for (int rowVal = 0; rowVal < rows; rowVal++)
                    {
                        // Each row gets its own width, so rows with different column counts have
                        // different cell widths.
                        int cols = int.Parse(filmParam[rowVal]);
                        int imageWidth = pageRect.Width / cols;
                        for (int colVal = 0; colVal < cols; colVal++)
                        {
                            position.Y = pageRect.Top + (rowVal * imageHeight);
                            position.X = pageRect.Left + (colVal * imageWidth);
                            if (imageBoxIndex < filmBox.BasicImageBoxes.Count)
                            {
                                DrawImageBox(filmBox.BasicImageBoxes[imageBoxIndex], e.Graphics, position, imageWidth, imageHeight);
                            }
                            imageBoxIndex++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Dicom.Debug.Log.Error("DICOM Print Server Error: " + ex.Message);
                }
            }
            //Column organization identifier
            if (filmParam[0] == "COL" && filmParam.Length == 2)
            {
                //COL\ROW
                Point position = new Point();
                try
                {
                    // Each number is the row count of one column: "COL\1,2" on an 800x1000 area
                    // gives two columns 400 wide, the first with one cell 1000 high, the second
                    // with two cells 500 high.
                    filmParam = filmParam[1].Split(',');
                    int cols = filmParam.Length;
                    int imageWidth = pageRect.Width / cols;
                    imageBoxIndex = 0;
                    for (int colVal = 0; colVal < cols; colVal++)
                    {
                        int rows = int.Parse(filmParam[colVal]);
                        int imageHeight = pageRect.Height / rows;
                        for (int rowVal = 0; rowVal < rows; rowVal++)
                        {
                            position.Y = pageRect.Top + (rowVal * imageHeight);
                            position.X = pageRect.Left + (colVal * imageWidth);
                            if (imageBoxIndex < filmBox.BasicImageBoxes.Count)
                            {
                                DrawImageBox(filmBox.BasicImageBoxes[imageBoxIndex], e.Graphics, position, imageWidth, imageHeight);
                            }
                            imageBoxIndex++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Dicom.Debug.Log.Error("DICOM Print Server Error: " + ex.Message);
                }
            }

            // Count the printed page and decrease TotalPagesLeft with 1
            Configuration.Instance.TotalPrintedPages = Configuration.Instance.TotalPrintedPages + 1;
            // Pages left never goes below 0, so a count of 0 stays 0 as pages keep printing.
            Configuration.Instance.TotalPagesLeft = Configuration.Instance.TotalPagesLeft - 1;
            if (Configuration.Instance.TotalPagesLeft < 0) { Configuration.Instance.TotalPagesLeft = 0; }
            Dicom.Debug.Log.Info("Printed Pages Left: " + Configuration.Instance.TotalPagesLeft);
            // The counters are saved after every page, so they stay up to date if the job stops
            // early.
            Configuration.Save();

            _currentPage++;

            // The loop stops after the last film box; otherwise the next QueryPageSettings reads
            // the next film box.
            e.HasMorePages = _currentPage < _filmBoxes.Count;

            if (!e.HasMorePages)
            {
                // Resetting here leaves the index valid for a later run.
                _currentPage = 0;
            }
        }

        /// <summary>
        /// Draws black text as a filled path: libgdiplus places DrawString text on printer graphics
        /// at twice its position, while a path lands where it is laid out. The page unit is a
        /// hundredth of an inch, so the font's points are scaled by 100 / 72.
        /// </summary>
        private static void DrawText(Graphics graphics, string text, Font font, Rectangle layout, StringFormat format)
        {
            using (var path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // Worked: a 12 point font becomes 12 * 100 / 72 = 16.67 units, a sixth of an inch.
                path.AddString(text, font.FontFamily, (int)font.Style, font.SizeInPoints * 100f / 72f, layout, format);
                graphics.FillPath(Brushes.Black, path);
            }
        }

        /// <summary>
        /// Draws the logo with its attributes into the destination rectangle. libgdiplus scales and
        /// shifts by 100 / 72 every DrawImage that takes a source rectangle on printer graphics, so
        /// the logo is first drawn into a bitmap of its own size, and that bitmap is drawn into the
        /// rectangle.
        /// </summary>
        private static void DrawLogo(Graphics graphics, Image image, Rectangle destination, ImageAttributes imageAttributes)
        {
            // The color matrix, such as grayscale, is applied while copying into this bitmap, so
            // the final draw needs no source rectangle.
            using (var bitmap = new Bitmap(image.Width, image.Height))
            {
                using (var bitmapGraphics = Graphics.FromImage(bitmap))
                {
                    bitmapGraphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
                }
                // The plain DrawImage stretches the bitmap to fill the destination.
                graphics.DrawImage(bitmap, destination);
            }
        }

        /// <summary>
        /// Renders one image box scaled to fit a cell whose top left is position, after the
        /// configured filters and, when due, the demo watermark.
        /// </summary>
        private void DrawImageBox(DcmImageBox imageBox, Graphics graphics, Point position, int width, int height)
        {
            // The argument is the negation of ForceGrayscale; a null result leaves the cell
            // untouched, not even filled with the border colour.
            System.Drawing.Bitmap bitmap = imageBox.ToBitmap(!this._ruleConfiguration.ForceGrayscale);
            if (bitmap != null)
            {
                // A filter is added only when its setting differs from the neutral value: 0 for
                // brightness, contrast, smoothing and median, 1 for gamma.
                var bitmapFilterProcessor = new FilterProcessor();
                if (_ruleConfiguration.Brightness != 0)
                    bitmapFilterProcessor.AddFilterToPipeline(BrightnessFilter.FilterName, _ruleConfiguration.Brightness);
                if (_ruleConfiguration.Contrast != 0)
                    bitmapFilterProcessor.AddFilterToPipeline(ContrastFilter.FilterName, _ruleConfiguration.Contrast);
                if (_ruleConfiguration.Gamma != 1)
                    bitmapFilterProcessor.AddFilterToPipeline(GammaFilter.FilterName, _ruleConfiguration.Gamma);
                if (_ruleConfiguration.Smoothing != 0)
                    bitmapFilterProcessor.AddFilterToPipeline(SmoothingFilter.FilterName, _ruleConfiguration.Smoothing);
                if (_ruleConfiguration.Median != 0)
                    bitmapFilterProcessor.AddFilterToPipeline(MedianFilter.FilterName, _ruleConfiguration.Median);

                if (bitmapFilterProcessor.FilterCount > 0)
                {
                    bitmapFilterProcessor.ProcessPipeline(bitmap);
                }

                // Check license, if not valid or PagesLeft == 0 THEN ADD WATERMARK
                if (!LicenseManager.HasLicense() || Configuration.Instance.TotalPagesLeft == 0)
                {
                    DemoWaterMark watermark = new DemoWaterMark("DICOM Printer Demo ", SystemFonts.DefaultFont.Name,
                                700, FontStyle.Bold, Color.DarkGray, 255);
                    // The bitmap returned by Apply is the one scaled and drawn below.
                    bitmap = watermark.Apply(bitmap);
                }

                // Three units are taken off each side of the scaled image, so the cell fill below
                // shows as a border.
                var imageMargin = 3;
                // Worked: a 500x1000 bitmap in a 400x250 cell takes min(0.25, 0.8) = 0.25, giving
                // 119x244 after margins, placed 140 units in and 3 down.
                double ratio = Math.Min((double)height / bitmap.Height, (double)width / bitmap.Width);
                int newHeight = (int)(bitmap.Height * ratio) - (imageMargin * 2) ;
                int newWidth = (int)(bitmap.Width * ratio) - (imageMargin * 2);
                int newLeft = position.X + (width - newWidth) / 2;
                int newTop = position.Y + (height - newHeight) / 2;

                // create a square image behind the calculated size, so the image border doesn't touch the other images.
                using (var brush = new SolidBrush(this._ruleConfiguration.BorderColor == 0 ? Color.White : Color.Black))
                    graphics.FillRectangle(brush, new Rectangle(position.X, position.Y, width, height));
                graphics.DrawImage(bitmap, newLeft, newTop, newWidth, newHeight);

                // The bitmap is released after drawing because one is made per image box on every
                // page.
                bitmap.Dispose();
            }
        }
    }
}
