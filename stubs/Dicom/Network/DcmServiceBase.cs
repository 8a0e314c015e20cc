// Part of the stand-in for the DICOM library the program names (see README): one association as
// the accepting side, the DICOM upper layer (A-ASSOCIATE-RQ/AC/RJ, P-DATA-TF with fragments,
// A-RELEASE-RQ/RP, A-ABORT) and DIMSE messages made of a command and an optional data set.
namespace Dicom.Network
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Text;
    using Dicom.Data;
    using Dicom.Debug;

    public abstract class DcmServiceBase
    {
        private const string ApplicationContext = "1.2.840.10008.3.1.1.1";
        private const string ImplementationClassUID = "2.25.258851907538773401747866766973374700878";
        private const ushort NoDataSet = 0x0101;

        private Stream _stream;

        /// <summary>
        /// The largest PDU announced and taken, in bytes.
        /// </summary>
        public int MaxPduSize { get; set; } = 65536;

        /// <summary>
        /// Seconds to wait for the association request.
        /// </summary>
        public int SocketTimeout { get; set; } = 30;

        /// <summary>
        /// Seconds to wait for each message once associated.
        /// </summary>
        public int DimseTimeout { get; set; } = 180;

        protected DcmAssociate Associate { get; private set; }

        /// <summary>
        /// Answers each presentation context with SetResult; false rejects the association as
        /// one whose called AE title is not recognised.
        /// </summary>
        protected abstract bool OnReceiveAssociateRequest(DcmAssociate associate);

        protected abstract void OnReceiveDimse(byte presentationContextId, DcmDataset command, DcmDataset dataset);

        public void Run(Socket socket)
        {
            try
            {
                using (_stream = new NetworkStream(socket, true))
                {
                    socket.ReceiveTimeout = SocketTimeout * 1000;
                    byte type;
                    byte[] pdu = ReadPdu(out type);
                    if (type != 0x01)
                        throw new InvalidDataException("A-ASSOCIATE-RQ expected, PDU type " + type + " received");
                    Associate = ParseAssociateRequest(pdu);
                    if (!OnReceiveAssociateRequest(Associate))
                    {
                        // Rejected permanently by the service user: called AE title not recognised.
                        WritePdu(0x03, new byte[] { 0, 1, 1, 7 });
                        return;
                    }
                    WritePdu(0x02, BuildAssociateAccept(pdu));
                    socket.ReceiveTimeout = DimseTimeout * 1000;
                    ReceiveMessages();
                }
            }
            catch (Exception e)
            {
                Log.Error("DICOM association error: " + e.Message);
                try
                {
                    WritePdu(0x07, new byte[] { 0, 0, 2, 0 });
                }
                catch (Exception)
                {
                    // The connection is already gone.
                }
            }
            finally
            {
                socket.Close();
            }
        }

        private void ReceiveMessages()
        {
            var command = new MemoryStream();
            var data = new MemoryStream();
            DcmDataset commandSet = null;
            while (true)
            {
                byte type;
                byte[] pdu = ReadPdu(out type);
                if (type == 0x05)
                {
                    WritePdu(0x06, new byte[4]);
                    return;
                }
                if (type == 0x07)
                {
                    Log.Info("DICOM association aborted by " + Associate.CallingAE);
                    return;
                }
                if (type != 0x04)
                    throw new InvalidDataException("Unexpected PDU type " + type);
                if (MaxPduSize > 0 && pdu.Length > MaxPduSize)
                    throw new InvalidDataException("PDU of " + pdu.Length + " bytes is larger than " + MaxPduSize);

                int position = 0;
                while (position < pdu.Length)
                {
                    int length = (int)ReadUInt32BE(pdu, position);
                    byte pcid = pdu[position + 4];
                    byte header = pdu[position + 5];
                    bool isCommand = (header & 1) != 0;
                    bool last = (header & 2) != 0;
                    (isCommand ? command : data).Write(pdu, position + 6, length - 2);
                    position += 4 + length;
                    if (!last)
                        continue;

                    if (isCommand)
                    {
                        commandSet = DcmDataset.Read(command.ToArray(), false);
                        command.SetLength(0);
                        if (commandSet.GetUInt16(DicomTags.CommandDataSetType, NoDataSet) != NoDataSet)
                            continue;
                        OnReceiveDimse(pcid, commandSet, null);
                    }
                    else
                    {
                        var dataset = DcmDataset.Read(data.ToArray(), Context(pcid).ExplicitVR);
                        data.SetLength(0);
                        OnReceiveDimse(pcid, commandSet, dataset);
                    }
                    commandSet = null;
                }
            }
        }

        protected DcmPresentationContext Context(byte pcid)
        {
            var context = Associate.PresentationContexts.FirstOrDefault(pc => pc.ID == pcid && pc.Result == 0);
            if (context == null)
                throw new InvalidDataException("Presentation context " + pcid + " was not accepted");
            return context;
        }

        /// <summary>
        /// Sends the response to a request: the command field with its response bit, the SOP class
        /// the request named, and the SOP instance when given.
        /// </summary>
        protected void SendResponse(byte pcid, DcmDataset request, ushort status, string sopInstanceUid, DcmDataset dataset)
        {
            var response = new DcmDataset();
            response.AddString(DicomTags.AffectedSOPClassUID, "UI",
                request.GetString(DicomTags.AffectedSOPClassUID, null) ?? request.GetString(DicomTags.RequestedSOPClassUID, ""));
            response.AddUInt16(DicomTags.CommandField, (ushort)(request.GetUInt16(DicomTags.CommandField, 0) | 0x8000));
            response.AddUInt16(DicomTags.MessageIDBeingRespondedTo, request.GetUInt16(DicomTags.MessageID, 0));
            response.AddUInt16(DicomTags.Status, status);
            if (sopInstanceUid != null)
                response.AddString(DicomTags.AffectedSOPInstanceUID, "UI", sopInstanceUid);
            SendDimse(pcid, response, dataset);
        }

        protected void SendDimse(byte pcid, DcmDataset command, DcmDataset dataset)
        {
            command.AddUInt16(DicomTags.CommandDataSetType, dataset == null ? NoDataSet : (ushort)0x0102);
            command.AddElement(DicomTags.CommandGroupLength, "UL", new byte[4]);
            // The group length counts the command's other elements: all of it less its own 12 bytes.
            command.AddElement(DicomTags.CommandGroupLength, "UL", BitConverter.GetBytes(command.Write(false).Length - 12));
            SendFragments(pcid, 0x01, command.Write(false));
            if (dataset != null)
                SendFragments(pcid, 0x00, dataset.Write(Context(pcid).ExplicitVR));
        }

        private void SendFragments(byte pcid, byte header, byte[] value)
        {
            // Each PDU carries one PDV: 6 bytes of PDU header are not counted in the limit, the 6
            // of the PDV header are.
            int limit = Associate.MaxPduLength == 0 ? 65536 : (int)Associate.MaxPduLength;
            int chunk = Math.Max(2, limit - 6);
            int position = 0;
            do
            {
                int length = Math.Min(chunk, value.Length - position);
                bool last = position + length == value.Length;
                var pdv = new List<byte>();
                pdv.AddRange(UInt32BE((uint)length + 2));
                pdv.Add(pcid);
                pdv.Add((byte)(header | (last ? 2 : 0)));
                pdv.AddRange(value.Skip(position).Take(length));
                WritePdu(0x04, pdv.ToArray());
                position += length;
            }
            while (position < value.Length);
        }

        private DcmAssociate ParseAssociateRequest(byte[] pdu)
        {
            var associate = new DcmAssociate
            {
                CalledAE = Encoding.ASCII.GetString(pdu, 4, 16).Trim(),
                CallingAE = Encoding.ASCII.GetString(pdu, 20, 16).Trim()
            };
            foreach (var item in Items(pdu, 68, pdu.Length))
            {
                if (item.Item1 == 0x20)
                {
                    var context = new DcmPresentationContext { ID = pdu[item.Item2] };
                    foreach (var sub in Items(pdu, item.Item2 + 4, item.Item2 + item.Item3))
                    {
                        string uid = Encoding.ASCII.GetString(pdu, sub.Item2, sub.Item3).Trim('\0', ' ');
                        if (sub.Item1 == 0x30)
                            context.AbstractSyntax = uid;
                        else if (sub.Item1 == 0x40)
                            context.TransferSyntaxes.Add(uid);
                    }
                    associate.PresentationContexts.Add(context);
                }
                else if (item.Item1 == 0x50)
                {
                    foreach (var sub in Items(pdu, item.Item2, item.Item2 + item.Item3).Where(s => s.Item1 == 0x51))
                        associate.MaxPduLength = ReadUInt32BE(pdu, sub.Item2);
                }
            }
            return associate;
        }

        /// <summary>
        /// The items between start and end: type, offset of the value, length of the value.
        /// </summary>
        private static IEnumerable<Tuple<byte, int, int>> Items(byte[] pdu, int start, int end)
        {
            while (start + 4 <= end)
            {
                int length = (pdu[start + 2] << 8) | pdu[start + 3];
                yield return Tuple.Create(pdu[start], start + 4, length);
                start += 4 + length;
            }
        }

        private byte[] BuildAssociateAccept(byte[] request)
        {
            var body = new List<byte> { 0, 1, 0, 0 };
            // Called and calling AE titles and the reserved field are returned as they came.
            body.AddRange(request.Skip(4).Take(64));
            body.AddRange(Item(0x10, Encoding.ASCII.GetBytes(ApplicationContext)));
            foreach (var context in Associate.PresentationContexts)
            {
                var value = new List<byte> { context.ID, 0, context.Result, 0 };
                value.AddRange(Item(0x40, Encoding.ASCII.GetBytes(context.AcceptedTransferSyntax ?? DicomUID.ImplicitVRLittleEndian)));
                body.AddRange(Item(0x21, value.ToArray()));
            }
            var userInfo = new List<byte>();
            userInfo.AddRange(Item(0x51, UInt32BE((uint)MaxPduSize)));
            userInfo.AddRange(Item(0x52, Encoding.ASCII.GetBytes(ImplementationClassUID)));
            body.AddRange(Item(0x50, userInfo.ToArray()));
            return body.ToArray();
        }

        private static byte[] Item(byte type, byte[] value)
        {
            return new[] { type, (byte)0, (byte)(value.Length >> 8), (byte)value.Length }.Concat(value).ToArray();
        }

        private byte[] ReadPdu(out byte type)
        {
            var header = ReadExactly(6);
            type = header[0];
            return ReadExactly((int)ReadUInt32BE(header, 2));
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new EndOfStreamException("The peer closed the connection");
                read += n;
            }
            return buffer;
        }

        private void WritePdu(byte type, byte[] body)
        {
            var pdu = new List<byte> { type, 0 };
            pdu.AddRange(UInt32BE((uint)body.Length));
            pdu.AddRange(body);
            _stream.Write(pdu.ToArray(), 0, pdu.Count);
        }

        private static uint ReadUInt32BE(byte[] buffer, int offset)
        {
            return ((uint)buffer[offset] << 24) | ((uint)buffer[offset + 1] << 16) | ((uint)buffer[offset + 2] << 8) | buffer[offset + 3];
        }

        private static byte[] UInt32BE(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
