// Part of the stand-in for the DICOM library the program names (see README): what an
// A-ASSOCIATE-RQ proposes, and the answer to each presentation context.
namespace Dicom.Network
{
    using System.Collections.Generic;
    using System.Linq;

    public class DcmPresentationContext
    {
        /// <summary>
        /// The transfer syntaxes this library can decode, in no particular preference.
        /// </summary>
        private static readonly string[] Supported = { DicomUID.ImplicitVRLittleEndian, DicomUID.ExplicitVRLittleEndian };

        public byte ID { get; internal set; }
        public string AbstractSyntax { get; internal set; }
        public List<string> TransferSyntaxes { get; } = new List<string>();

        /// <summary>
        /// 0 accepted, 3 abstract syntax not supported, 4 no transfer syntax supported; a context
        /// nobody answered is refused with 3.
        /// </summary>
        public byte Result { get; private set; } = 3;
        public string AcceptedTransferSyntax { get; private set; }

        public bool ExplicitVR { get { return AcceptedTransferSyntax == DicomUID.ExplicitVRLittleEndian; } }

        /// <summary>
        /// Accepts the first proposed transfer syntax that is Implicit or Explicit VR Little
        /// Endian when the abstract syntax is supported.
        /// </summary>
        public void SetResult(bool abstractSyntaxSupported)
        {
            AcceptedTransferSyntax = TransferSyntaxes.FirstOrDefault(Supported.Contains);
            Result = !abstractSyntaxSupported ? (byte)3 : AcceptedTransferSyntax == null ? (byte)4 : (byte)0;
        }
    }

    public class DcmAssociate
    {
        public string CalledAE { get; internal set; }
        public string CallingAE { get; internal set; }

        /// <summary>
        /// The largest PDU the peer takes; 0 when it sets no limit.
        /// </summary>
        public uint MaxPduLength { get; internal set; }
        public List<DcmPresentationContext> PresentationContexts { get; } = new List<DcmPresentationContext>();
    }
}
