/*
 * Uses a named system mutex to tell whether another copy of the application is already running.
 * The constructor tries to create the mutex already owned, and only the process that creates it
 * reports IsSingleInstance true. A later copy can call RaiseOtherProcess to bring the first copy's
 * window forward. Dispose releases ownership and closes the handle.
 */
namespace DicomPrintServer
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Enforces single instance for an application.
    /// </summary>
    public class SingleProgramInstance : IDisposable
    {
        private readonly Mutex _processSync;
        /// <summary>
        /// True only while this instance holds the mutex it created; cleared once released.
        /// </summary>
        private bool _owned;
        /// <summary>
        /// ShowWindow command that restores a minimized window to its earlier size and position.
        /// </summary>
        private const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        public SingleProgramInstance()
        {
            // The mutex name is the assembly name, so copies of the same assembly share it; if the
            // mutex already exists, _owned comes back false and this process does not gain
            // ownership.
            _processSync = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name, out _owned);
        }

        public SingleProgramInstance(string identifier)
        {
            // Appending the identifier gives a separate mutex, so one copy per distinct identifier
            // can each be the single instance.
            _processSync = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name + identifier, out _owned);
        }

        ~SingleProgramInstance()
        {
            Release(false);
        }

        public bool IsSingleInstance
        {
            get { return _owned; }
        }

        public void RaiseOtherProcess()
        {
            Process current = Process.GetCurrentProcess();
            // The other copy is found by process name, which has to match the assembly name for
            // this to find it.
            foreach (Process process in Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name))
            {
                if (current.Id != process.Id)
                {
                    IntPtr hWnd = process.MainWindowHandle;
                    // A minimized window is restored before being brought to the front.
                    if (IsIconic(hWnd))
                    {
                        ShowWindowAsync(hWnd, SW_RESTORE);
                    }
                    SetForegroundWindow(hWnd);
                    // Only the first other copy found is raised.
                    return;
                }
            }
        }

        /// <summary>
        /// ReleaseMutex must run on the thread that owns the mutex; the finalizer thread isn't that
        /// thread, so only Dispose releases it, and the finalizer leaves it to be abandoned.
        /// </summary>
        private void Release(bool disposing)
        {
            if (!_owned || !disposing)
                return;

            _processSync.ReleaseMutex();
            _owned = false;
        }
        
        /// <summary>
        /// Call this from the thread that constructed the object, since that thread holds the
        /// mutex.
        /// </summary>
        public void Dispose()
        {
            Release(true);
            // The handle is closed even when this copy never owned the mutex, so a second copy's
            // handle is also closed here.
            _processSync.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
