/*
 * Shows a borderless wait dialog while a fingerprint string is computed. Load starts the
 * asynchronous computation, whose callback stores the string and then sets an OK result on the
 * form's thread, which closes the dialog when it is shown modally. SystemId stays empty until that
 * callback has run.
 */
using System;
using System.Windows.Forms;

namespace DicomPrintServer
{
    public partial class ActivationEvaluationForm : Form
    {
        private string _systemId;
        public string SystemId
        {
            get { return _systemId; }
        }
        private const int WM_NCLBUTTONDBLCLK = 0xA3;
        private delegate void VoidDelegate();

        public ActivationEvaluationForm()
        {
            InitializeComponent();
            _systemId = string.Empty;
        }
        private void ActivationEvaluationForm_Load(object sender, EventArgs e)
        {
            EvaluateSystemId();
        }
        private void EvaluateSystemId()
        {
            FingerPrint f = new FingerPrint();
            f.GetFingerPrintAsync((string cb) =>
            {
                _systemId = cb;
                // Invoke runs CloseDialog on the thread that owns the form, since the callback is
                // not assumed to run there.
                Invoke(new VoidDelegate(CloseDialog));
            });
        }
        private void CloseDialog()
        {
            DialogResult = DialogResult.OK;
        }
        protected override void WndProc(ref Message m)
        {
            // A non-client double-click is answered with zero and never reaches the default
            // handling.
            if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }
    }
}
