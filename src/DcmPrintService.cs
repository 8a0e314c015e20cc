namespace DicomPrintServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dicom;
    using Dicom.Data;
    using Dicom.Debug;
    using Dicom.Network;
    using Dicom.Print;

    /// <summary>
    /// The print SCP of one association with a rule: Basic Grayscale and Color Print Management
    /// and Verification. Film boxes are printed with DcmPrintDocument when an N-ACTION asks for
    /// it. The static part keeps one listener per rule.
    /// </summary>
    public class DcmPrintService : DcmServiceBase
    {
        private const ushort Success = 0x0000;
        private const ushort NoSuchSopClass = 0x0118;
        private const ushort NoSuchSopInstance = 0x0112;
        private const ushort NoSuchActionType = 0x0123;
        private const ushort UnrecognizedOperation = 0x0211;

        private static readonly List<DcmListener> Listeners = new List<DcmListener>();

        private readonly DicomRuleConfiguration _rule;
        private DcmFilmSession _session;
        private readonly Dictionary<string, DcmFilmBox> _filmBoxes = new Dictionary<string, DcmFilmBox>();
        private readonly Dictionary<string, DcmImageBox> _imageBoxes = new Dictionary<string, DcmImageBox>();

        public DcmPrintService(DicomRuleConfiguration rule)
        {
            _rule = rule;
            MaxPduSize = Configuration.Instance.MaxPduSize;
            SocketTimeout = Configuration.Instance.SocketTimeout;
            DimseTimeout = Configuration.Instance.DimseTimeout;
        }

        /// <summary>
        /// Listens on the port of each rule, after stopping what listened before. A port that
        /// can't be bound is logged and the other rules still listen.
        /// </summary>
        public static void Start()
        {
            lock (Listeners)
            {
                Stop();
                foreach (DicomRuleConfiguration rule in Configuration.Instance.Rules)
                {
                    var listener = new DcmListener(rule.Port, () => new DcmPrintService(rule));
                    try
                    {
                        listener.Start();
                        Listeners.Add(listener);
                        Log.Info($"DICOM Print Server listening: {rule.AeTitle} on port {rule.Port}");
                    }
                    catch (Exception e)
                    {
                        Log.Error($"DICOM Print Server Error: {rule.AeTitle} can't listen on port {rule.Port}: {e.Message}");
                    }
                }
            }
        }

        public static void Stop()
        {
            lock (Listeners)
            {
                Listeners.ForEach(listener => listener.Stop());
                Listeners.Clear();
            }
        }

        protected override bool OnReceiveAssociateRequest(DcmAssociate associate)
        {
            if (associate.CalledAE != (_rule.AeTitle ?? "").Trim())
            {
                Log.Error($"DICOM Print Server Error: association from {associate.CallingAE} to unknown AE title {associate.CalledAE} rejected");
                return false;
            }
            foreach (var context in associate.PresentationContexts)
            {
                context.SetResult(context.AbstractSyntax == DicomUID.BasicGrayscalePrintManagementMeta ||
                                  context.AbstractSyntax == DicomUID.BasicColorPrintManagementMeta ||
                                  context.AbstractSyntax == DicomUID.Verification);
            }
            return true;
        }

        protected override void OnReceiveDimse(byte pcid, DcmDataset command, DcmDataset dataset)
        {
            string sopClass = command.GetString(DicomTags.AffectedSOPClassUID, null) ?? command.GetString(DicomTags.RequestedSOPClassUID, "");
            string instance = command.GetString(DicomTags.RequestedSOPInstanceUID, null) ?? command.GetString(DicomTags.AffectedSOPInstanceUID, null);
            switch (command.GetUInt16(DicomTags.CommandField, 0))
            {
                case 0x0030: // C-ECHO
                    SendResponse(pcid, command, Success, null, null);
                    break;
                case 0x0110: // N-GET
                    OnGet(pcid, command, sopClass, instance);
                    break;
                case 0x0140: // N-CREATE
                    OnCreate(pcid, command, sopClass, instance, dataset ?? new DcmDataset());
                    break;
                case 0x0120: // N-SET
                    OnSet(pcid, command, instance, dataset ?? new DcmDataset());
                    break;
                case 0x0130: // N-ACTION
                    OnAction(pcid, command, instance);
                    break;
                case 0x0150: // N-DELETE
                    OnDelete(pcid, command, instance);
                    break;
                default:
                    SendResponse(pcid, command, UnrecognizedOperation, instance, null);
                    break;
            }
        }

        private void OnGet(byte pcid, DcmDataset command, string sopClass, string instance)
        {
            if (sopClass != DicomUID.Printer || instance != DicomUID.PrinterInstance)
            {
                SendResponse(pcid, command, NoSuchSopInstance, instance, null);
                return;
            }
            var printer = new DcmDataset();
            printer.AddString(DicomTags.PrinterStatus, "CS", "NORMAL");
            printer.AddString(DicomTags.PrinterStatusInfo, "CS", "NORMAL");
            SendResponse(pcid, command, Success, instance, printer);
        }

        private void OnCreate(byte pcid, DcmDataset command, string sopClass, string instance, DcmDataset dataset)
        {
            instance = instance ?? DicomUID.Generate();
            if (sopClass == DicomUID.BasicFilmSession)
            {
                _session = new DcmFilmSession
                {
                    SOPInstanceUID = instance,
                    NumberOfCopies = int.Parse(dataset.GetString(DicomTags.NumberOfCopies, "1"))
                };
                SendResponse(pcid, command, Success, instance, dataset);
            }
            else if (sopClass == DicomUID.BasicFilmBox && _session != null)
            {
                var filmBox = new DcmFilmBox
                {
                    SOPInstanceUID = instance,
                    ImageDisplayFormat = dataset.GetString(DicomTags.ImageDisplayFormat, ""),
                    FilmOrientation = dataset.GetString(DicomTags.FilmOrientation, ""),
                    FilmSizeID = dataset.GetString(DicomTags.FilmSizeID, "")
                };
                bool color = Context(pcid).AbstractSyntax == DicomUID.BasicColorPrintManagementMeta;
                var references = new List<DcmDataset>();
                for (int i = 0; i < CountImageBoxes(filmBox.ImageDisplayFormat); i++)
                {
                    var imageBox = new DcmImageBox
                    {
                        SOPClassUID = color ? DicomUID.BasicColorImageBox : DicomUID.BasicGrayscaleImageBox,
                        SOPInstanceUID = DicomUID.Generate()
                    };
                    filmBox.BasicImageBoxes.Add(imageBox);
                    _imageBoxes[imageBox.SOPInstanceUID] = imageBox;
                    var reference = new DcmDataset();
                    reference.AddString(DicomTags.ReferencedSOPClassUID, "UI", imageBox.SOPClassUID);
                    reference.AddString(DicomTags.ReferencedSOPInstanceUID, "UI", imageBox.SOPInstanceUID);
                    references.Add(reference);
                }
                _session.FilmBoxes.Add(filmBox);
                _filmBoxes[instance] = filmBox;
                dataset.AddSequence(DicomTags.ReferencedImageBoxSequence, references);
                SendResponse(pcid, command, Success, instance, dataset);
            }
            else
            {
                SendResponse(pcid, command, NoSuchSopClass, instance, null);
            }
        }

        /// <summary>
        /// The number of cells of a display format: STANDARD\C,R has C x R, ROW\ and COL\ the sum
        /// of their list.
        /// </summary>
        public static int CountImageBoxes(string imageDisplayFormat)
        {
            var format = imageDisplayFormat.Split('\\');
            if (format.Length != 2)
                return 0;
            var counts = format[1].Split(',').Select(int.Parse).ToArray();
            if (format[0] == "STANDARD" && counts.Length == 2)
                return counts[0] * counts[1];
            if (format[0] == "ROW" || format[0] == "COL")
                return counts.Sum();
            return 0;
        }

        private void OnSet(byte pcid, DcmDataset command, string instance, DcmDataset dataset)
        {
            DcmImageBox imageBox;
            if (instance == null || !_imageBoxes.TryGetValue(instance, out imageBox))
            {
                SendResponse(pcid, command, NoSuchSopInstance, instance, null);
                return;
            }
            var image = dataset.GetSequence(DicomTags.BasicGrayscaleImageSequence) ?? dataset.GetSequence(DicomTags.BasicColorImageSequence);
            if (image != null && image.Count > 0)
                imageBox.ImageSequence = image[0];
            imageBox.Polarity = dataset.GetString(DicomTags.Polarity, imageBox.Polarity);
            SendResponse(pcid, command, Success, instance, null);
        }

        private void OnAction(byte pcid, DcmDataset command, string instance)
        {
            DcmFilmBox filmBox;
            List<DcmFilmBox> toPrint;
            if (command.GetUInt16(DicomTags.ActionTypeID, 0) != 1)
            {
                SendResponse(pcid, command, NoSuchActionType, instance, null);
                return;
            }
            if (instance != null && _filmBoxes.TryGetValue(instance, out filmBox))
                toPrint = new List<DcmFilmBox> { filmBox };
            else if (_session != null && instance == _session.SOPInstanceUID)
                toPrint = _session.FilmBoxes;
            else
            {
                SendResponse(pcid, command, NoSuchSopInstance, instance, null);
                return;
            }

            Log.Info($"DICOM Print Server: printing {toPrint.Count} film(s) from {Associate.CallingAE} for {_rule.AeTitle}");
            var document = new DcmPrintDocument(_rule, _session);
            toPrint.ForEach(document.AddFilmBox);
            document.Print();
            SendResponse(pcid, command, Success, instance, null);
        }

        private void OnDelete(byte pcid, DcmDataset command, string instance)
        {
            DcmFilmBox filmBox;
            if (instance != null && _filmBoxes.TryGetValue(instance, out filmBox))
            {
                _session.FilmBoxes.Remove(filmBox);
                Forget(filmBox);
            }
            else if (_session != null && instance == _session.SOPInstanceUID)
            {
                _session.FilmBoxes.ForEach(Forget);
                _session = null;
            }
            else
            {
                SendResponse(pcid, command, NoSuchSopInstance, instance, null);
                return;
            }
            SendResponse(pcid, command, Success, instance, null);
        }

        private void Forget(DcmFilmBox filmBox)
        {
            _filmBoxes.Remove(filmBox.SOPInstanceUID);
            filmBox.BasicImageBoxes.ForEach(box => _imageBoxes.Remove(box.SOPInstanceUID));
        }
    }
}
