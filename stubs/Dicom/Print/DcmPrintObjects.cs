// Part of the stand-in for the DICOM library the program names (see README): the print
// management objects a print job builds, a film session with its film boxes and their image boxes.
namespace Dicom.Print
{
    using System.Collections.Generic;
    using Dicom.Data;

    public class DcmFilmSession
    {
        public string SOPInstanceUID { get; set; }
        public int NumberOfCopies { get; set; }
        public List<DcmFilmBox> FilmBoxes { get; } = new List<DcmFilmBox>();
    }

    public class DcmFilmBox
    {
        public string SOPInstanceUID { get; set; }
        public string ImageDisplayFormat { get; set; }
        public string FilmOrientation { get; set; }
        public string FilmSizeID { get; set; }
        public List<DcmImageBox> BasicImageBoxes { get; } = new List<DcmImageBox>();
    }

    public class DcmImageBox
    {
        public string SOPClassUID { get; set; }
        public string SOPInstanceUID { get; set; }
        public DcmDataset ImageSequence { get; set; }
        public string Polarity { get; set; }
    }
}
