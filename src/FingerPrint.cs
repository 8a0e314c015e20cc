/*
 * Derives a hardware identifier from Windows Management Instrumentation values for the processor
 * and the baseboard. The values are joined into one labelled string, hashed with MD5 and formatted
 * as uppercase hex in dash-separated groups. The result arrives through a callback on a
 * thread-pool thread. Any exception during collection or hashing yields an empty string instead.
 */
namespace DicomPrintServer
{
    using System;
    using System.Management;
    using System.Security.Cryptography;
    using System.Text;

    public class FingerPrint
    {
        /// <summary>
        /// Returns at once and cb runs later on a pool thread, so callers that update UI from cb
        /// need to marshal back to the UI thread.
        /// </summary>
        public void GetFingerPrintAsync(Action<string> cb)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(w =>
            {
                try
                {
                    cb(GetFingerPrintImpl());
                }
                catch
                {
                    // An empty string is the only failure signal the callback receives.
                    cb(string.Empty);
                }
            });
        }

        private string GetFingerPrintImpl()
        {
            return GetHash("CPU >> " + GetCpuId() +
                           "\nBASE >> " + GetBaseId());
        }

        private string GetHash(string s)
        {
            using (MD5 md5Hasher = new MD5CryptoServiceProvider())
            {
                ASCIIEncoding encoder = new ASCIIEncoding();
                // ASCII encoding turns any non-ASCII character into '?', so different such
                // characters in a property value produce the same hash.
                byte[] bytes = encoder.GetBytes(s);
                return GetHexString(md5Hasher.ComputeHash(bytes));
            }
        }

        private string GetHexString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n, n1, n2;
                n = b;
                // n1 is the low nibble and n2 the high one; byte 0x3C gives n2 = 3 and n1 = 12,
                // written as 3C with the high digit first.
                n1 = n & 15;
                n2 = (n >> 4) & 15;
                // Values 10 to 15 become 'A' through 'F' by subtracting 10 and adding 0x41.
                if (n2 > 9)
                    s += ((char)(n2 - 10 + 0x41)).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += ((char)(n1 - 10 + 0x41)).ToString();
                else
                    s += n1.ToString();
                // A dash follows every second byte except the last, so the 16-byte MD5 hash
                // becomes eight groups of four characters joined by seven dashes.
                if ((i + 1) != bt.Length && (i + 1) % 2 == 0)
                    s += "-";
            }
            return s;
        }

        private string GetIdentifier(string wmiClass, string wmiProperty, string wmiMustBeTrue)
        {
            string result = string.Empty;
            ManagementClass mc = new ManagementClass(wmiClass);
            foreach (var o in mc.GetInstances())
            {
                // Only instances whose wmiMustBeTrue property reads as True are considered.
                if (o[wmiMustBeTrue].ToString() == "True")
                {
                    if (result == string.Empty)
                    {
                        try
                        {
                            // The first instance whose property can be read ends the search; a
                            // null property throws on ToString and the loop moves to the next
                            // instance.
                            result = o[wmiProperty].ToString();
                            break;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return result;
        }

        private string GetIdentifier(string wmiClass, string wmiProperty)
        {
            string result = string.Empty;
            ManagementClass mc = new ManagementClass(wmiClass);
            foreach (var o in mc.GetInstances())
            {
                if (result == string.Empty)
                {
                    try
                    {
                        result = o[wmiProperty].ToString();
                        break;
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }

        private string GetCpuId()
        {
            // Processor fields are appended with no separator, and an unreadable field adds
            // nothing, so the string depends on which fields this machine reports.
            return GetIdentifier("Win32_Processor", "UniqueId")
                   + GetIdentifier("Win32_Processor", "ProcessorId")
                   + GetIdentifier("Win32_Processor", "Name")
                   + GetIdentifier("Win32_Processor", "Manufacturer")
                   + GetIdentifier("Win32_Processor", "MaxClockSpeed");
        }

        private string GetBaseId()
        {
            return GetIdentifier("Win32_BaseBoard", "Model")
                   + GetIdentifier("Win32_BaseBoard", "Manufacturer")
                   + GetIdentifier("Win32_BaseBoard", "Name")
                   + GetIdentifier("Win32_BaseBoard", "SerialNumber");
        }
    }
}
