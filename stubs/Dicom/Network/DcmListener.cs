// Part of the stand-in for the DICOM library the program names (see README): accepts
// associations on a TCP port and runs each on its own thread with a new service.
namespace Dicom.Network
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using Dicom.Debug;

    public class DcmListener
    {
        private readonly int _port;
        private readonly Func<DcmServiceBase> _createService;
        private TcpListener _listener;

        public DcmListener(int port, Func<DcmServiceBase> createService)
        {
            _port = port;
            _createService = createService;
        }

        /// <summary>
        /// Binds the port now, so that a port in use throws here; accepting goes on in the
        /// background until Stop.
        /// </summary>
        public void Start()
        {
            _listener = new TcpListener(IPAddress.Any, _port);
            _listener.Start();
            var listener = _listener;
            new Thread(() => AcceptLoop(listener)) { IsBackground = true, Name = "DICOM listener " + _port }.Start();
        }

        public void Stop()
        {
            if (_listener != null)
                _listener.Stop();
            _listener = null;
        }

        private void AcceptLoop(TcpListener listener)
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    // Stop closes the socket, which ends the wait.
                    return;
                }
                try
                {
                    var service = _createService();
                    new Thread(() => service.Run(socket)) { IsBackground = true, Name = "DICOM association" }.Start();
                }
                catch (Exception e)
                {
                    Log.Error("DICOM association error: " + e.Message);
                    socket.Close();
                }
            }
        }
    }
}
