/*
 * Edits one DicomRuleConfiguration through a tabbed modal dialog. The constructor builds the
 * controls, gives them default selections, and then overwrites those defaults with the stored
 * values. Until OK is pressed, printer and font choices are held in private fields and the full
 * logo path in the logo text box's Tag. OnOK checks the AE title, the uniqueness of the AE title
 * and port, and the printer, keeping the dialog open on the first failure. Only when every check
 * passes does it write all controls back into the same configuration object and set
 * DialogResult.OK; Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace DicomPrintServer
{
    public class RuleSettingsForm : Form
    {
        #region Constructor(s)

        /// <summary>
        /// The configuration is edited in place, so callers see the new values through this same
        /// object. edit tells OnOK whether to leave this configuration out of the AE title/port
        /// duplicate check.
        /// </summary>
        public RuleSettingsForm(DicomRuleConfiguration configuration, bool edit)
        {
            _configuration = configuration;
            _editMode = edit;

            // InitializeComponent must run first because every later step touches its controls.
            // The defaults set next survive only where a stored value matches no radio button.
            InitializeComponent();
            InitializeControls();

            // set everything
            PopulateGeneral();
            PopulateLogo();
            PopulatePaper();
            PopulateProcessing();
        }
        #endregion

        #region General Tab

        private void InitializeControls()
        {
            comboBoxBorder.SelectedIndex = 0;
            comboBoxEmptyImages.SelectedIndex = 0;
            radioButtonLogoLeft.Checked = true;
            radioButtonHeaderLeft.Checked = true;
            comboBox8x10.SelectedIndex = 0;
            comboBox10x12.SelectedIndex = 0;
            comboBox11x14.SelectedIndex = 0;
            comboBox14x17.SelectedIndex = 0;
            comboBoxA3.SelectedIndex = 0;
            comboBoxA4.SelectedIndex = 0;
        }

        private void PopulateGeneral()
        {
            // Port must lie in nuPort's 1..65535 range, and the color indexes must fit the
            // two-entry lists (0 White, 1 Black). NumericUpDown.Value and ComboBox.SelectedIndex
            // throw ArgumentOutOfRangeException outside their ranges.
            nuPort.Value = _configuration.Port;
            textboxAeTitle.Text = _configuration.AeTitle;
            // Without stored printer settings, _printerSettings stays null and the name box stays
            // empty, so OnOK refuses until a printer is picked.
            if (_configuration.PrinterSettings != null )
            {
                _printerSettings = _configuration.PrinterSettings;
                textboxPrinterName.Text = _configuration.PrinterSettings.PrinterName;
            }

            // Color Translation
            comboBoxBorder.SelectedIndex = _configuration.BorderColor;
            comboBoxEmptyImages.SelectedIndex = _configuration.EmptyImagesColor;

            // Color modes
            checkBoxForceGrayscale.Checked = _configuration.ForceGrayscale;
        }

        private void OnSelectPrinter(object sender, System.EventArgs e)
        {
            using (PrintDialog printDialog = new PrintDialog() )
            {
                printDialog.UseEXDialog = true;
                // The dialog opens on a copy of the stored printer, as it writes the choice into
                // the settings it is given. A new choice goes only into _printerSettings, so the
                // configuration changes only on OK.
                if ( _configuration.PrinterSettings != null )
                {
                    printDialog.PrinterSettings = (PrinterSettings)_configuration.PrinterSettings.Clone();
                }

                // On Cancel, _printerSettings and the name box keep their previous values.
                if ( printDialog.ShowDialog(this) == DialogResult.OK )
                {
                    _printerSettings = printDialog.PrinterSettings;
                    textboxPrinterName.Text = _printerSettings.PrinterName;
                }
            }
        }
        #endregion

        #region Logo Tab
        private void PopulateLogo()
        {
            // Dimsension of header and footer
            numericUpDownHeaderDimsension.Value = (decimal)_configuration.HeaderDimsension;
            numericUpDownFooterDimsension.Value = (decimal)_configuration.FooterDimsension;

            // Logo
            textboxLogoFile.Text = Path.GetFileName(_configuration.LogoPath);
            // The box shows only the file name while Tag keeps the full path. OnOK stores Tag, not
            // Text, so any code that changes the logo must update both.
            textboxLogoFile.Tag = _configuration.LogoPath;
            // Logo codes are 0 left, 1 right, 2 center. Each line assigns Checked, so a stored 3
            // unchecks all three buttons, including the default left one, and OnOK then saves 0.
            radioButtonLogoLeft.Checked = (_configuration.LogoAlign == 0);
            radioButtonLogoRight.Checked = (_configuration.LogoAlign == 1);
            radioButtonLogoCenter.Checked = (_configuration.LogoAlign == 2);

            // Header
            textboxHeaderText.Text = _configuration.HeaderText;
            // Header codes are 0 left, 1 center, 2 right, the same order OnOK writes back.
            radioButtonHeaderLeft.Checked = (_configuration.HeaderAlign == 0);
            radioButtonHeaderCenter.Checked = (_configuration.HeaderAlign == 1);
            radioButtonHeaderRight.Checked = (_configuration.HeaderAlign == 2);
            // A null stored font leaves _headerFont null, which OnOK replaces with
            // SystemFonts.DefaultFont.
            if (_configuration.HeaderFont != null)
            {
                _headerFont = _configuration.HeaderFont;
            }

            // Footer
            textboxFooterText.Text = _configuration.FooterText;
            radioButtonFooterLeft.Checked = (_configuration.FooterAlign == 0);
            radioButtonFooterCenter.Checked = (_configuration.FooterAlign == 1);
            radioButtonFooterRight.Checked = (_configuration.FooterAlign == 2);
            if (_configuration.FooterFont != null)
            {
                _footerFont = _configuration.FooterFont;
            }
        }

        private void OnSelectLogoFile(object sender, System.EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog() )
            {
                openFileDialog.Filter = "Logo Files (*.bmp, *.jpg, *.tif, *.png)|*.bmp;*.jpg;*.jpeg;*.tif;*.png";
                openFileDialog.Title = "Select Logo File";
                if ( openFileDialog.ShowDialog() == DialogResult.OK )
                {
                    textboxLogoFile.Text = Path.GetFileName(openFileDialog.FileName);
                    textboxLogoFile.Tag = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Clearing puts an empty string in Tag, so OnOK saves LogoPath as an empty string, not
        /// null.
        /// </summary>
        private void OnClearLogoFile(object sender, System.EventArgs e)
        {
            textboxLogoFile.Text = String.Empty;
            textboxLogoFile.Tag = String.Empty;
        }

        /// <summary>
        /// The dialog starts from the stored header font, not from one picked earlier in this
        /// session. Only OK replaces _headerFont, and the configuration changes only when OnOK
        /// writes it back.
        /// </summary>
        private void OnSelectHeaderFont(object sender, System.EventArgs e)
        {
            using (FontDialog fontDialog = new FontDialog() )
            {
                if (_configuration.HeaderFont != null)
                {
                    fontDialog.Font = _configuration.HeaderFont;
                }

                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    _headerFont = fontDialog.Font;
                }
            }
        }

        /// <summary>
        /// Same flow as OnSelectHeaderFont, for the footer font.
        /// </summary>
        private void OnSelectFooterFont(object sender, System.EventArgs e)
        {
            using (FontDialog fontDialog = new FontDialog() )
            {
                if (_configuration.FooterFont != null)
                {
                    fontDialog.Font = _configuration.FooterFont;
                }

                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    _footerFont = fontDialog.Font;
                }
            }
        }

        #endregion

        #region Paper Tab
        /// <summary>
        /// Each stored value indexes its combo's list. For 8x10, 0 keeps 8INx10IN, 1 maps to
        /// 8INx12IN, 2 to A4 and 3 to A3. The A3 and A4 combos hold one entry each, so only 0 is
        /// valid there.
        /// </summary>
        private void PopulatePaper()
        {
            // Paper
            comboBox8x10.SelectedIndex = _configuration.PaperSize8INX10IN;
            comboBox8x12.SelectedIndex = _configuration.PaperSize8INX12IN;
            comboBox10x12.SelectedIndex = _configuration.PaperSize10INX12IN;
            comboBox11x14.SelectedIndex = _configuration.PaperSize11INX14IN;
            comboBox14x17.SelectedIndex = _configuration.PaperSize14INX17IN;
            comboBoxA3.SelectedIndex = _configuration.PaperSizeA3;
            comboBoxA4.SelectedIndex = _configuration.PaperSizeA4;

            // Margins
            numericUpDownTopMargin.Value = (decimal)_configuration.TopMargin;
            numericUpDownLeftMargin.Value = (decimal)_configuration.LeftMargin;
            numericUpDownRightMargin.Value = (decimal)_configuration.RightMargin;
            numericUpDownBottomMargin.Value = (decimal)_configuration.BottomMargin;
        }

        #endregion

        #region Processing Tab
        /// <summary>
        /// Each value must fit the designer limits of its box, for example brightness from -200 to
        /// 200. Gamma shows one decimal place and is the only setting that is not a whole number.
        /// </summary>
        private void PopulateProcessing()
        {
            numericUpDownBrightness.Value = (decimal)_configuration.Brightness;
            numericUpDownContrast.Value = (decimal)_configuration.Contrast;
            numericUpDownGamma.Value = (decimal)_configuration.Gamma;
            numericUpDownSmoothing.Value = (decimal)_configuration.Smoothing;
            numericUpDownMedian.Value = (decimal)_configuration.Median;
        }
        #endregion

        /// <summary>
        /// The checks run in the order AE title, duplicate AE title/port, printer. The first
        /// failure shows a message and returns before anything is written, so a rejected OK leaves
        /// the configuration unchanged.
        /// </summary>
        private void OnOK(object sender, System.EventArgs e)
        {
            // General
            decimal port = nuPort.Value;
            // Blank or whitespace-only titles are rejected. The text box limits entry to 16
            // characters, and the title is stored untrimmed.
            string aeTitle = textboxAeTitle.Text;
            if ( String.IsNullOrWhiteSpace(aeTitle) )
            {
                MessageBox.Show(this, "Please enter an AE title.", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // None keeps the dialog open so the user can correct the input; only an OK that
                // passes every check sets DialogResult.OK.
                DialogResult = DialogResult.None;
                return;
            }

            // In edit mode the rule being edited is left out, so its own title and port do not
            // count as a duplicate of itself.
            if (Configuration.Instance.FindPrinterWithAetOrPort(aeTitle, (int)port, _editMode ? _configuration : null) != null)
            {
                MessageBox.Show(this, "Please enter another combination of AE title and port because this one already exists.", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            if (_printerSettings == null)
            {
                MessageBox.Show(this, "Please select a printer.", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            // From here on, every setting is overwritten from its control, including settings the
            // user did not touch.
            _configuration.Port = (int)port;
            _configuration.AeTitle = aeTitle;
            _configuration.PrinterSettings = _printerSettings;

            // Color Translation
            _configuration.BorderColor = comboBoxBorder.SelectedIndex;
            _configuration.EmptyImagesColor = comboBoxEmptyImages.SelectedIndex;

            // Color modes
            _configuration.ForceGrayscale = checkBoxForceGrayscale.Checked;

            // Logo
            _configuration.HeaderDimsension = (int)numericUpDownHeaderDimsension.Value;
            _configuration.FooterDimsension = (int)numericUpDownFooterDimsension.Value;

            _configuration.LogoPath = (string)textboxLogoFile.Tag;
            // The logo buttons map back to 0 left, 1 right, 2 center. If none is checked, the
            // default 0 is saved.
            int logoAlign = 0;
            if (radioButtonLogoCenter.Checked)
            {
                logoAlign = 2;
            }
            else if (radioButtonLogoRight.Checked)
            {
                logoAlign = 1;
            }
            _configuration.LogoAlign = logoAlign;

            _configuration.HeaderText = textboxHeaderText.Text;
            // Header and footer use 1 for center and 2 for right, the reverse of the logo codes.
            int headerAlign = 0;
            if (radioButtonHeaderCenter.Checked)
            {
                headerAlign = 1;
            }
            else if (radioButtonHeaderRight.Checked)
            {
                headerAlign = 2;
            }
            _configuration.HeaderAlign = headerAlign;
            // A null font means none was stored and none was picked. It becomes
            // SystemFonts.DefaultFont, so after OK the configuration holds a font.
            _configuration.HeaderFont = _headerFont ?? SystemFonts.DefaultFont;

            _configuration.FooterText = textboxFooterText.Text;
            int footerAlign = 0;
            if (radioButtonFooterCenter.Checked)
            {
                footerAlign = 1;
            }
            else if (radioButtonFooterRight.Checked)
            {
                footerAlign = 2;
            }
            _configuration.FooterAlign = footerAlign;
            _configuration.FooterFont = _footerFont ?? SystemFonts.DefaultFont;

            // Paper
            _configuration.PaperSize8INX10IN = comboBox8x10.SelectedIndex;
            _configuration.PaperSize8INX12IN = comboBox8x12.SelectedIndex;
            _configuration.PaperSize10INX12IN = comboBox10x12.SelectedIndex;
            _configuration.PaperSize11INX14IN = comboBox11x14.SelectedIndex;
            _configuration.PaperSize14INX17IN = comboBox14x17.SelectedIndex;
            _configuration.PaperSizeA3 = comboBoxA3.SelectedIndex;
            _configuration.PaperSizeA4 = comboBoxA4.SelectedIndex;

            // Margins
            _configuration.TopMargin = (int)numericUpDownTopMargin.Value;
            // The decimal-to-int cast drops any fraction, so 10.7 would be stored as 10.
            _configuration.LeftMargin = (int)numericUpDownLeftMargin.Value;
            _configuration.RightMargin = (int)numericUpDownRightMargin.Value;
            _configuration.BottomMargin = (int)numericUpDownBottomMargin.Value;

            // Processing
            _configuration.Brightness = (int)numericUpDownBrightness.Value;
            _configuration.Contrast = (int)numericUpDownContrast.Value;
            // Gamma keeps its fraction by casting to float; the other processing values are stored
            // as ints.
            _configuration.Gamma = (float)numericUpDownGamma.Value;
            _configuration.Smoothing = (int)numericUpDownSmoothing.Value;
            _configuration.Median = (int)numericUpDownMedian.Value;

            // Set here and not by the button: Mono closes a modal form as soon as a button gives
            // it a result, before the checks above could keep it open.
            DialogResult = DialogResult.OK;
        }

        #region Dispose

        /// <summary>
        /// Disposes the components container when called from code rather than a finalizer. The
        /// base call then disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        
        #region Visual Designer Code

        /// <summary>
        /// Builds the four tabs and their controls. OK has no DialogResult and closes the form only
        /// through OnOK, while Cancel carries DialogResult.Cancel. AcceptButton and CancelButton
        /// bind Enter and Esc to these two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleSettingsForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ruleTabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxColorMode = new System.Windows.Forms.GroupBox();
            this.checkBoxForceGrayscale = new System.Windows.Forms.CheckBox();
            this.groupBoxColorTranslation = new System.Windows.Forms.GroupBox();
            this.comboBoxEmptyImages = new System.Windows.Forms.ComboBox();
            this.labelEmptyImages = new System.Windows.Forms.Label();
            this.comboBoxBorder = new System.Windows.Forms.ComboBox();
            this.labelBorder = new System.Windows.Forms.Label();
            this.groupBoxColorGeneral = new System.Windows.Forms.GroupBox();
            this.nuPort = new System.Windows.Forms.NumericUpDown();
            this.labelPort = new System.Windows.Forms.Label();
            this.textboxAeTitle = new System.Windows.Forms.TextBox();
            this.buttonSelectPrinter = new System.Windows.Forms.Button();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.textboxPrinterName = new System.Windows.Forms.TextBox();
            this.labelAeTitle = new System.Windows.Forms.Label();
            this.paperTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxPageMargins = new System.Windows.Forms.GroupBox();
            this.numericUpDownBottomMargin = new DicomPrintServer.NumericUpDownWithUnit();
            this.labelBottomMargin = new System.Windows.Forms.Label();
            this.numericUpDownRightMargin = new DicomPrintServer.NumericUpDownWithUnit();
            this.labelRightMargin = new System.Windows.Forms.Label();
            this.numericUpDownLeftMargin = new DicomPrintServer.NumericUpDownWithUnit();
            this.labelLeftMargin = new System.Windows.Forms.Label();
            this.numericUpDownTopMargin = new DicomPrintServer.NumericUpDownWithUnit();
            this.labelTopMargin = new System.Windows.Forms.Label();
            this.groupBoxPaperTranslation = new System.Windows.Forms.GroupBox();
            this.comboBoxA4 = new System.Windows.Forms.ComboBox();
            this.labelA4 = new System.Windows.Forms.Label();
            this.comboBox8x12 = new System.Windows.Forms.ComboBox();
            this.label8x12 = new System.Windows.Forms.Label();
            this.comboBoxA3 = new System.Windows.Forms.ComboBox();
            this.labelA3 = new System.Windows.Forms.Label();
            this.comboBox8x10 = new System.Windows.Forms.ComboBox();
            this.label8x10 = new System.Windows.Forms.Label();
            this.comboBox14x17 = new System.Windows.Forms.ComboBox();
            this.label14x17 = new System.Windows.Forms.Label();
            this.comboBox11x14 = new System.Windows.Forms.ComboBox();
            this.label11x14 = new System.Windows.Forms.Label();
            this.comboBox10x12 = new System.Windows.Forms.ComboBox();
            this.label10x12 = new System.Windows.Forms.Label();
            this.logoTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.buttonFooterFont = new System.Windows.Forms.Button();
            this.radioButtonFooterCenter = new System.Windows.Forms.RadioButton();
            this.radioButtonFooterRight = new System.Windows.Forms.RadioButton();
            this.labelFooterAlign = new System.Windows.Forms.Label();
            this.radioButtonFooterLeft = new System.Windows.Forms.RadioButton();
            this.textboxFooterText = new System.Windows.Forms.TextBox();
            this.labelFooterText = new System.Windows.Forms.Label();
            this.groupBoxHeader = new System.Windows.Forms.GroupBox();
            this.buttonHeaderFont = new System.Windows.Forms.Button();
            this.radioButtonHeaderCenter = new System.Windows.Forms.RadioButton();
            this.radioButtonHeaderRight = new System.Windows.Forms.RadioButton();
            this.labelHeaderAlign = new System.Windows.Forms.Label();
            this.radioButtonHeaderLeft = new System.Windows.Forms.RadioButton();
            this.textboxHeaderText = new System.Windows.Forms.TextBox();
            this.labelHeaderText = new System.Windows.Forms.Label();
            this.groupBoxLogo = new System.Windows.Forms.GroupBox();
            this.radioButtonLogoCenter = new System.Windows.Forms.RadioButton();
            this.radioButtonLogoRight = new System.Windows.Forms.RadioButton();
            this.labelLogoAlign = new System.Windows.Forms.Label();
            this.radioButtonLogoLeft = new System.Windows.Forms.RadioButton();
            this.buttonLogoClear = new System.Windows.Forms.Button();
            this.buttonLogoFile = new System.Windows.Forms.Button();
            this.textboxLogoFile = new System.Windows.Forms.TextBox();
            this.labelLogoFile = new System.Windows.Forms.Label();
            this.groupBoxHeaderFooterDimensions = new System.Windows.Forms.GroupBox();
            this.numericUpDownFooterDimsension = new DicomPrintServer.NumericUpDownWithUnit();
            this.labelFooterDimsension = new System.Windows.Forms.Label();
            this.numericUpDownHeaderDimsension = new DicomPrintServer.NumericUpDownWithUnit();
            this.labelHeaderDimsension = new System.Windows.Forms.Label();
            this.processingTabPage = new System.Windows.Forms.TabPage();
            this.groupBoxColorFilters = new System.Windows.Forms.GroupBox();
            this.numericUpDownMedian = new System.Windows.Forms.NumericUpDown();
            this.labelMedian = new System.Windows.Forms.Label();
            this.numericUpDownSmoothing = new System.Windows.Forms.NumericUpDown();
            this.labelSmoothing = new System.Windows.Forms.Label();
            this.numericUpDownBrightness = new System.Windows.Forms.NumericUpDown();
            this.labelBrightness = new System.Windows.Forms.Label();
            this.numericUpDownContrast = new System.Windows.Forms.NumericUpDown();
            this.labelContrast = new System.Windows.Forms.Label();
            this.numericUpDownGamma = new System.Windows.Forms.NumericUpDown();
            this.labelGamma = new System.Windows.Forms.Label();
            this.nuDicomPort = new System.Windows.Forms.NumericUpDown();
            this.nuMaxPduSize = new System.Windows.Forms.NumericUpDown();
            this.nuSocketTo = new System.Windows.Forms.NumericUpDown();
            this.nuDimseTo = new System.Windows.Forms.NumericUpDown();
            this.labelSystemId = new System.Windows.Forms.Label();
            this.labelLicense = new System.Windows.Forms.Label();
            this.colPrinterAE = new System.Windows.Forms.ColumnHeader();
            this.colPrinterName = new System.Windows.Forms.ColumnHeader();
            this.ruleTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.groupBoxColorMode.SuspendLayout();
            this.groupBoxColorTranslation.SuspendLayout();
            this.groupBoxColorGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuPort)).BeginInit();
            this.paperTabPage.SuspendLayout();
            this.groupBoxPageMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottomMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMargin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMargin)).BeginInit();
            this.groupBoxPaperTranslation.SuspendLayout();
            this.logoTabPage.SuspendLayout();
            this.groupBoxFooter.SuspendLayout();
            this.groupBoxHeader.SuspendLayout();
            this.groupBoxLogo.SuspendLayout();
            this.groupBoxHeaderFooterDimensions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFooterDimsension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeaderDimsension)).BeginInit();
            this.processingTabPage.SuspendLayout();
            this.groupBoxColorFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMedian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmoothing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDicomPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMaxPduSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSocketTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDimseTo)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(624, 658);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(112, 35);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(502, 658);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(112, 35);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ruleTabControl
            // 
            this.ruleTabControl.Controls.Add(this.generalTabPage);
            this.ruleTabControl.Controls.Add(this.paperTabPage);
            this.ruleTabControl.Controls.Add(this.logoTabPage);
            this.ruleTabControl.Controls.Add(this.processingTabPage);
            this.ruleTabControl.Location = new System.Drawing.Point(18, 18);
            this.ruleTabControl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ruleTabControl.Name = "ruleTabControl";
            this.ruleTabControl.SelectedIndex = 0;
            this.ruleTabControl.Size = new System.Drawing.Size(724, 631);
            this.ruleTabControl.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.groupBoxColorMode);
            this.generalTabPage.Controls.Add(this.groupBoxColorTranslation);
            this.generalTabPage.Controls.Add(this.groupBoxColorGeneral);
            this.generalTabPage.Location = new System.Drawing.Point(4, 29);
            this.generalTabPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.generalTabPage.Size = new System.Drawing.Size(716, 598);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxColorMode
            // 
            this.groupBoxColorMode.Controls.Add(this.checkBoxForceGrayscale);
            this.groupBoxColorMode.Location = new System.Drawing.Point(8, 335);
            this.groupBoxColorMode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorMode.Name = "groupBoxColorMode";
            this.groupBoxColorMode.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorMode.Size = new System.Drawing.Size(512, 85);
            this.groupBoxColorMode.TabIndex = 1;
            this.groupBoxColorMode.TabStop = false;
            this.groupBoxColorMode.Text = "Mode";
            // 
            // checkBoxForceGrayscale
            // 
            this.checkBoxForceGrayscale.AutoSize = true;
            this.checkBoxForceGrayscale.Location = new System.Drawing.Point(44, 37);
            this.checkBoxForceGrayscale.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxForceGrayscale.Name = "checkBoxForceGrayscale";
            this.checkBoxForceGrayscale.Size = new System.Drawing.Size(151, 24);
            this.checkBoxForceGrayscale.TabIndex = 5;
            this.checkBoxForceGrayscale.Text = "Force Grayscale";
            this.checkBoxForceGrayscale.UseVisualStyleBackColor = true;
            // 
            // groupBoxColorTranslation
            // 
            this.groupBoxColorTranslation.Controls.Add(this.comboBoxEmptyImages);
            this.groupBoxColorTranslation.Controls.Add(this.labelEmptyImages);
            this.groupBoxColorTranslation.Controls.Add(this.comboBoxBorder);
            this.groupBoxColorTranslation.Controls.Add(this.labelBorder);
            this.groupBoxColorTranslation.Location = new System.Drawing.Point(8, 187);
            this.groupBoxColorTranslation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorTranslation.Name = "groupBoxColorTranslation";
            this.groupBoxColorTranslation.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorTranslation.Size = new System.Drawing.Size(512, 138);
            this.groupBoxColorTranslation.TabIndex = 2;
            this.groupBoxColorTranslation.TabStop = false;
            this.groupBoxColorTranslation.Text = "Color Translation";
            // 
            // comboBoxEmptyImages
            // 
            this.comboBoxEmptyImages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEmptyImages.FormattingEnabled = true;
            this.comboBoxEmptyImages.Items.AddRange(new object[] {
            "White",
            "Black"});
            this.comboBoxEmptyImages.Location = new System.Drawing.Point(158, 77);
            this.comboBoxEmptyImages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxEmptyImages.Name = "comboBoxEmptyImages";
            this.comboBoxEmptyImages.Size = new System.Drawing.Size(332, 28);
            this.comboBoxEmptyImages.TabIndex = 4;
            // 
            // labelEmptyImages
            // 
            this.labelEmptyImages.AutoSize = true;
            this.labelEmptyImages.Location = new System.Drawing.Point(40, 82);
            this.labelEmptyImages.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelEmptyImages.Name = "labelEmptyImages";
            this.labelEmptyImages.Size = new System.Drawing.Size(115, 20);
            this.labelEmptyImages.TabIndex = 0;
            this.labelEmptyImages.Text = "Empty Images:";
            // 
            // comboBoxBorder
            // 
            this.comboBoxBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBorder.FormattingEnabled = true;
            this.comboBoxBorder.Items.AddRange(new object[] {
            "White",
            "Black"});
            this.comboBoxBorder.Location = new System.Drawing.Point(158, 35);
            this.comboBoxBorder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxBorder.Name = "comboBoxBorder";
            this.comboBoxBorder.Size = new System.Drawing.Size(332, 28);
            this.comboBoxBorder.TabIndex = 3;
            // 
            // labelBorder
            // 
            this.labelBorder.AutoSize = true;
            this.labelBorder.Location = new System.Drawing.Point(40, 40);
            this.labelBorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.Size = new System.Drawing.Size(61, 20);
            this.labelBorder.TabIndex = 0;
            this.labelBorder.Text = "Border:";
            // 
            // groupBoxColorGeneral
            // 
            this.groupBoxColorGeneral.Controls.Add(this.nuPort);
            this.groupBoxColorGeneral.Controls.Add(this.labelPort);
            this.groupBoxColorGeneral.Controls.Add(this.textboxAeTitle);
            this.groupBoxColorGeneral.Controls.Add(this.buttonSelectPrinter);
            this.groupBoxColorGeneral.Controls.Add(this.labelPrinter);
            this.groupBoxColorGeneral.Controls.Add(this.textboxPrinterName);
            this.groupBoxColorGeneral.Controls.Add(this.labelAeTitle);
            this.groupBoxColorGeneral.Location = new System.Drawing.Point(8, 8);
            this.groupBoxColorGeneral.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorGeneral.Name = "groupBoxColorGeneral";
            this.groupBoxColorGeneral.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorGeneral.Size = new System.Drawing.Size(512, 168);
            this.groupBoxColorGeneral.TabIndex = 0;
            this.groupBoxColorGeneral.TabStop = false;
            this.groupBoxColorGeneral.Text = "General";
            // 
            // nuPort
            // 
            this.nuPort.Location = new System.Drawing.Point(132, 40);
            this.nuPort.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nuPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nuPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuPort.Name = "nuPort";
            this.nuPort.Size = new System.Drawing.Size(358, 26);
            this.nuPort.TabIndex = 0;
            this.nuPort.Value = new decimal(new int[] {
            104,
            0,
            0,
            0});
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(40, 42);
            this.labelPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(42, 20);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Port:";
            // 
            // textboxAeTitle
            // 
            this.textboxAeTitle.Location = new System.Drawing.Point(132, 76);
            this.textboxAeTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textboxAeTitle.MaxLength = 16;
            this.textboxAeTitle.Name = "textboxAeTitle";
            this.textboxAeTitle.Size = new System.Drawing.Size(358, 26);
            this.textboxAeTitle.TabIndex = 1;
            // 
            // buttonSelectPrinter
            // 
            this.buttonSelectPrinter.Location = new System.Drawing.Point(440, 112);
            this.buttonSelectPrinter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSelectPrinter.Name = "buttonSelectPrinter";
            this.buttonSelectPrinter.Size = new System.Drawing.Size(50, 32);
            this.buttonSelectPrinter.TabIndex = 2;
            this.buttonSelectPrinter.Text = "...";
            this.buttonSelectPrinter.UseVisualStyleBackColor = true;
            this.buttonSelectPrinter.Click += new System.EventHandler(this.OnSelectPrinter);
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(40, 121);
            this.labelPrinter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(59, 20);
            this.labelPrinter.TabIndex = 0;
            this.labelPrinter.Text = "Printer:";
            // 
            // textboxPrinterName
            // 
            this.textboxPrinterName.Location = new System.Drawing.Point(132, 116);
            this.textboxPrinterName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textboxPrinterName.Name = "textboxPrinterName";
            this.textboxPrinterName.ReadOnly = true;
            this.textboxPrinterName.Size = new System.Drawing.Size(298, 26);
            this.textboxPrinterName.TabIndex = 0;
            this.textboxPrinterName.TabStop = false;
            // 
            // labelAeTitle
            // 
            this.labelAeTitle.AutoSize = true;
            this.labelAeTitle.Location = new System.Drawing.Point(40, 80);
            this.labelAeTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAeTitle.Name = "labelAeTitle";
            this.labelAeTitle.Size = new System.Drawing.Size(68, 20);
            this.labelAeTitle.TabIndex = 0;
            this.labelAeTitle.Text = "AE Title:";
            // 
            // paperTabPage
            // 
            this.paperTabPage.Controls.Add(this.groupBoxPageMargins);
            this.paperTabPage.Controls.Add(this.groupBoxPaperTranslation);
            this.paperTabPage.Location = new System.Drawing.Point(4, 29);
            this.paperTabPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.paperTabPage.Name = "paperTabPage";
            this.paperTabPage.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.paperTabPage.Size = new System.Drawing.Size(716, 598);
            this.paperTabPage.TabIndex = 2;
            this.paperTabPage.Text = "Paper";
            this.paperTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxPageMargins
            // 
            this.groupBoxPageMargins.Controls.Add(this.numericUpDownBottomMargin);
            this.groupBoxPageMargins.Controls.Add(this.labelBottomMargin);
            this.groupBoxPageMargins.Controls.Add(this.numericUpDownRightMargin);
            this.groupBoxPageMargins.Controls.Add(this.labelRightMargin);
            this.groupBoxPageMargins.Controls.Add(this.numericUpDownLeftMargin);
            this.groupBoxPageMargins.Controls.Add(this.labelLeftMargin);
            this.groupBoxPageMargins.Controls.Add(this.numericUpDownTopMargin);
            this.groupBoxPageMargins.Controls.Add(this.labelTopMargin);
            this.groupBoxPageMargins.Location = new System.Drawing.Point(8, 346);
            this.groupBoxPageMargins.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxPageMargins.Name = "groupBoxPageMargins";
            this.groupBoxPageMargins.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxPageMargins.Size = new System.Drawing.Size(450, 211);
            this.groupBoxPageMargins.TabIndex = 1;
            this.groupBoxPageMargins.TabStop = false;
            this.groupBoxPageMargins.Text = "Page Margins";
            // 
            // numericUpDownBottomMargin
            // 
            this.numericUpDownBottomMargin.Location = new System.Drawing.Point(158, 155);
            this.numericUpDownBottomMargin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownBottomMargin.Name = "numericUpDownBottomMargin";
            this.numericUpDownBottomMargin.Size = new System.Drawing.Size(230, 26);
            this.numericUpDownBottomMargin.TabIndex = 10;
            this.numericUpDownBottomMargin.Unit = "mm";
            this.numericUpDownBottomMargin.UnitFirst = false;
            this.numericUpDownBottomMargin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelBottomMargin
            // 
            this.labelBottomMargin.AutoSize = true;
            this.labelBottomMargin.Location = new System.Drawing.Point(50, 158);
            this.labelBottomMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBottomMargin.Name = "labelBottomMargin";
            this.labelBottomMargin.Size = new System.Drawing.Size(65, 20);
            this.labelBottomMargin.TabIndex = 0;
            this.labelBottomMargin.Text = "Bottom:";
            // 
            // numericUpDownRightMargin
            // 
            this.numericUpDownRightMargin.Location = new System.Drawing.Point(158, 115);
            this.numericUpDownRightMargin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownRightMargin.Name = "numericUpDownRightMargin";
            this.numericUpDownRightMargin.Size = new System.Drawing.Size(230, 26);
            this.numericUpDownRightMargin.TabIndex = 9;
            this.numericUpDownRightMargin.Unit = "mm";
            this.numericUpDownRightMargin.UnitFirst = false;
            this.numericUpDownRightMargin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelRightMargin
            // 
            this.labelRightMargin.AutoSize = true;
            this.labelRightMargin.Location = new System.Drawing.Point(50, 118);
            this.labelRightMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelRightMargin.Name = "labelRightMargin";
            this.labelRightMargin.Size = new System.Drawing.Size(51, 20);
            this.labelRightMargin.TabIndex = 0;
            this.labelRightMargin.Text = "Right:";
            // 
            // numericUpDownLeftMargin
            // 
            this.numericUpDownLeftMargin.Location = new System.Drawing.Point(158, 74);
            this.numericUpDownLeftMargin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownLeftMargin.Name = "numericUpDownLeftMargin";
            this.numericUpDownLeftMargin.Size = new System.Drawing.Size(230, 26);
            this.numericUpDownLeftMargin.TabIndex = 8;
            this.numericUpDownLeftMargin.Unit = "mm";
            this.numericUpDownLeftMargin.UnitFirst = false;
            this.numericUpDownLeftMargin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelLeftMargin
            // 
            this.labelLeftMargin.AutoSize = true;
            this.labelLeftMargin.Location = new System.Drawing.Point(50, 78);
            this.labelLeftMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLeftMargin.Name = "labelLeftMargin";
            this.labelLeftMargin.Size = new System.Drawing.Size(41, 20);
            this.labelLeftMargin.TabIndex = 0;
            this.labelLeftMargin.Text = "Left:";
            // 
            // numericUpDownTopMargin
            // 
            this.numericUpDownTopMargin.Location = new System.Drawing.Point(158, 35);
            this.numericUpDownTopMargin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownTopMargin.Name = "numericUpDownTopMargin";
            this.numericUpDownTopMargin.Size = new System.Drawing.Size(230, 26);
            this.numericUpDownTopMargin.TabIndex = 7;
            this.numericUpDownTopMargin.Unit = "mm";
            this.numericUpDownTopMargin.UnitFirst = false;
            this.numericUpDownTopMargin.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // labelTopMargin
            // 
            this.labelTopMargin.AutoSize = true;
            this.labelTopMargin.Location = new System.Drawing.Point(50, 38);
            this.labelTopMargin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTopMargin.Name = "labelTopMargin";
            this.labelTopMargin.Size = new System.Drawing.Size(40, 20);
            this.labelTopMargin.TabIndex = 0;
            this.labelTopMargin.Text = "Top:";
            // 
            // groupBoxPaperTranslation
            // 
            this.groupBoxPaperTranslation.Controls.Add(this.comboBoxA4);
            this.groupBoxPaperTranslation.Controls.Add(this.labelA4);
            this.groupBoxPaperTranslation.Controls.Add(this.comboBox8x12);
            this.groupBoxPaperTranslation.Controls.Add(this.label8x12);
            this.groupBoxPaperTranslation.Controls.Add(this.comboBoxA3);
            this.groupBoxPaperTranslation.Controls.Add(this.labelA3);
            this.groupBoxPaperTranslation.Controls.Add(this.comboBox8x10);
            this.groupBoxPaperTranslation.Controls.Add(this.label8x10);
            this.groupBoxPaperTranslation.Controls.Add(this.comboBox14x17);
            this.groupBoxPaperTranslation.Controls.Add(this.label14x17);
            this.groupBoxPaperTranslation.Controls.Add(this.comboBox11x14);
            this.groupBoxPaperTranslation.Controls.Add(this.label11x14);
            this.groupBoxPaperTranslation.Controls.Add(this.comboBox10x12);
            this.groupBoxPaperTranslation.Controls.Add(this.label10x12);
            this.groupBoxPaperTranslation.Location = new System.Drawing.Point(8, 8);
            this.groupBoxPaperTranslation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxPaperTranslation.Name = "groupBoxPaperTranslation";
            this.groupBoxPaperTranslation.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxPaperTranslation.Size = new System.Drawing.Size(450, 326);
            this.groupBoxPaperTranslation.TabIndex = 0;
            this.groupBoxPaperTranslation.TabStop = false;
            this.groupBoxPaperTranslation.Text = "Paper Translation";
            // 
            // comboBoxA4
            // 
            this.comboBoxA4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxA4.FormattingEnabled = true;
            this.comboBoxA4.Items.AddRange(new object[] {
            "A4 (210mm x 297mm)"});
            this.comboBoxA4.Location = new System.Drawing.Point(158, 274);
            this.comboBoxA4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxA4.Name = "comboBoxA4";
            this.comboBoxA4.Size = new System.Drawing.Size(228, 28);
            this.comboBoxA4.TabIndex = 6;
            // 
            // labelA4
            // 
            this.labelA4.AutoSize = true;
            this.labelA4.Location = new System.Drawing.Point(48, 278);
            this.labelA4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelA4.Name = "labelA4";
            this.labelA4.Size = new System.Drawing.Size(33, 20);
            this.labelA4.TabIndex = 0;
            this.labelA4.Text = "A4:";
            // 
            // comboBox8x12
            // 
            this.comboBox8x12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8x12.FormattingEnabled = true;
            this.comboBox8x12.Items.AddRange(new object[] {
            "8INx12IN (203mm x 305mm)",
            "A4 (210mm x 297mm)",
            "A3 (297mm x 420mm)"});
            this.comboBox8x12.Location = new System.Drawing.Point(160, 73);
            this.comboBox8x12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox8x12.Name = "comboBox8x12";
            this.comboBox8x12.Size = new System.Drawing.Size(228, 28);
            this.comboBox8x12.TabIndex = 1;
            // 
            // label8x12
            // 
            this.label8x12.AutoSize = true;
            this.label8x12.Location = new System.Drawing.Point(48, 77);
            this.label8x12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8x12.Name = "label8x12";
            this.label8x12.Size = new System.Drawing.Size(91, 20);
            this.label8x12.TabIndex = 0;
            this.label8x12.Text = "8IN X 12IN:";
            // 
            // comboBoxA3
            // 
            this.comboBoxA3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxA3.FormattingEnabled = true;
            this.comboBoxA3.Items.AddRange(new object[] {
            "A3 (297mm x 420mm)"});
            this.comboBoxA3.Location = new System.Drawing.Point(158, 236);
            this.comboBoxA3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBoxA3.Name = "comboBoxA3";
            this.comboBoxA3.Size = new System.Drawing.Size(228, 28);
            this.comboBoxA3.TabIndex = 5;
            // 
            // labelA3
            // 
            this.labelA3.AutoSize = true;
            this.labelA3.Location = new System.Drawing.Point(48, 240);
            this.labelA3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelA3.Name = "labelA3";
            this.labelA3.Size = new System.Drawing.Size(33, 20);
            this.labelA3.TabIndex = 0;
            this.labelA3.Text = "A3:";
            // 
            // comboBox8x10
            // 
            this.comboBox8x10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8x10.FormattingEnabled = true;
            this.comboBox8x10.Items.AddRange(new object[] {
            "8INx10IN (203mm x 254mm)",
            "8INx12IN (203mm x 305mm)",
            "A4 (210mm x 297mm)",
            "A3 (297mm x 420mm)"});
            this.comboBox8x10.Location = new System.Drawing.Point(158, 35);
            this.comboBox8x10.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox8x10.Name = "comboBox8x10";
            this.comboBox8x10.Size = new System.Drawing.Size(228, 28);
            this.comboBox8x10.TabIndex = 0;
            // 
            // label8x10
            // 
            this.label8x10.AutoSize = true;
            this.label8x10.Location = new System.Drawing.Point(48, 40);
            this.label8x10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8x10.Name = "label8x10";
            this.label8x10.Size = new System.Drawing.Size(91, 20);
            this.label8x10.TabIndex = 0;
            this.label8x10.Text = "8IN X 10IN:";
            // 
            // comboBox14x17
            // 
            this.comboBox14x17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox14x17.FormattingEnabled = true;
            this.comboBox14x17.Items.AddRange(new object[] {
            "13INx17IN (330mm x 431mm)",
            "A4 (210mm x 297mm)",
            "A3 (297mm x 420mm)"});
            this.comboBox14x17.Location = new System.Drawing.Point(158, 194);
            this.comboBox14x17.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox14x17.Name = "comboBox14x17";
            this.comboBox14x17.Size = new System.Drawing.Size(228, 28);
            this.comboBox14x17.TabIndex = 4;
            // 
            // label14x17
            // 
            this.label14x17.AutoSize = true;
            this.label14x17.Location = new System.Drawing.Point(48, 199);
            this.label14x17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14x17.Name = "label14x17";
            this.label14x17.Size = new System.Drawing.Size(100, 20);
            this.label14x17.TabIndex = 0;
            this.label14x17.Text = "14IN X 17IN:";
            // 
            // comboBox11x14
            // 
            this.comboBox11x14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11x14.FormattingEnabled = true;
            this.comboBox11x14.Items.AddRange(new object[] {
            "11INx14IN (279mm x 356mm)",
            "A4 (210mm x 297mm)",
            "A3 (297mm x 420mm)"});
            this.comboBox11x14.Location = new System.Drawing.Point(158, 152);
            this.comboBox11x14.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox11x14.Name = "comboBox11x14";
            this.comboBox11x14.Size = new System.Drawing.Size(228, 28);
            this.comboBox11x14.TabIndex = 3;
            // 
            // label11x14
            // 
            this.label11x14.AutoSize = true;
            this.label11x14.Location = new System.Drawing.Point(48, 157);
            this.label11x14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11x14.Name = "label11x14";
            this.label11x14.Size = new System.Drawing.Size(100, 20);
            this.label11x14.TabIndex = 0;
            this.label11x14.Text = "11IN X 14IN:";
            // 
            // comboBox10x12
            // 
            this.comboBox10x12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10x12.FormattingEnabled = true;
            this.comboBox10x12.Items.AddRange(new object[] {
            "10INX12IN (254 mm x 305mm)",
            "A4 (210mm x 297mm)",
            "A3 (297mm x 420mm)"});
            this.comboBox10x12.Location = new System.Drawing.Point(158, 110);
            this.comboBox10x12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.comboBox10x12.Name = "comboBox10x12";
            this.comboBox10x12.Size = new System.Drawing.Size(228, 28);
            this.comboBox10x12.TabIndex = 2;
            // 
            // label10x12
            // 
            this.label10x12.AutoSize = true;
            this.label10x12.Location = new System.Drawing.Point(48, 116);
            this.label10x12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10x12.Name = "label10x12";
            this.label10x12.Size = new System.Drawing.Size(100, 20);
            this.label10x12.TabIndex = 0;
            this.label10x12.Text = "10IN X 12IN:";
            // 
            // logoTabPage
            // 
            this.logoTabPage.Controls.Add(this.groupBoxFooter);
            this.logoTabPage.Controls.Add(this.groupBoxHeader);
            this.logoTabPage.Controls.Add(this.groupBoxLogo);
            this.logoTabPage.Controls.Add(this.groupBoxHeaderFooterDimensions);
            this.logoTabPage.Location = new System.Drawing.Point(4, 29);
            this.logoTabPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.logoTabPage.Name = "logoTabPage";
            this.logoTabPage.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.logoTabPage.Size = new System.Drawing.Size(716, 598);
            this.logoTabPage.TabIndex = 4;
            this.logoTabPage.Text = "Logo";
            this.logoTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Controls.Add(this.buttonFooterFont);
            this.groupBoxFooter.Controls.Add(this.radioButtonFooterCenter);
            this.groupBoxFooter.Controls.Add(this.radioButtonFooterRight);
            this.groupBoxFooter.Controls.Add(this.labelFooterAlign);
            this.groupBoxFooter.Controls.Add(this.radioButtonFooterLeft);
            this.groupBoxFooter.Controls.Add(this.textboxFooterText);
            this.groupBoxFooter.Controls.Add(this.labelFooterText);
            this.groupBoxFooter.Location = new System.Drawing.Point(8, 425);
            this.groupBoxFooter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxFooter.Size = new System.Drawing.Size(630, 134);
            this.groupBoxFooter.TabIndex = 0;
            this.groupBoxFooter.TabStop = false;
            this.groupBoxFooter.Text = "Footer";
            // 
            // buttonFooterFont
            // 
            this.buttonFooterFont.Location = new System.Drawing.Point(530, 38);
            this.buttonFooterFont.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonFooterFont.Name = "buttonFooterFont";
            this.buttonFooterFont.Size = new System.Drawing.Size(50, 34);
            this.buttonFooterFont.TabIndex = 12;
            this.buttonFooterFont.Text = "...";
            this.buttonFooterFont.UseVisualStyleBackColor = true;
            this.buttonFooterFont.Click += new System.EventHandler(this.OnSelectFooterFont);
            // 
            // radioButtonFooterCenter
            // 
            this.radioButtonFooterCenter.AutoSize = true;
            this.radioButtonFooterCenter.Location = new System.Drawing.Point(278, 82);
            this.radioButtonFooterCenter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonFooterCenter.Name = "radioButtonFooterCenter";
            this.radioButtonFooterCenter.Size = new System.Drawing.Size(82, 24);
            this.radioButtonFooterCenter.TabIndex = 14;
            this.radioButtonFooterCenter.TabStop = true;
            this.radioButtonFooterCenter.Text = "Center";
            this.radioButtonFooterCenter.UseVisualStyleBackColor = true;
            // 
            // radioButtonFooterRight
            // 
            this.radioButtonFooterRight.AutoSize = true;
            this.radioButtonFooterRight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonFooterRight.Location = new System.Drawing.Point(452, 80);
            this.radioButtonFooterRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonFooterRight.Name = "radioButtonFooterRight";
            this.radioButtonFooterRight.Size = new System.Drawing.Size(72, 24);
            this.radioButtonFooterRight.TabIndex = 15;
            this.radioButtonFooterRight.TabStop = true;
            this.radioButtonFooterRight.Text = "Right";
            this.radioButtonFooterRight.UseVisualStyleBackColor = true;
            // 
            // labelFooterAlign
            // 
            this.labelFooterAlign.AutoSize = true;
            this.labelFooterAlign.Location = new System.Drawing.Point(50, 83);
            this.labelFooterAlign.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFooterAlign.Name = "labelFooterAlign";
            this.labelFooterAlign.Size = new System.Drawing.Size(48, 20);
            this.labelFooterAlign.TabIndex = 0;
            this.labelFooterAlign.Text = "Align:";
            // 
            // radioButtonFooterLeft
            // 
            this.radioButtonFooterLeft.AutoSize = true;
            this.radioButtonFooterLeft.Location = new System.Drawing.Point(126, 82);
            this.radioButtonFooterLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonFooterLeft.Name = "radioButtonFooterLeft";
            this.radioButtonFooterLeft.Size = new System.Drawing.Size(62, 24);
            this.radioButtonFooterLeft.TabIndex = 13;
            this.radioButtonFooterLeft.TabStop = true;
            this.radioButtonFooterLeft.Text = "Left";
            this.radioButtonFooterLeft.UseVisualStyleBackColor = true;
            // 
            // textboxFooterText
            // 
            this.textboxFooterText.Location = new System.Drawing.Point(126, 40);
            this.textboxFooterText.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textboxFooterText.Name = "textboxFooterText";
            this.textboxFooterText.Size = new System.Drawing.Size(400, 26);
            this.textboxFooterText.TabIndex = 11;
            // 
            // labelFooterText
            // 
            this.labelFooterText.AutoSize = true;
            this.labelFooterText.Location = new System.Drawing.Point(50, 44);
            this.labelFooterText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFooterText.Name = "labelFooterText";
            this.labelFooterText.Size = new System.Drawing.Size(43, 20);
            this.labelFooterText.TabIndex = 0;
            this.labelFooterText.Text = "Text:";
            // 
            // groupBoxHeader
            // 
            this.groupBoxHeader.Controls.Add(this.buttonHeaderFont);
            this.groupBoxHeader.Controls.Add(this.radioButtonHeaderCenter);
            this.groupBoxHeader.Controls.Add(this.radioButtonHeaderRight);
            this.groupBoxHeader.Controls.Add(this.labelHeaderAlign);
            this.groupBoxHeader.Controls.Add(this.radioButtonHeaderLeft);
            this.groupBoxHeader.Controls.Add(this.textboxHeaderText);
            this.groupBoxHeader.Controls.Add(this.labelHeaderText);
            this.groupBoxHeader.Location = new System.Drawing.Point(8, 282);
            this.groupBoxHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHeader.Name = "groupBoxHeader";
            this.groupBoxHeader.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHeader.Size = new System.Drawing.Size(630, 134);
            this.groupBoxHeader.TabIndex = 0;
            this.groupBoxHeader.TabStop = false;
            this.groupBoxHeader.Text = "Header";
            // 
            // buttonHeaderFont
            // 
            this.buttonHeaderFont.Location = new System.Drawing.Point(530, 38);
            this.buttonHeaderFont.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonHeaderFont.Name = "buttonHeaderFont";
            this.buttonHeaderFont.Size = new System.Drawing.Size(50, 34);
            this.buttonHeaderFont.TabIndex = 7;
            this.buttonHeaderFont.Text = "...";
            this.buttonHeaderFont.UseVisualStyleBackColor = true;
            this.buttonHeaderFont.Click += new System.EventHandler(this.OnSelectHeaderFont);
            // 
            // radioButtonHeaderCenter
            // 
            this.radioButtonHeaderCenter.AutoSize = true;
            this.radioButtonHeaderCenter.Location = new System.Drawing.Point(278, 82);
            this.radioButtonHeaderCenter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonHeaderCenter.Name = "radioButtonHeaderCenter";
            this.radioButtonHeaderCenter.Size = new System.Drawing.Size(82, 24);
            this.radioButtonHeaderCenter.TabIndex = 9;
            this.radioButtonHeaderCenter.TabStop = true;
            this.radioButtonHeaderCenter.Text = "Center";
            this.radioButtonHeaderCenter.UseVisualStyleBackColor = true;
            // 
            // radioButtonHeaderRight
            // 
            this.radioButtonHeaderRight.AutoSize = true;
            this.radioButtonHeaderRight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioButtonHeaderRight.Location = new System.Drawing.Point(452, 80);
            this.radioButtonHeaderRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonHeaderRight.Name = "radioButtonHeaderRight";
            this.radioButtonHeaderRight.Size = new System.Drawing.Size(72, 24);
            this.radioButtonHeaderRight.TabIndex = 10;
            this.radioButtonHeaderRight.TabStop = true;
            this.radioButtonHeaderRight.Text = "Right";
            this.radioButtonHeaderRight.UseVisualStyleBackColor = true;
            // 
            // labelHeaderAlign
            // 
            this.labelHeaderAlign.AutoSize = true;
            this.labelHeaderAlign.Location = new System.Drawing.Point(50, 83);
            this.labelHeaderAlign.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeaderAlign.Name = "labelHeaderAlign";
            this.labelHeaderAlign.Size = new System.Drawing.Size(48, 20);
            this.labelHeaderAlign.TabIndex = 0;
            this.labelHeaderAlign.Text = "Align:";
            // 
            // radioButtonHeaderLeft
            // 
            this.radioButtonHeaderLeft.AutoSize = true;
            this.radioButtonHeaderLeft.Location = new System.Drawing.Point(126, 82);
            this.radioButtonHeaderLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonHeaderLeft.Name = "radioButtonHeaderLeft";
            this.radioButtonHeaderLeft.Size = new System.Drawing.Size(62, 24);
            this.radioButtonHeaderLeft.TabIndex = 8;
            this.radioButtonHeaderLeft.TabStop = true;
            this.radioButtonHeaderLeft.Text = "Left";
            this.radioButtonHeaderLeft.UseVisualStyleBackColor = true;
            // 
            // textboxHeaderText
            // 
            this.textboxHeaderText.Location = new System.Drawing.Point(126, 40);
            this.textboxHeaderText.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textboxHeaderText.Name = "textboxHeaderText";
            this.textboxHeaderText.Size = new System.Drawing.Size(400, 26);
            this.textboxHeaderText.TabIndex = 6;
            // 
            // labelHeaderText
            // 
            this.labelHeaderText.AutoSize = true;
            this.labelHeaderText.Location = new System.Drawing.Point(50, 44);
            this.labelHeaderText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeaderText.Name = "labelHeaderText";
            this.labelHeaderText.Size = new System.Drawing.Size(43, 20);
            this.labelHeaderText.TabIndex = 0;
            this.labelHeaderText.Text = "Text:";
            // 
            // groupBoxLogo
            // 
            this.groupBoxLogo.Controls.Add(this.radioButtonLogoCenter);
            this.groupBoxLogo.Controls.Add(this.radioButtonLogoRight);
            this.groupBoxLogo.Controls.Add(this.labelLogoAlign);
            this.groupBoxLogo.Controls.Add(this.radioButtonLogoLeft);
            this.groupBoxLogo.Controls.Add(this.buttonLogoClear);
            this.groupBoxLogo.Controls.Add(this.buttonLogoFile);
            this.groupBoxLogo.Controls.Add(this.textboxLogoFile);
            this.groupBoxLogo.Controls.Add(this.labelLogoFile);
            this.groupBoxLogo.Location = new System.Drawing.Point(8, 143);
            this.groupBoxLogo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLogo.Name = "groupBoxLogo";
            this.groupBoxLogo.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxLogo.Size = new System.Drawing.Size(630, 128);
            this.groupBoxLogo.TabIndex = 0;
            this.groupBoxLogo.TabStop = false;
            this.groupBoxLogo.Text = "Logo";
            // 
            // radioButtonLogoCenter
            // 
            this.radioButtonLogoCenter.AutoSize = true;
            this.radioButtonLogoCenter.Location = new System.Drawing.Point(265, 83);
            this.radioButtonLogoCenter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonLogoCenter.Name = "radioButtonLogoCenter";
            this.radioButtonLogoCenter.Size = new System.Drawing.Size(82, 24);
            this.radioButtonLogoCenter.TabIndex = 6;
            this.radioButtonLogoCenter.TabStop = true;
            this.radioButtonLogoCenter.Text = "Center";
            this.radioButtonLogoCenter.UseVisualStyleBackColor = true;
            // 
            // radioButtonLogoRight
            // 
            this.radioButtonLogoRight.AutoSize = true;
            this.radioButtonLogoRight.Location = new System.Drawing.Point(392, 80);
            this.radioButtonLogoRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonLogoRight.Name = "radioButtonLogoRight";
            this.radioButtonLogoRight.Size = new System.Drawing.Size(72, 24);
            this.radioButtonLogoRight.TabIndex = 5;
            this.radioButtonLogoRight.TabStop = true;
            this.radioButtonLogoRight.Text = "Right";
            this.radioButtonLogoRight.UseVisualStyleBackColor = true;
            // 
            // labelLogoAlign
            // 
            this.labelLogoAlign.AutoSize = true;
            this.labelLogoAlign.Location = new System.Drawing.Point(50, 83);
            this.labelLogoAlign.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLogoAlign.Name = "labelLogoAlign";
            this.labelLogoAlign.Size = new System.Drawing.Size(48, 20);
            this.labelLogoAlign.TabIndex = 0;
            this.labelLogoAlign.Text = "Align:";
            // 
            // radioButtonLogoLeft
            // 
            this.radioButtonLogoLeft.AutoSize = true;
            this.radioButtonLogoLeft.Location = new System.Drawing.Point(158, 82);
            this.radioButtonLogoLeft.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonLogoLeft.Name = "radioButtonLogoLeft";
            this.radioButtonLogoLeft.Size = new System.Drawing.Size(62, 24);
            this.radioButtonLogoLeft.TabIndex = 4;
            this.radioButtonLogoLeft.TabStop = true;
            this.radioButtonLogoLeft.Text = "Left";
            this.radioButtonLogoLeft.UseVisualStyleBackColor = true;
            // 
            // buttonLogoClear
            // 
            this.buttonLogoClear.Location = new System.Drawing.Point(530, 38);
            this.buttonLogoClear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonLogoClear.Name = "buttonLogoClear";
            this.buttonLogoClear.Size = new System.Drawing.Size(50, 34);
            this.buttonLogoClear.TabIndex = 3;
            this.buttonLogoClear.Text = "X";
            this.buttonLogoClear.UseVisualStyleBackColor = true;
            this.buttonLogoClear.Click += new System.EventHandler(this.OnClearLogoFile);
            // 
            // buttonLogoFile
            // 
            this.buttonLogoFile.Location = new System.Drawing.Point(476, 38);
            this.buttonLogoFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonLogoFile.Name = "buttonLogoFile";
            this.buttonLogoFile.Size = new System.Drawing.Size(50, 34);
            this.buttonLogoFile.TabIndex = 2;
            this.buttonLogoFile.Text = "...";
            this.buttonLogoFile.UseVisualStyleBackColor = true;
            this.buttonLogoFile.Click += new System.EventHandler(this.OnSelectLogoFile);
            // 
            // textboxLogoFile
            // 
            this.textboxLogoFile.Location = new System.Drawing.Point(158, 40);
            this.textboxLogoFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textboxLogoFile.Name = "textboxLogoFile";
            this.textboxLogoFile.ReadOnly = true;
            this.textboxLogoFile.Size = new System.Drawing.Size(308, 26);
            this.textboxLogoFile.TabIndex = 0;
            this.textboxLogoFile.TabStop = false;
            // 
            // labelLogoFile
            // 
            this.labelLogoFile.AutoSize = true;
            this.labelLogoFile.Location = new System.Drawing.Point(50, 44);
            this.labelLogoFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLogoFile.Name = "labelLogoFile";
            this.labelLogoFile.Size = new System.Drawing.Size(78, 20);
            this.labelLogoFile.TabIndex = 0;
            this.labelLogoFile.Text = "Logo File:";
            // 
            // groupBoxHeaderFooterDimensions
            // 
            this.groupBoxHeaderFooterDimensions.Controls.Add(this.numericUpDownFooterDimsension);
            this.groupBoxHeaderFooterDimensions.Controls.Add(this.labelFooterDimsension);
            this.groupBoxHeaderFooterDimensions.Controls.Add(this.numericUpDownHeaderDimsension);
            this.groupBoxHeaderFooterDimensions.Controls.Add(this.labelHeaderDimsension);
            this.groupBoxHeaderFooterDimensions.Location = new System.Drawing.Point(8, 8);
            this.groupBoxHeaderFooterDimensions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHeaderFooterDimensions.Name = "groupBoxHeaderFooterDimensions";
            this.groupBoxHeaderFooterDimensions.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxHeaderFooterDimensions.Size = new System.Drawing.Size(630, 125);
            this.groupBoxHeaderFooterDimensions.TabIndex = 0;
            this.groupBoxHeaderFooterDimensions.TabStop = false;
            this.groupBoxHeaderFooterDimensions.Text = "Header/Footer Dimensions";
            // 
            // numericUpDownFooterDimsension
            // 
            this.numericUpDownFooterDimsension.Location = new System.Drawing.Point(158, 74);
            this.numericUpDownFooterDimsension.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownFooterDimsension.Name = "numericUpDownFooterDimsension";
            this.numericUpDownFooterDimsension.Size = new System.Drawing.Size(424, 26);
            this.numericUpDownFooterDimsension.TabIndex = 1;
            this.numericUpDownFooterDimsension.Unit = "mm";
            this.numericUpDownFooterDimsension.UnitFirst = false;
            this.numericUpDownFooterDimsension.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // labelFooterDimsension
            // 
            this.labelFooterDimsension.AutoSize = true;
            this.labelFooterDimsension.Location = new System.Drawing.Point(50, 78);
            this.labelFooterDimsension.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFooterDimsension.Name = "labelFooterDimsension";
            this.labelFooterDimsension.Size = new System.Drawing.Size(60, 20);
            this.labelFooterDimsension.TabIndex = 0;
            this.labelFooterDimsension.Text = "Footer:";
            // 
            // numericUpDownHeaderDimsension
            // 
            this.numericUpDownHeaderDimsension.Location = new System.Drawing.Point(158, 35);
            this.numericUpDownHeaderDimsension.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownHeaderDimsension.Name = "numericUpDownHeaderDimsension";
            this.numericUpDownHeaderDimsension.Size = new System.Drawing.Size(424, 26);
            this.numericUpDownHeaderDimsension.TabIndex = 0;
            this.numericUpDownHeaderDimsension.Unit = "mm";
            this.numericUpDownHeaderDimsension.UnitFirst = false;
            this.numericUpDownHeaderDimsension.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // labelHeaderDimsension
            // 
            this.labelHeaderDimsension.AutoSize = true;
            this.labelHeaderDimsension.Location = new System.Drawing.Point(50, 38);
            this.labelHeaderDimsension.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelHeaderDimsension.Name = "labelHeaderDimsension";
            this.labelHeaderDimsension.Size = new System.Drawing.Size(66, 20);
            this.labelHeaderDimsension.TabIndex = 0;
            this.labelHeaderDimsension.Text = "Header:";
            // 
            // processingTabPage
            // 
            this.processingTabPage.Controls.Add(this.groupBoxColorFilters);
            this.processingTabPage.Location = new System.Drawing.Point(4, 29);
            this.processingTabPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.processingTabPage.Name = "processingTabPage";
            this.processingTabPage.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.processingTabPage.Size = new System.Drawing.Size(716, 598);
            this.processingTabPage.TabIndex = 3;
            this.processingTabPage.Text = "Processing";
            this.processingTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBoxColorFilters
            // 
            this.groupBoxColorFilters.Controls.Add(this.numericUpDownMedian);
            this.groupBoxColorFilters.Controls.Add(this.labelMedian);
            this.groupBoxColorFilters.Controls.Add(this.numericUpDownSmoothing);
            this.groupBoxColorFilters.Controls.Add(this.labelSmoothing);
            this.groupBoxColorFilters.Controls.Add(this.numericUpDownBrightness);
            this.groupBoxColorFilters.Controls.Add(this.labelBrightness);
            this.groupBoxColorFilters.Controls.Add(this.numericUpDownContrast);
            this.groupBoxColorFilters.Controls.Add(this.labelContrast);
            this.groupBoxColorFilters.Controls.Add(this.numericUpDownGamma);
            this.groupBoxColorFilters.Controls.Add(this.labelGamma);
            this.groupBoxColorFilters.Location = new System.Drawing.Point(8, 8);
            this.groupBoxColorFilters.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorFilters.Name = "groupBoxColorFilters";
            this.groupBoxColorFilters.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxColorFilters.Size = new System.Drawing.Size(512, 293);
            this.groupBoxColorFilters.TabIndex = 0;
            this.groupBoxColorFilters.TabStop = false;
            this.groupBoxColorFilters.Text = "Filters";
            // 
            // numericUpDownMedian
            // 
            this.numericUpDownMedian.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMedian.Location = new System.Drawing.Point(142, 209);
            this.numericUpDownMedian.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownMedian.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownMedian.Name = "numericUpDownMedian";
            this.numericUpDownMedian.Size = new System.Drawing.Size(342, 26);
            this.numericUpDownMedian.TabIndex = 10;
            // 
            // labelMedian
            // 
            this.labelMedian.AutoSize = true;
            this.labelMedian.Location = new System.Drawing.Point(44, 209);
            this.labelMedian.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMedian.Name = "labelMedian";
            this.labelMedian.Size = new System.Drawing.Size(65, 20);
            this.labelMedian.TabIndex = 9;
            this.labelMedian.Text = "Median:";
            // 
            // numericUpDownSmoothing
            // 
            this.numericUpDownSmoothing.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSmoothing.Location = new System.Drawing.Point(142, 167);
            this.numericUpDownSmoothing.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownSmoothing.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownSmoothing.Name = "numericUpDownSmoothing";
            this.numericUpDownSmoothing.Size = new System.Drawing.Size(342, 26);
            this.numericUpDownSmoothing.TabIndex = 8;
            // 
            // labelSmoothing
            // 
            this.labelSmoothing.AutoSize = true;
            this.labelSmoothing.Location = new System.Drawing.Point(44, 169);
            this.labelSmoothing.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSmoothing.Name = "labelSmoothing";
            this.labelSmoothing.Size = new System.Drawing.Size(90, 20);
            this.labelSmoothing.TabIndex = 7;
            this.labelSmoothing.Text = "Smoothing:";
            // 
            // numericUpDownBrightness
            // 
            this.numericUpDownBrightness.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownBrightness.Location = new System.Drawing.Point(142, 40);
            this.numericUpDownBrightness.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownBrightness.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownBrightness.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            -2147483648});
            this.numericUpDownBrightness.Name = "numericUpDownBrightness";
            this.numericUpDownBrightness.Size = new System.Drawing.Size(342, 26);
            this.numericUpDownBrightness.TabIndex = 0;
            // 
            // labelBrightness
            // 
            this.labelBrightness.AutoSize = true;
            this.labelBrightness.Location = new System.Drawing.Point(44, 44);
            this.labelBrightness.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBrightness.Name = "labelBrightness";
            this.labelBrightness.Size = new System.Drawing.Size(89, 20);
            this.labelBrightness.TabIndex = 0;
            this.labelBrightness.Text = "Brightness:";
            // 
            // numericUpDownContrast
            // 
            this.numericUpDownContrast.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownContrast.Location = new System.Drawing.Point(142, 80);
            this.numericUpDownContrast.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownContrast.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDownContrast.Name = "numericUpDownContrast";
            this.numericUpDownContrast.Size = new System.Drawing.Size(342, 26);
            this.numericUpDownContrast.TabIndex = 1;
            // 
            // labelContrast
            // 
            this.labelContrast.AutoSize = true;
            this.labelContrast.Location = new System.Drawing.Point(44, 85);
            this.labelContrast.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Size = new System.Drawing.Size(74, 20);
            this.labelContrast.TabIndex = 0;
            this.labelContrast.Text = "Contrast:";
            // 
            // numericUpDownGamma
            // 
            this.numericUpDownGamma.DecimalPlaces = 1;
            this.numericUpDownGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownGamma.Location = new System.Drawing.Point(142, 120);
            this.numericUpDownGamma.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.numericUpDownGamma.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownGamma.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownGamma.Name = "numericUpDownGamma";
            this.numericUpDownGamma.Size = new System.Drawing.Size(342, 26);
            this.numericUpDownGamma.TabIndex = 2;
            this.numericUpDownGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelGamma
            // 
            this.labelGamma.AutoSize = true;
            this.labelGamma.Location = new System.Drawing.Point(44, 125);
            this.labelGamma.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGamma.Name = "labelGamma";
            this.labelGamma.Size = new System.Drawing.Size(70, 20);
            this.labelGamma.TabIndex = 0;
            this.labelGamma.Text = "Gamma:";
            // 
            // nuDicomPort
            // 
            this.nuDicomPort.Location = new System.Drawing.Point(164, 24);
            this.nuDicomPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nuDicomPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuDicomPort.Name = "nuDicomPort";
            this.nuDicomPort.Size = new System.Drawing.Size(100, 26);
            this.nuDicomPort.TabIndex = 1;
            this.nuDicomPort.Value = new decimal(new int[] {
            104,
            0,
            0,
            0});
            // 
            // nuMaxPduSize
            // 
            this.nuMaxPduSize.Location = new System.Drawing.Point(164, 59);
            this.nuMaxPduSize.Maximum = new decimal(new int[] {
            16777216,
            0,
            0,
            0});
            this.nuMaxPduSize.Name = "nuMaxPduSize";
            this.nuMaxPduSize.Size = new System.Drawing.Size(100, 26);
            this.nuMaxPduSize.TabIndex = 4;
            this.nuMaxPduSize.Value = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            // 
            // nuSocketTo
            // 
            this.nuSocketTo.Location = new System.Drawing.Point(164, 94);
            this.nuSocketTo.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nuSocketTo.Name = "nuSocketTo";
            this.nuSocketTo.Size = new System.Drawing.Size(100, 26);
            this.nuSocketTo.TabIndex = 9;
            this.nuSocketTo.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // nuDimseTo
            // 
            this.nuDimseTo.Location = new System.Drawing.Point(164, 129);
            this.nuDimseTo.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nuDimseTo.Name = "nuDimseTo";
            this.nuDimseTo.Size = new System.Drawing.Size(100, 26);
            this.nuDimseTo.TabIndex = 10;
            this.nuDimseTo.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // labelSystemId
            // 
            this.labelSystemId.AutoSize = true;
            this.labelSystemId.Location = new System.Drawing.Point(13, 23);
            this.labelSystemId.Name = "labelSystemId";
            this.labelSystemId.Size = new System.Drawing.Size(58, 13);
            this.labelSystemId.TabIndex = 0;
            // 
            // labelLicense
            // 
            this.labelLicense.AutoSize = true;
            this.labelLicense.Location = new System.Drawing.Point(13, 45);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(47, 13);
            this.labelLicense.TabIndex = 0;
            // 
            // colPrinterAE
            // 
            this.colPrinterAE.DisplayIndex = 0;
            this.colPrinterAE.Text = "AE Title";
            this.colPrinterAE.Width = 150;
            // 
            // colPrinterName
            // 
            this.colPrinterName.DisplayIndex = 1;
            this.colPrinterName.Text = "Printer";
            this.colPrinterName.Width = 230;
            // 
            // RuleSettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(764, 733);
            this.ControlBox = false;
            this.Controls.Add(this.ruleTabControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "RuleSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rule Settings";
            this.ruleTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.groupBoxColorMode.ResumeLayout(false);
            this.groupBoxColorMode.PerformLayout();
            this.groupBoxColorTranslation.ResumeLayout(false);
            this.groupBoxColorTranslation.PerformLayout();
            this.groupBoxColorGeneral.ResumeLayout(false);
            this.groupBoxColorGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuPort)).EndInit();
            this.paperTabPage.ResumeLayout(false);
            this.groupBoxPageMargins.ResumeLayout(false);
            this.groupBoxPageMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBottomMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRightMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMargin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMargin)).EndInit();
            this.groupBoxPaperTranslation.ResumeLayout(false);
            this.groupBoxPaperTranslation.PerformLayout();
            this.logoTabPage.ResumeLayout(false);
            this.groupBoxFooter.ResumeLayout(false);
            this.groupBoxFooter.PerformLayout();
            this.groupBoxHeader.ResumeLayout(false);
            this.groupBoxHeader.PerformLayout();
            this.groupBoxLogo.ResumeLayout(false);
            this.groupBoxLogo.PerformLayout();
            this.groupBoxHeaderFooterDimensions.ResumeLayout(false);
            this.groupBoxHeaderFooterDimensions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFooterDimsension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeaderDimsension)).EndInit();
            this.processingTabPage.ResumeLayout(false);
            this.groupBoxColorFilters.ResumeLayout(false);
            this.groupBoxColorFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMedian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmoothing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGamma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDicomPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuMaxPduSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSocketTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuDimseTo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Members
        /// <summary>
        /// Holds the printer loaded from the configuration or picked in this session. OnOK refuses
        /// while it is null and stores this instance into the configuration.
        /// </summary>
        private PrinterSettings _printerSettings = null;
        /// <summary>
        /// Holds the pending header font, written on OK. Null falls back to
        /// SystemFonts.DefaultFont, and _footerFont follows the same rule.
        /// </summary>
        private Font _headerFont = null;
        private Font _footerFont = null;
        /// <summary>
        /// Holds the configuration being edited. The Populate methods and the dialogs read it, and
        /// only OnOK writes to it.
        /// </summary>
        private readonly DicomRuleConfiguration _configuration = null;
        private RadioButton radioButtonLogoCenter;
        private RadioButton radioButtonHeaderCenter;
        private RadioButton radioButtonFooterCenter;
        /// <summary>
        /// When true, OnOK passes _configuration to the duplicate check.
        /// </summary>
        private readonly bool _editMode;
        /// <summary>
        /// Dispose skips this container while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button buttonCancel;
        private Button buttonOK;
        private TabControl ruleTabControl;
        private TabPage generalTabPage;
        private TabPage paperTabPage;
        private GroupBox groupBoxPaperTranslation;
        private ComboBox comboBoxA3;
        private Label labelA3;
        private ComboBox comboBox8x10;
        private Label label8x10;
        private ComboBox comboBox14x17;
        private Label label14x17;
        private ComboBox comboBox11x14;
        private Label label11x14;
        private ComboBox comboBox10x12;
        private Label label10x12;
        private NumericUpDown nuDicomPort;
        private NumericUpDown nuMaxPduSize;
        private NumericUpDown nuSocketTo;
        private NumericUpDown nuDimseTo;
        private Label labelSystemId;
        private Label labelLicense;
        private ColumnHeader colPrinterAE;
        private ColumnHeader colPrinterName;
        private TabPage processingTabPage;
        private NumericUpDown numericUpDownContrast;
        private Label labelContrast;
        private NumericUpDown numericUpDownGamma;
        private Label labelGamma;
        private TabPage logoTabPage;
        private TextBox textboxAeTitle;
        private Button buttonSelectPrinter;
        private Label labelPrinter;
        private TextBox textboxPrinterName;
        private Label labelAeTitle;
        private NumericUpDown numericUpDownBrightness;
        private Label labelBrightness;
        private GroupBox groupBoxColorGeneral;
        private GroupBox groupBoxColorFilters;
        private GroupBox groupBoxColorMode;
        private CheckBox checkBoxForceGrayscale;
        private GroupBox groupBoxColorTranslation;
        private ComboBox comboBoxEmptyImages;
        private Label labelEmptyImages;
        private ComboBox comboBoxBorder;
        private Label labelBorder;
        private GroupBox groupBoxPageMargins;
        private NumericUpDownWithUnit numericUpDownBottomMargin;
        private Label labelBottomMargin;
        private NumericUpDownWithUnit numericUpDownRightMargin;
        private Label labelRightMargin;
        private NumericUpDownWithUnit numericUpDownLeftMargin;
        private Label labelLeftMargin;
        private NumericUpDownWithUnit numericUpDownTopMargin;
        private Label labelTopMargin;
        private GroupBox groupBoxHeaderFooterDimensions;
        private NumericUpDownWithUnit numericUpDownFooterDimsension;
        private Label labelFooterDimsension;
        private NumericUpDownWithUnit numericUpDownHeaderDimsension;
        private Label labelHeaderDimsension;
        private GroupBox groupBoxLogo;
        private RadioButton radioButtonLogoRight;
        private Label labelLogoAlign;
        private RadioButton radioButtonLogoLeft;
        private Button buttonLogoClear;
        private Button buttonLogoFile;
        private TextBox textboxLogoFile;
        private Label labelLogoFile;
        private GroupBox groupBoxHeader;
        private RadioButton radioButtonHeaderRight;
        private Label labelHeaderAlign;
        private RadioButton radioButtonHeaderLeft;
        private TextBox textboxHeaderText;
        private Label labelHeaderText;
        private Button buttonHeaderFont;
        private GroupBox groupBoxFooter;
        private Button buttonFooterFont;
        private RadioButton radioButtonFooterRight;
        private Label labelFooterAlign;
        private RadioButton radioButtonFooterLeft;
        private TextBox textboxFooterText;
        private Label labelFooterText;
        private NumericUpDown nuPort;
        private Label labelPort;
        private ComboBox comboBox8x12;
        private Label label8x12;
        private ComboBox comboBoxA4;
        private Label labelA4;
        private NumericUpDown numericUpDownMedian;
        private Label labelMedian;
        private NumericUpDown numericUpDownSmoothing;
        private Label labelSmoothing;
        #endregion
    }
}
