namespace DicomPrintServer
{
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Xml.Serialization;

    /// <summary>
    /// One rule: the AE title and port a modality sends to, and how its films are printed. A new
    /// rule starts at the values the rule settings dialog opens on. The printer settings and fonts
    /// are kept in the settings file as text.
    /// </summary>
    public class DicomRuleConfiguration
    {
        public string AeTitle { get; set; }
        public int Port { get; set; } = 104;

        [XmlIgnore]
        public PrinterSettings PrinterSettings { get; set; }

        [XmlElement("PrinterSettings")]
        public string PrinterSettingsText
        {
            get { return PrinterSettings?.PrinterSettingsToString(); }
            set { PrinterSettings = value.PrinterSettingsFromString(); }
        }

        // Colours: 0 is white and 1 black.
        public int BorderColor { get; set; }
        public int EmptyImagesColor { get; set; }
        public bool ForceGrayscale { get; set; }

        // Millimetres.
        public int HeaderDimsension { get; set; } = 11;
        public int FooterDimsension { get; set; } = 11;

        public string LogoPath { get; set; }
        public int LogoAlign { get; set; }

        public string HeaderText { get; set; }
        public int HeaderAlign { get; set; }

        [XmlIgnore]
        public Font HeaderFont { get; set; }

        [XmlElement("HeaderFont")]
        public string HeaderFontText
        {
            get { return HeaderFont?.FontToString(); }
            set { HeaderFont = value.FontFromString(); }
        }

        public string FooterText { get; set; }
        public int FooterAlign { get; set; }

        [XmlIgnore]
        public Font FooterFont { get; set; }

        [XmlElement("FooterFont")]
        public string FooterFontText
        {
            get { return FooterFont?.FontToString(); }
            set { FooterFont = value.FontFromString(); }
        }

        // Indices into the paper choices offered for each film size.
        public int PaperSize8INX10IN { get; set; }
        public int PaperSize8INX12IN { get; set; }
        public int PaperSize10INX12IN { get; set; }
        public int PaperSize11INX14IN { get; set; }
        public int PaperSize14INX17IN { get; set; }
        public int PaperSizeA3 { get; set; }
        public int PaperSizeA4 { get; set; }

        // Millimetres.
        public int TopMargin { get; set; } = 10;
        public int LeftMargin { get; set; } = 10;
        public int RightMargin { get; set; } = 10;
        public int BottomMargin { get; set; } = 10;

        public int Brightness { get; set; }
        public int Contrast { get; set; }
        public float Gamma { get; set; } = 1;
        public int Smoothing { get; set; }
        public int Median { get; set; }

        /// <summary>
        /// A copy that shares the printer settings and fonts, which the rule dialog replaces
        /// rather than changes.
        /// </summary>
        public DicomRuleConfiguration Clone()
        {
            return (DicomRuleConfiguration)MemberwiseClone();
        }
    }
}
