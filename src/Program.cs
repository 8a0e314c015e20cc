namespace DicomPrintServer
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// One instance at a time: the licence is evaluated, the print service listens on the
        /// rules' ports, and the Setup window opens again after each OK, with the service started
        /// anew on the saved rules. Cancel ends the program.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            using (var instance = new SingleProgramInstance())
            {
                if (!instance.IsSingleInstance)
                {
                    instance.RaiseOtherProcess();
                    return;
                }

                Application.EnableVisualStyles();
                LicenseManager.InitializeLicense();
                DcmPrintService.Start();
                try
                {
                    while (true)
                    {
                        using (var setup = new SetupForm())
                        {
                            if (setup.ShowDialog() != DialogResult.OK)
                                break;
                        }
                        DcmPrintService.Start();
                    }
                }
                finally
                {
                    DcmPrintService.Stop();
                }
            }
        }
    }
}
