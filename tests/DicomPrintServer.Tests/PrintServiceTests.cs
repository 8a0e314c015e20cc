/*
 * Runs the print service end to end. The constructor adds a rule on a free loopback port, starts
 * DcmPrintService, and uses dcmtk's dcmpsprt to write a stored print object into a private work
 * folder. Each test then sends that object with dcmprscu and watches ~/PDF for a new non-empty
 * file. Dispose stops the service, removes the rule and deletes the work folder after every test.
 * FilmBoxLayoutTests checks separately how many image boxes a display format gives.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using static DicomPrintServer.Tests.TestSupport;

namespace DicomPrintServer.Tests
{
    /// <summary>
    /// Jobs sent by dcmtk's print SCU to a rule that prints on the cups-pdf queue PDF, whose files
    /// land in ~/PDF.
    /// </summary>
    public class PrintServiceTests : IDisposable
    {
        private static readonly string PdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
        private readonly string _work = Path.Combine(Path.GetTempPath(), "print-test-" + Guid.NewGuid());
        private readonly DicomRuleConfiguration _rule;

        public PrintServiceTests()
        {
            UseTestConfiguration();
            // Binding to port 0 lets the system pick a free port, which is read back and freed so
            // the service can listen on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // The rule as the settings dialog saves it: with a printer and both fonts.
            _rule = new DicomRuleConfiguration
            {
                AeTitle = "TESTSCP",
                Port = port,
                HeaderText = "Test film",
                HeaderFont = SystemFonts.DefaultFont,
                FooterFont = SystemFonts.DefaultFont,
                PrinterSettings = new PrinterSettings { PrinterName = "PDF" }
            };
            Configuration.Instance.Rules.Add(_rule);
            // Start follows the Add, so the rule is already in the configuration when the service
            // starts.
            DcmPrintService.Start();

            Directory.CreateDirectory(Path.Combine(_work, "database"));
            Directory.CreateDirectory(Path.Combine(_work, "spool"));
            // The port placeholder in the shared print.cfg is filled in, so dcmtk talks to this
            // run's port.
            File.WriteAllText(Path.Combine(_work, "print.cfg"), File.ReadAllText(Data("print.cfg")).Replace("@PORT@", port.ToString()));
            // dcmpsprt runs in the work folder, so the relative config path resolves there and the
            // SP_*.dcm file it writes lands in its database folder.
            Run("dcmpsprt", "-c print.cfg -p PRINTSCP --layout 1 1 " + Data("film.dcm"));
        }

        public void Dispose()
        {
            DcmPrintService.Stop();
            Configuration.Instance.Rules.Remove(_rule);
            Directory.Delete(_work, true);
        }

        [Fact]
        public void AJobToTheRulePrintsAPage()
        {
            var before = Pdfs();
            int printed = Configuration.Instance.TotalPrintedPages;

            // An exit code of 0 means the association under the TESTSCP title was accepted.
            Assert.Equal(0, Run("echoscu", "-aec TESTSCP localhost " + _rule.Port));
            Assert.Equal(0, Run("dcmprscu", "-c print.cfg -p PRINTSCP " + StoredPrint()));

            Assert.True(WaitForNewPdf(before, 60), "no PDF was printed");
            // A single job raises the printed page counter by exactly one.
            Assert.Equal(printed + 1, Configuration.Instance.TotalPrintedPages);
        }

        [Fact]
        public void AJobToAnotherAeTitleIsRejected()
        {
            var before = Pdfs();

            // A called AE title that no rule has is refused, so echoscu fails. The exit code of
            // dcmprscu is not checked, only that no PDF appears.
            Assert.NotEqual(0, Run("echoscu", "-aec OTHERSCP localhost " + _rule.Port));
            Run("dcmprscu", "-c print.cfg -p OTHERSCP " + StoredPrint());

            // Only 5 seconds are waited, since no PDF should arrive at all.
            Assert.False(WaitForNewPdf(before, 5));
        }

        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        private string StoredPrint()
        {
            // Single throws unless dcmpsprt left exactly one stored print file.
            return Directory.GetFiles(Path.Combine(_work, "database"), "SP_*.dcm").Single();
        }

        private static string[] Pdfs()
        {
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        private static bool WaitForNewPdf(string[] before, int seconds)
        {
            var deadline = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < deadline)
            {
                // A PDF counts only if it was not there before and is no longer empty.
                if (Pdfs().Except(before).Any(pdf => new FileInfo(pdf).Length > 0))
                    return true;
                Thread.Sleep(500);
            }
            return false;
        }

        private int Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { WorkingDirectory = _work, UseShellExecute = false };
            using (var process = Process.Start(start))
            {
                // A tool still running after 60 seconds fails the test instead of blocking it.
                Assert.True(process.WaitForExit(60000), program + " did not finish");
                return process.ExitCode;
            }
        }
    }

    public class FilmBoxLayoutTests
    {
        [Theory]
        [InlineData(@"STANDARD\3,2", 6)]
        [InlineData(@"ROW\2,1,3", 6)]
        [InlineData(@"COL\1,2", 3)]
        [InlineData(@"SLIDE", 0)]
        public void AFilmBoxHasOneImageBoxPerCell(string format, int boxes)
        {
            // STANDARD\3,2 gives 3 × 2 = 6 cells. ROW\2,1,3 adds the boxes per row, 2 + 1 + 3 = 6.
            // COL\1,2 gives 1 + 2 = 3. SLIDE gives 0.
            Assert.Equal(boxes, DcmPrintService.CountImageBoxes(format));
        }
    }
}
