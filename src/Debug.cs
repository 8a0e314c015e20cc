/*
 * Holds one shared NLog logger named APPLICATION, created on first read unless a caller has
 * already set a replacement.
 */
namespace DicomPrintServer
{
	using NLog;

	public static class Debug
	{
        public static Logger ApplicationLog
        {
            get
            {
			    if (_applog == null)
				    _applog = LogManager.GetLogger("APPLICATION");
			    return _applog;
            }
            set
            {
                _applog = value;
            }
        }

		private static Logger _applog;
	}
}
