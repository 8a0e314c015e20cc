// Part of the stand-in for the DICOM library the program names (see README): the library's log,
// handed on to NLog.
namespace Dicom.Debug
{
    using NLog;

    public static class Log
    {
        private static readonly Logger Logger = LogManager.GetLogger("Dicom");

        public static void Info(string message)
        {
            Logger.Info(message);
        }

        public static void Error(string message)
        {
            Logger.Error(message);
        }
    }
}
