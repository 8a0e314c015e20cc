/*
 * Checks Configuration in four ways: a save and load round trip on the shared
 * Configuration.Instance, rule lookup by AE title or port, the defaults that a missing file
 * yields, and how ObjectExtensions.ConverttoObject copies a dictionary onto a typed object's
 * properties. The round trip and the defaults go through Configuration.Save, Configuration.Load
 * and Configuration.FileName. The lookup and conversion tests use objects of their own. The
 * constructor points everything at the test configuration before each test.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Xunit;
using static DicomPrintServer.Tests.TestSupport;

namespace DicomPrintServer.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test in the class.
        /// </summary>
        public ConfigurationTests()
        {
            UseTestConfiguration();
        }

        [Fact]
        public void SavedSettingsAndRulesReadBack()
        {
            var rule = new DicomRuleConfiguration
            {
                AeTitle = "SAVED",
                Port = 11104,
                PrinterSettings = new PrinterSettings(),
                HeaderText = "Header",
                HeaderFont = new Font(FontFamily.GenericSerif, 14, FontStyle.Italic),
                Gamma = 1.5f,
                PaperSize8INX10IN = 3
            };
            Configuration.Instance.Rules.Add(rule);
            // The page counter is set on the live instance so Save writes it out and the reloaded
            // copy can be compared against 42.
            Configuration.Instance.TotalPrintedPages = 42;
            try
            {
                Configuration.Save();
                var read = Configuration.Load(Configuration.FileName);

                Assert.Equal(42, read.TotalPrintedPages);
                // Port 0 matches no rule here, so the rule can only be found by its AE title.
                var readRule = read.FindPrinterWithAetOrPort("SAVED", 0);
                Assert.Equal(11104, readRule.Port);
                Assert.Equal("Header", readRule.HeaderText);
                Assert.Equal(1.5f, readRule.Gamma);
                Assert.Equal(3, readRule.PaperSize8INX10IN);
                // Font compares by value, so the font read back must keep the same family, size
                // and style, not be the same object.
                Assert.Equal(rule.HeaderFont, readRule.HeaderFont);
                // FooterFont was never set, so it must read back as null rather than as some
                // default font.
                Assert.Null(readRule.FooterFont);
                Assert.NotNull(readRule.PrinterSettings);
            }
            finally
            {
                // The rule is removed even when an assert fails, so that other tests sharing
                // Configuration.Instance don't see it.
                Configuration.Instance.Rules.Remove(rule);
            }
        }

        [Fact]
        public void ARuleIsFoundByItsAeTitleOrItsPort()
        {
            var configuration = new Configuration();
            var first = new DicomRuleConfiguration { AeTitle = "FIRST", Port = 104 };
            var second = new DicomRuleConfiguration { AeTitle = "SECOND", Port = 105 };
            configuration.Rules.AddRange(new[] { first, second });

            Assert.Same(second, configuration.FindPrinterWithAetOrPort("SECOND", 200));
            Assert.Same(second, configuration.FindPrinterWithAetOrPort("OTHER", 105));
            // The title names second and the port names first, and first is returned; first is
            // also earlier in the list, so this case does not tell those two orders apart.
            Assert.Same(first, configuration.FindPrinterWithAetOrPort("SECOND", 104));
            Assert.Null(configuration.FindPrinterWithAetOrPort("OTHER", 200));
        }

        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            // Loading a file that does not exist gives a configuration holding only the defaults
            // asserted below.
            var configuration = Configuration.Load(Configuration.FileName + ".missing");

            Assert.Equal(65536, configuration.MaxPduSize);
            Assert.Equal(30, configuration.SocketTimeout);
            Assert.Equal(180, configuration.DimseTimeout);
            Assert.Empty(configuration.Rules);
        }

        public class Target
        {
            public int Copies { get; set; }
            public int? Priority { get; set; }
            public string Name { get; set; }
            public string ReadOnly { get { return "fixed"; } }
            public PrintRange Range { get; set; }
            public PaperKind Kind { get; set; }
            public IList<int> Pages { get; set; }
        }

        [Fact]
        public void ConverttoObjectSetsMatchingPropertiesOnly()
        {
            // Keys match property names whatever their case ("copies", "PRIORITY"). "3" is
            // converted to int and 2L to int?. "SomePages" is parsed as an enum name and 9 as an
            // enum value, which is PaperKind.A4. A null stays null. "ReadOnly" has no setter and
            // "Unknown" has no property, so both are skipped without an error.
            var target = ObjectExtensions.ConverttoObject<Target>(new Dictionary<string, object>
            {
                { "copies", "3" },
                { "PRIORITY", 2L },
                { "Name", null },
                { "ReadOnly", "changed" },
                { "Unknown", 1 },
                { "Range", "SomePages" },
                { "Kind", 9 },
                { "Pages", new List<int> { 2, 4 } }
            });

            Assert.Equal(3, target.Copies);
            Assert.Equal(PrintRange.SomePages, target.Range);
            Assert.Equal(PaperKind.A4, target.Kind);
            Assert.Equal(new[] { 2, 4 }, target.Pages);
            Assert.Equal(2, target.Priority);
            Assert.Null(target.Name);
            Assert.Equal("fixed", target.ReadOnly);
        }
    }
}
