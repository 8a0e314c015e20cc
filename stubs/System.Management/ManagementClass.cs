// Stand-in for Windows' WMI (System.Management), which this machine lacks: only what FingerPrint
// calls. Win32_Processor is answered from /proc/cpuinfo and Win32_BaseBoard from
// /sys/class/dmi/id where readable; a property that can't be answered is null, as in WMI.
namespace System.Management
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class ManagementClass
    {
        private readonly string _className;

        public ManagementClass(string path)
        {
            _className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            var instances = new ManagementObjectCollection();
            if (_className == "Win32_Processor")
                instances.Add(Processor());
            else if (_className == "Win32_BaseBoard")
                instances.Add(BaseBoard());
            return instances;
        }

        private static ManagementBaseObject Processor()
        {
            // One instance per physical package; cpuinfo repeats the same keys for every core, so
            // the first value of a key stands for the processor.
            var info = new Dictionary<string, string>();
            if (File.Exists("/proc/cpuinfo"))
            {
                foreach (var line in File.ReadAllLines("/proc/cpuinfo").Where(l => l.Contains(':')))
                {
                    var key = line.Substring(0, line.IndexOf(':')).Trim();
                    if (!info.ContainsKey(key))
                        info[key] = line.Substring(line.IndexOf(':') + 1).Trim();
                }
            }
            string maxFreq = ReadFile("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq");
            var o = new ManagementBaseObject();
            o.Properties["Name"] = First(info, "model name", "CPU part");
            o.Properties["Manufacturer"] = First(info, "vendor_id", "CPU implementer");
            o.Properties["MaxClockSpeed"] = maxFreq == null ? null : (object)(uint)(long.Parse(maxFreq) / 1000);
            return o;
        }

        private static ManagementBaseObject BaseBoard()
        {
            var o = new ManagementBaseObject();
            o.Properties["Name"] = "Base Board";
            o.Properties["Manufacturer"] = ReadFile("/sys/class/dmi/id/board_vendor");
            o.Properties["Model"] = ReadFile("/sys/class/dmi/id/board_name");
            o.Properties["SerialNumber"] = ReadFile("/sys/class/dmi/id/board_serial");
            return o;
        }

        private static string First(Dictionary<string, string> info, params string[] keys)
        {
            return keys.Where(info.ContainsKey).Select(k => info[k]).FirstOrDefault();
        }

        private static string ReadFile(string path)
        {
            try
            {
                var text = File.ReadAllText(path).Trim();
                return text.Length == 0 ? null : text;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class ManagementObjectCollection : List<ManagementBaseObject>
    {
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get
            {
                object value;
                // An unknown property name gives null in this stub, unlike WMI's
                // ManagementBaseObject, whose indexer throws a ManagementException for a property
                // the class does not have.
                return Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }
    }
}
