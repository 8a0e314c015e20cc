namespace DicomPrintServer
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public class SetupForm : Form
    {
        private int _totalPagesLeft;
        private bool _totalPagesLeftChanged;
        private string _administratorPassword;
        private readonly System.Collections.Generic.List<DicomRuleConfiguration> _savedRules;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl setupTabControl;
        private TabPage generalTabPage;
        private TabPage rulesTabPage;
        private Button buttonOK;
        private Button buttonCancel;
        private GroupBox groupboxDicomSettings;
        private NumericUpDown nuDimseTo;
        private NumericUpDown nuSocketTo;
        private Label labelDimseTimeout;
        private Label labelSocketTimeout;
        private Label labelMaxPduSize;
        private NumericUpDown nuMaxPduSize;
        private Button bttnDeleteRule;
        private Button bttnAddRule;
        private ListView listviewRules;
        private ColumnHeader colPrinterAE;
        private ColumnHeader colPrinterName;
        private Button bttnRuleSettings;
        private GroupBox groupBoxLicense;
        private Label labelSystemId;
        private Label labelLicense;
        private System.Windows.Forms.ColumnHeader colPrinterPort;
        private GroupBox groupBoxPrintedPages;
        private Button buttonSetPrintedPages;
        private Label labelPrintedPagesLeft;
        private GroupBox groupBoxAdministrator;
        private Button buttonSetAdministratorPassword;
        private Label labelTotalPrintedPages;

        public SetupForm()
        {
            InitializeComponent();
            _totalPagesLeft = Configuration.Instance.TotalPagesLeft;
            _administratorPassword = Configuration.Instance.AdministratorPassword;
            // The rule buttons change the live rules; Cancel puts back copies of these.
            _savedRules = Configuration.Instance.Rules.ConvertAll(rule => rule.Clone());
            PopulateGeneral();
            PopulateRules();
        }

        #region General

        private void PopulateGeneral()
        {
            nuMaxPduSize.Value = Configuration.Instance.MaxPduSize;
            nuSocketTo.Value = Configuration.Instance.SocketTimeout;
            nuDimseTo.Value = Configuration.Instance.DimseTimeout;

            labelSystemId.Text = string.Format(@"System ID: {0}", LicenseManager.SystemId);
            labelLicense.Text = string.Format(@"License: {0}", LicenseManager.HasLicense() ? "Full License" : "No License (DEMO)");

            labelTotalPrintedPages.Text = @"Total Printed Pages: " + Configuration.Instance.TotalPrintedPages;
            UpdatePrintedPagesLeft();
        }

        private void OnSetPrintedPagesLeft(object sender, EventArgs eventArgs)
        {
            using (PasswordForm passwordForm = new PasswordForm())
            {
                if (passwordForm.ShowDialog(this) == DialogResult.OK)
                {
                    int pagesLeft = _totalPagesLeft;
                    if (ShowNumberInputDialog(
                            @"Set Printed Pages Left", @"Pages Left:", 0, 10000,
                            ref pagesLeft)
                        == DialogResult.OK)
                    {
                        _totalPagesLeft = pagesLeft;
                        _totalPagesLeftChanged = true;
                        UpdatePrintedPagesLeft();
                    }
                }
            }
        }

        void UpdatePrintedPagesLeft()
        {
            labelPrintedPagesLeft.Text = @"Printed Pages Left: " + _totalPagesLeft;
        }

        private void OnSetAdministratorPassword(object sender, EventArgs e)
        {
            string newPassword = string.Empty;
            string oldPassword = string.Empty;
            string confirmPassword = string.Empty;

            if (ShowTextInputDialog(@"Set Administrator Password", @"Old Password", @"New Password",
                    true, ref oldPassword, ref newPassword, ref confirmPassword)
                == DialogResult.OK)
            {
                if (PasswordForm.IsAdministratorPassword(oldPassword, _administratorPassword))
                {
                    if (newPassword == confirmPassword)
                    {
                        _administratorPassword = newPassword;
                        MessageBox.Show(@"Administrator password updated successfully.", @"Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(@"New Password and Confirm Password do not match. Please try again.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(@"Incorrect Old Password. Unable to save new password.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Rules

        private void PopulateRules()
        {
            listviewRules.BeginUpdate();
            listviewRules.Items.Clear();

            foreach (DicomRuleConfiguration rule in Configuration.Instance.Rules)
            {
                ListViewItem item = new ListViewItem(rule.AeTitle);
                item.SubItems.Add(rule.Port.ToString());
                if (rule.PrinterSettings != null)
                {
                    item.SubItems.Add(rule.PrinterSettings.PrinterName);
                }
                item.Tag = rule;
                listviewRules.Items.Add(item);
            }

            listviewRules.EndUpdate();
        }

        private void OnClickAddRule(object sender, EventArgs e)
        {
            DicomRuleConfiguration rule = new DicomRuleConfiguration();
            using (RuleSettingsForm form = new RuleSettingsForm(rule, false))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    Configuration.Instance.Rules.Add(rule);
                    PopulateRules();
                }
            }
        }

        private void OnClickRuleSettings(object sender, EventArgs e)
        {
            if (listviewRules.SelectedItems.Count == 0)
            {
                return;
            }

            DicomRuleConfiguration rule = (DicomRuleConfiguration)listviewRules.SelectedItems[0].Tag;
            using (RuleSettingsForm form = new RuleSettingsForm(rule, true))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    PopulateRules();
                }
            }
        }

        private void OnClickDeleteRule(object sender, EventArgs e)
        {
            if (listviewRules.SelectedItems.Count == 0)
            {
                return;
            }

            if (MessageBox.Show(
                this,
                @"Are you sure you want to delete the selected rule?",
                @"Delete Rule",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            DicomRuleConfiguration rule = (DicomRuleConfiguration)listviewRules.SelectedItems[0].Tag;
            Configuration.Instance.Rules.Remove(rule);
            PopulateRules();
        }
        #endregion Rules

        #region Show Dialogs
        private DialogResult ShowTextInputDialog(string title, string prompt1, string prompt2, bool isPassword, ref string value1, ref string value2, ref string confirmationPassword)
        {
            using (var form = new Form())
            {
                var label1 = new Label { Text = prompt1, Left = 10, Top = 20, Width = 300 };
                var textBox1 = new TextBox { Left = 10, Top = 50, Width = 300, UseSystemPasswordChar = isPassword };
                var label2 = new Label { Text = prompt2, Left = 10, Top = 80, Width = 300 };
                var textBox2 = new TextBox { Left = 10, Top = 110, Width = 300, UseSystemPasswordChar = isPassword };
                var label3 = new Label { Text = @"Confirm New Password", Left = 10, Top = 140, Width = 300 };
                var textBox3 = new TextBox { Left = 10, Top = 170, Width = 300, UseSystemPasswordChar = isPassword };
                var buttonOk = new Button { Text = "OK", Left = 150, Width = 80, Top = 200, DialogResult = DialogResult.OK };
                var buttonCancel = new Button { Text = "Cancel", Left = 230, Width = 80, Top = 200, DialogResult = DialogResult.Cancel };

                buttonOk.Click += (sender, e) => form.Close();
                buttonCancel.Click += (sender, e) => form.Close();

                form.Text = title;
                form.ClientSize = new Size(320, 250);
                form.Controls.AddRange(new Control[] { label1, textBox1, label2, textBox2, label3, textBox3, buttonOk, buttonCancel });
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    value1 = textBox1.Text;
                    value2 = textBox2.Text;
                    confirmationPassword = textBox3.Text;
                    return DialogResult.OK;
                }
                return DialogResult.Cancel;
            }
        }

        static DialogResult ShowNumberInputDialog(string formText, string labelText, int minInput, int maxInput, ref Int32 input)
        {
            Form inputBox = new Form {Text = formText};

            using (inputBox)
            {
                inputBox.SuspendLayout();
                System.Windows.Forms.Label label = new System.Windows.Forms.Label
                {
                    AutoSize = true,
                    Size = new System.Drawing.Size(84, 23),
                    Location = new System.Drawing.Point(21, 41),
                    TabIndex = 0,
                    Name = "label",
                    Text = labelText
                };
                inputBox.Controls.Add(label);

                System.Windows.Forms.NumericUpDown numericUpDown = new System.Windows.Forms.NumericUpDown
                {
                    Size = new System.Drawing.Size(239, 29),
                    Location = new System.Drawing.Point(126, 38),
                    Name = "numericUpDown",
                    TabIndex = 0,
                    Minimum = minInput,
                    Maximum = maxInput,
                    Value = input
                };
                inputBox.Controls.Add(numericUpDown);

                System.Windows.Forms.Button okButton = new System.Windows.Forms.Button
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK,
                    Name = "okButton",
                    Size = new System.Drawing.Size(112, 35),
                    Text = "&OK",
                    TabIndex = 1,
                    Location = new System.Drawing.Point(135, 105),
                    UseVisualStyleBackColor = true
                };
                inputBox.Controls.Add(okButton);

                System.Windows.Forms.Button cancelButton = new System.Windows.Forms.Button
                {
                    DialogResult = System.Windows.Forms.DialogResult.Cancel,
                    Name = "cancelButton",
                    Size = new System.Drawing.Size(112, 35),
                    Text = "&Cancel",
                    TabIndex = 2,
                    Location = new System.Drawing.Point(253, 105),
                    UseVisualStyleBackColor = true
                };
                inputBox.Controls.Add(cancelButton);

                inputBox.AcceptButton = okButton;
                inputBox.CancelButton = cancelButton;
                inputBox.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                inputBox.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                inputBox.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                inputBox.ClientSize = new System.Drawing.Size(400, 184);
                inputBox.ControlBox = false;
                inputBox.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
                inputBox.ResumeLayout(false);
                inputBox.PerformLayout();

                DialogResult result = inputBox.ShowDialog();
                input = (int) numericUpDown.Value;

                return result;
            }
        }
        #endregion Show Dialogs

        private void OnOK(object sender, EventArgs e)
        {
            Configuration.Instance.MaxPduSize = (int)nuMaxPduSize.Value;
            Configuration.Instance.SocketTimeout = (int)nuSocketTo.Value;
            Configuration.Instance.DimseTimeout = (int)nuDimseTo.Value;
            if (_totalPagesLeftChanged)
                Configuration.Instance.TotalPagesLeft = _totalPagesLeft;
            Configuration.Instance.AdministratorPassword = _administratorPassword;
            Configuration.Save();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // A job may have saved the changed rules meanwhile, so the restored ones are saved.
            Configuration.Instance.Rules = _savedRules;
            Configuration.Save();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
            this.setupTabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxAdministrator = new System.Windows.Forms.GroupBox();
            this.buttonSetAdministratorPassword = new System.Windows.Forms.Button();
            this.groupBoxPrintedPages = new System.Windows.Forms.GroupBox();
            this.labelTotalPrintedPages = new System.Windows.Forms.Label();
            this.buttonSetPrintedPages = new System.Windows.Forms.Button();
            this.labelPrintedPagesLeft = new System.Windows.Forms.Label();
            this.groupBoxLicense = new System.Windows.Forms.GroupBox();
            this.labelLicense = new System.Windows.Forms.Label();
            this.labelSystemId = new System.Windows.Forms.Label();
            this.groupboxDicomSettings = new System.Windows.Forms.GroupBox();
            this.nuDimseTo = new System.Windows.Forms.NumericUpDown();
            this.nuSocketTo = new System.Windows.Forms.NumericUpDown();
            this.labelDimseTimeout = new System.Windows.Forms.Label();
            this.labelSocketTimeout = new System.Windows.Forms.Label();
            this.labelMaxPduSize = new System.Windows.Forms.Label();
            this.nuMaxPduSize = new System.Windows.Forms.NumericUpDown();
            this.rulesTabPage = new System.Windows.Forms.TabPage();
            this.bttnDeleteRule = new System.Windows.Forms.Button();
            this.bttnAddRule = new System.Windows.Forms.Button();
            this.listviewRules = new System.Windows.Forms.ListView();
            this.colPrinterAE = new System.Windows.Forms.ColumnHeader();
            this.colPrinterPort = new System.Windows.Forms.ColumnHeader();
            this.colPrinterName = new System.Windows.Forms.ColumnHeader();
            this.bttnRuleSettings = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.setupTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.groupBoxAdministrator.SuspendLayout();
            this.groupBoxPrintedPages.SuspendLayout();
            this.groupBoxLicense.SuspendLayout();
            this.groupboxDicomSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDimseTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSocketTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMaxPduSize)).BeginInit();
            this.rulesTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // setupTabControl
            // 
            this.setupTabControl.Controls.Add(this.generalTabPage);
            this.setupTabControl.Controls.Add(this.rulesTabPage);
            this.setupTabControl.Location = new System.Drawing.Point(4, 5);
            this.setupTabControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.setupTabControl.Name = "setupTabControl";
            this.setupTabControl.SelectedIndex = 0;
            this.setupTabControl.Size = new System.Drawing.Size(724, 538);
            this.setupTabControl.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.groupBoxAdministrator);
            this.generalTabPage.Controls.Add(this.groupBoxPrintedPages);
            this.generalTabPage.Controls.Add(this.groupBoxLicense);
            this.generalTabPage.Controls.Add(this.groupboxDicomSettings);
            this.generalTabPage.Location = new System.Drawing.Point(4, 29);
            this.generalTabPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.generalTabPage.Size = new System.Drawing.Size(716, 505);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxAdministrator
            // 
            this.groupBoxAdministrator.Controls.Add(this.buttonSetAdministratorPassword);
            this.groupBoxAdministrator.Location = new System.Drawing.Point(8, 408);
            this.groupBoxAdministrator.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxAdministrator.Name = "groupBoxAdministrator";
            this.groupBoxAdministrator.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxAdministrator.Size = new System.Drawing.Size(516, 85);
            this.groupBoxAdministrator.TabIndex = 0;
            this.groupBoxAdministrator.TabStop = false;
            this.groupBoxAdministrator.Text = "Administrator";
            // 
            // buttonSetAdministratorPassword
            // 
            this.buttonSetAdministratorPassword.Location = new System.Drawing.Point(24, 32);
            this.buttonSetAdministratorPassword.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSetAdministratorPassword.Name = "buttonSetAdministratorPassword";
            this.buttonSetAdministratorPassword.Size = new System.Drawing.Size(245, 35);
            this.buttonSetAdministratorPassword.TabIndex = 4;
            this.buttonSetAdministratorPassword.Text = "Set Administrator Password";
            this.buttonSetAdministratorPassword.UseVisualStyleBackColor = true;
            this.buttonSetAdministratorPassword.Click += new System.EventHandler(this.OnSetAdministratorPassword);
            // 
            // groupBoxPrintedPages
            // 
            this.groupBoxPrintedPages.Controls.Add(this.labelTotalPrintedPages);
            this.groupBoxPrintedPages.Controls.Add(this.buttonSetPrintedPages);
            this.groupBoxPrintedPages.Controls.Add(this.labelPrintedPagesLeft);
            this.groupBoxPrintedPages.Location = new System.Drawing.Point(8, 290);
            this.groupBoxPrintedPages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxPrintedPages.Name = "groupBoxPrintedPages";
            this.groupBoxPrintedPages.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxPrintedPages.Size = new System.Drawing.Size(516, 108);
            this.groupBoxPrintedPages.TabIndex = 0;
            this.groupBoxPrintedPages.TabStop = false;
            this.groupBoxPrintedPages.Text = "Printed Pages";
            // 
            // labelTotalPrintedPages
            // 
            this.labelTotalPrintedPages.AutoSize = true;
            this.labelTotalPrintedPages.Location = new System.Drawing.Point(20, 68);
            this.labelTotalPrintedPages.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTotalPrintedPages.Name = "labelTotalPrintedPages";
            this.labelTotalPrintedPages.Size = new System.Drawing.Size(151, 20);
            this.labelTotalPrintedPages.TabIndex = 0;
            this.labelTotalPrintedPages.Text = "Total Printed Pages:";
            // 
            // buttonSetPrintedPages
            // 
            this.buttonSetPrintedPages.Location = new System.Drawing.Point(295, 26);
            this.buttonSetPrintedPages.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSetPrintedPages.Name = "buttonSetPrintedPages";
            this.buttonSetPrintedPages.Size = new System.Drawing.Size(190, 35);
            this.buttonSetPrintedPages.TabIndex = 3;
            this.buttonSetPrintedPages.Text = "Set Printed Pages Left";
            this.buttonSetPrintedPages.UseVisualStyleBackColor = true;
            this.buttonSetPrintedPages.Click += new System.EventHandler(this.OnSetPrintedPagesLeft);
            // 
            // labelPrintedPagesLeft
            // 
            this.labelPrintedPagesLeft.AutoSize = true;
            this.labelPrintedPagesLeft.Location = new System.Drawing.Point(20, 36);
            this.labelPrintedPagesLeft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPrintedPagesLeft.Name = "labelPrintedPagesLeft";
            this.labelPrintedPagesLeft.Size = new System.Drawing.Size(144, 20);
            this.labelPrintedPagesLeft.TabIndex = 0;
            this.labelPrintedPagesLeft.Text = "Printed Pages Left:";
            // 
            // groupBoxLicense
            // 
            this.groupBoxLicense.Controls.Add(this.labelLicense);
            this.groupBoxLicense.Controls.Add(this.labelSystemId);
            this.groupBoxLicense.Location = new System.Drawing.Point(8, 172);
            this.groupBoxLicense.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLicense.Name = "groupBoxLicense";
            this.groupBoxLicense.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLicense.Size = new System.Drawing.Size(516, 109);
            this.groupBoxLicense.TabIndex = 0;
            this.groupBoxLicense.TabStop = false;
            this.groupBoxLicense.Text = "License";
            // 
            // labelLicense
            // 
            this.labelLicense.AutoSize = true;
            this.labelLicense.Location = new System.Drawing.Point(20, 68);
            this.labelLicense.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(68, 20);
            this.labelLicense.TabIndex = 0;
            this.labelLicense.Text = "License:";
            // 
            // labelSystemId
            // 
            this.labelSystemId.AutoSize = true;
            this.labelSystemId.Location = new System.Drawing.Point(20, 35);
            this.labelSystemId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSystemId.Name = "labelSystemId";
            this.labelSystemId.Size = new System.Drawing.Size(87, 20);
            this.labelSystemId.TabIndex = 0;
            this.labelSystemId.Text = "System ID:";
            // 
            // groupboxDicomSettings
            // 
            this.groupboxDicomSettings.Controls.Add(this.nuDimseTo);
            this.groupboxDicomSettings.Controls.Add(this.nuSocketTo);
            this.groupboxDicomSettings.Controls.Add(this.labelDimseTimeout);
            this.groupboxDicomSettings.Controls.Add(this.labelSocketTimeout);
            this.groupboxDicomSettings.Controls.Add(this.labelMaxPduSize);
            this.groupboxDicomSettings.Controls.Add(this.nuMaxPduSize);
            this.groupboxDicomSettings.Location = new System.Drawing.Point(8, 8);
            this.groupboxDicomSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupboxDicomSettings.Name = "groupboxDicomSettings";
            this.groupboxDicomSettings.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupboxDicomSettings.Size = new System.Drawing.Size(516, 152);
            this.groupboxDicomSettings.TabIndex = 0;
            this.groupboxDicomSettings.TabStop = false;
            this.groupboxDicomSettings.Text = "DICOM Settings";
            // 
            // nuDimseTo
            // 
            this.nuDimseTo.Location = new System.Drawing.Point(208, 107);
            this.nuDimseTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nuDimseTo.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nuDimseTo.Name = "nuDimseTo";
            this.nuDimseTo.Size = new System.Drawing.Size(277, 26);
            this.nuDimseTo.TabIndex = 2;
            this.nuDimseTo.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // nuSocketTo
            // 
            this.nuSocketTo.Location = new System.Drawing.Point(208, 71);
            this.nuSocketTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nuSocketTo.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nuSocketTo.Name = "nuSocketTo";
            this.nuSocketTo.Size = new System.Drawing.Size(277, 26);
            this.nuSocketTo.TabIndex = 1;
            this.nuSocketTo.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // labelDimseTimeout
            // 
            this.labelDimseTimeout.AutoSize = true;
            this.labelDimseTimeout.Location = new System.Drawing.Point(40, 110);
            this.labelDimseTimeout.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelDimseTimeout.Name = "labelDimseTimeout";
            this.labelDimseTimeout.Size = new System.Drawing.Size(126, 20);
            this.labelDimseTimeout.TabIndex = 7;
            this.labelDimseTimeout.Text = "DIMSE Timeout:";
            // 
            // labelSocketTimeout
            // 
            this.labelSocketTimeout.AutoSize = true;
            this.labelSocketTimeout.Location = new System.Drawing.Point(40, 74);
            this.labelSocketTimeout.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSocketTimeout.Name = "labelSocketTimeout";
            this.labelSocketTimeout.Size = new System.Drawing.Size(124, 20);
            this.labelSocketTimeout.TabIndex = 6;
            this.labelSocketTimeout.Text = "Socket Timeout:";
            // 
            // labelMaxPduSize
            // 
            this.labelMaxPduSize.AutoSize = true;
            this.labelMaxPduSize.Location = new System.Drawing.Point(40, 38);
            this.labelMaxPduSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMaxPduSize.Name = "labelMaxPduSize";
            this.labelMaxPduSize.Size = new System.Drawing.Size(153, 20);
            this.labelMaxPduSize.TabIndex = 5;
            this.labelMaxPduSize.Text = "Maximum PDU Size:";
            // 
            // nuMaxPduSize
            // 
            this.nuMaxPduSize.Location = new System.Drawing.Point(208, 35);
            this.nuMaxPduSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nuMaxPduSize.Maximum = new decimal(new int[] {
            16777216,
            0,
            0,
            0});
            this.nuMaxPduSize.Name = "nuMaxPduSize";
            this.nuMaxPduSize.Size = new System.Drawing.Size(277, 26);
            this.nuMaxPduSize.TabIndex = 0;
            this.nuMaxPduSize.Value = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            // 
            // rulesTabPage
            // 
            this.rulesTabPage.Controls.Add(this.bttnDeleteRule);
            this.rulesTabPage.Controls.Add(this.bttnAddRule);
            this.rulesTabPage.Controls.Add(this.listviewRules);
            this.rulesTabPage.Controls.Add(this.bttnRuleSettings);
            this.rulesTabPage.Location = new System.Drawing.Point(4, 29);
            this.rulesTabPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rulesTabPage.Name = "rulesTabPage";
            this.rulesTabPage.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rulesTabPage.Size = new System.Drawing.Size(716, 505);
            this.rulesTabPage.TabIndex = 3;
            this.rulesTabPage.Text = "Rules";
            this.rulesTabPage.UseVisualStyleBackColor = true;
            // 
            // bttnDeleteRule
            // 
            this.bttnDeleteRule.Location = new System.Drawing.Point(164, 442);
            this.bttnDeleteRule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bttnDeleteRule.Name = "bttnDeleteRule";
            this.bttnDeleteRule.Size = new System.Drawing.Size(146, 35);
            this.bttnDeleteRule.TabIndex = 2;
            this.bttnDeleteRule.Text = "&Delete";
            this.bttnDeleteRule.UseVisualStyleBackColor = true;
            this.bttnDeleteRule.Click += new System.EventHandler(this.OnClickDeleteRule);
            // 
            // bttnAddRule
            // 
            this.bttnAddRule.Location = new System.Drawing.Point(8, 442);
            this.bttnAddRule.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bttnAddRule.Name = "bttnAddRule";
            this.bttnAddRule.Size = new System.Drawing.Size(146, 35);
            this.bttnAddRule.TabIndex = 1;
            this.bttnAddRule.Text = "&Add Rule";
            this.bttnAddRule.UseVisualStyleBackColor = true;
            this.bttnAddRule.Click += new System.EventHandler(this.OnClickAddRule);
            // 
            // listviewRules
            // 
            this.listviewRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPrinterAE,
            this.colPrinterPort,
            this.colPrinterName});
            this.listviewRules.FullRowSelect = true;
            this.listviewRules.HideSelection = false;
            this.listviewRules.Location = new System.Drawing.Point(8, 8);
            this.listviewRules.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listviewRules.MultiSelect = false;
            this.listviewRules.Name = "listviewRules";
            this.listviewRules.Size = new System.Drawing.Size(694, 420);
            this.listviewRules.TabIndex = 0;
            this.listviewRules.UseCompatibleStateImageBehavior = false;
            this.listviewRules.View = System.Windows.Forms.View.Details;
            // 
            // colPrinterAE
            // 
            this.colPrinterAE.Text = "AE Title";
            this.colPrinterAE.Width = 150;
            // 
            // colPrinterPort
            // 
            this.colPrinterPort.Text = "Port";
            this.colPrinterPort.Width = 80;
            // 
            // colPrinterName
            // 
            this.colPrinterName.Text = "Printer";
            this.colPrinterName.Width = 230;
            // 
            // bttnRuleSettings
            // 
            this.bttnRuleSettings.Location = new System.Drawing.Point(558, 442);
            this.bttnRuleSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.bttnRuleSettings.Name = "bttnRuleSettings";
            this.bttnRuleSettings.Size = new System.Drawing.Size(146, 35);
            this.bttnRuleSettings.TabIndex = 3;
            this.bttnRuleSettings.Text = "Rule Settings";
            this.bttnRuleSettings.UseVisualStyleBackColor = true;
            this.bttnRuleSettings.Click += new System.EventHandler(this.OnClickRuleSettings);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(482, 553);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 35);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(602, 553);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 35);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // SetupForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(734, 630);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.setupTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            this.setupTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.groupBoxAdministrator.ResumeLayout(false);
            this.groupBoxPrintedPages.ResumeLayout(false);
            this.groupBoxPrintedPages.PerformLayout();
            this.groupBoxLicense.ResumeLayout(false);
            this.groupBoxLicense.PerformLayout();
            this.groupboxDicomSettings.ResumeLayout(false);
            this.groupboxDicomSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDimseTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSocketTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMaxPduSize)).EndInit();
            this.rulesTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
