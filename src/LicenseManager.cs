/*
 * Checks whether a stored license key matches this machine's system ID. InitializeLicense needs to
 * run first. It shows an evaluation dialog, keeps the system ID that dialog produces, and shows an
 * activation dialog when no key is configured. HasLicense then verifies the configured key against
 * that ID and logs the outcome.
 */
namespace DicomPrintServer
{
    using System;
    using System.Web.Helpers;
    using Dicom.Debug;

    public class LicenseManager
    {
        public static string SystemId { get; internal set; }

        public static void InitializeLicense()
        {
            using (var msg = new ActivationEvaluationForm())
            {
                msg.ShowDialog();
                // HasLicense reads this value, so it returns false until this line has run.
                SystemId = msg.SystemId;
            }

            if (string.IsNullOrWhiteSpace(Configuration.Instance.LicenseKey))
            {
                using (var frm = new ActivationForm(SystemId))
                {
                    frm.ShowDialog();
                }
            }
        }

        public static bool HasLicense()
        {
            string key = Configuration.Instance.LicenseKey;
            if (string.IsNullOrWhiteSpace(key))
            {
                Log.Error($"License Error: License key is null or empty -- Demo mode -- System ID: {SystemId}");
                return false;
            }
            if (string.IsNullOrWhiteSpace(SystemId))
            {
                Log.Error("License Error: System ID is null or empty -- Demo mode");
                return false;
            }

            // Dashes are removed before verifying, so the key has to have been produced from the
            // ID without them.
            var p = SystemId.Replace("-", "");
            bool valid = false;
            try
            {
                // The key is treated as the stored hash and the dashless ID as the password; any
                // exception is logged below and counted as no license.
                valid = Crypto.VerifyHashedPassword(key, p);
            }
            catch (Exception ex)
            {
                Log.Error($"License Error: DICOM Print Server license error -- Demo mode -- System ID: {SystemId} -- Error: {ex.Message}");
            }
            if (valid)
            {
                Log.Info($"License Info: DICOM Print Server license found -- System ID: {SystemId}");
            }
            else
            {
                Log.Error($"License Error: DICOM Print Server license not found -- Demo mode -- System ID: {SystemId}");
            }
            return valid;
        }
    }
}
