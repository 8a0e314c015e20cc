using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NLog;
using NLog.Targets;
using Xunit;

// The tests share Configuration.Instance and the log, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DicomPrintServer.Tests
{
    internal static class TestSupport
    {
        private static readonly string ConfigurationFile = Path.Combine(Path.GetTempPath(), "DicomPrintServer.Tests." + Guid.NewGuid() + ".xml");

        /// <summary>
        /// Points the settings at a file of the tests' own before anything reads them.
        /// </summary>
        public static void UseTestConfiguration()
        {
            Configuration.FileName = ConfigurationFile;
        }

        /// <summary>
        /// Collects what is logged while the action runs.
        /// </summary>
        public static IList<string> CaptureLog(Action action)
        {
            var target = new MemoryTarget("capture") { Layout = "${message}" };
            LogManager.Configuration.AddRuleForAllLevels(target);
            LogManager.ReconfigExistingLoggers();
            try
            {
                action();
            }
            finally
            {
                LogManager.Configuration.RemoveTarget(target.Name);
                LogManager.ReconfigExistingLoggers();
            }
            return target.Logs;
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        /// <summary>
        /// Clicks a button as a user would: the button gives the form its DialogResult, then its
        /// Click handlers run.
        /// </summary>
        public static void Click(object owner, string buttonName)
        {
            var button = Field(owner, buttonName);
            typeof(System.Windows.Forms.Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action while a timer hands each modal window that it opens, in turn, to the
        /// next answer, which closes it.
        /// </summary>
        public static void AnswerDialogs(Action action, params Action<Form>[] answers)
        {
            var answered = new List<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && !answered.Contains(form));
                    if (dialog == null || answered.Count == answers.Length)
                        return;
                    answered.Add(dialog);
                    answers[answered.Count - 1](dialog);
                };
                timer.Start();
                action();
            }
            Assert.Equal(answers.Length, answered.Count);
        }

        public static Bitmap Gray8(int width, int height, byte value)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            var bytes = new byte[data.Stride * height];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = value;
            Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
            bitmap.UnlockBits(data);
            return bitmap;
        }

        /// <summary>
        /// The raw byte of an 8 bit pixel, or the B, G, R bytes of a 24 bit one.
        /// </summary>
        public static byte[] Raw(Bitmap bitmap, int x, int y)
        {
            int size = bitmap.PixelFormat == PixelFormat.Format8bppIndexed ? 1 : 3;
            var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, bitmap.PixelFormat);
            var bytes = new byte[size];
            Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + y * data.Stride + x * size), bytes, 0, size);
            bitmap.UnlockBits(data);
            return bytes;
        }
    }
}
