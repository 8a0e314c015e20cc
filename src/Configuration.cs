namespace DicomPrintServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// The program's settings and rules, read once from an XML file beside the program; a missing
    /// file gives the defaults. Save writes them back; the print service saves from its own threads,
    /// so saving is locked.
    /// </summary>
    public class Configuration
    {
        private static readonly object SyncRoot = new object();
        private static Configuration _instance;

        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DicomPrintServer.config.xml");

        public static Configuration Instance
        {
            get
            {
                lock (SyncRoot)
                {
                    if (_instance == null)
                        _instance = Load(FileName);
                    return _instance;
                }
            }
        }

        public string LicenseKey { get; set; }
        public string AdministratorPassword { get; set; }
        public int TotalPrintedPages { get; set; }
        public int TotalPagesLeft { get; set; }
        public int MaxPduSize { get; set; } = 65536;
        public int SocketTimeout { get; set; } = 30;
        public int DimseTimeout { get; set; } = 180;
        public List<DicomRuleConfiguration> Rules { get; set; } = new List<DicomRuleConfiguration>();

        public static Configuration Load(string fileName)
        {
            if (!File.Exists(fileName))
                return new Configuration();
            using (var stream = File.OpenRead(fileName))
            {
                return (Configuration)new XmlSerializer(typeof(Configuration)).Deserialize(stream);
            }
        }

        public static void Save()
        {
            lock (SyncRoot)
            {
                using (var stream = File.Create(FileName))
                {
                    new XmlSerializer(typeof(Configuration)).Serialize(stream, Instance);
                }
            }
        }

        /// <summary>
        /// The first rule other than the excluded one with the same AE title or the same port,
        /// else null.
        /// </summary>
        public DicomRuleConfiguration FindPrinterWithAetOrPort(string aeTitle, int port, DicomRuleConfiguration excluded = null)
        {
            return Rules.FirstOrDefault(rule => rule != excluded && (rule.AeTitle == aeTitle || rule.Port == port));
        }
    }
}
