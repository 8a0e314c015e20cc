/*
 * Drives the WinForms dialogs without showing them. TestSupport.Field reads private controls,
 * SetField writes private fields, and Click presses a named button. AnswerDialogs runs an action
 * and hands the modal dialog it opens to a callback. Results are checked on the edited rule
 * object, or by reloading Configuration.FileName to see what the form saved. The constructor
 * resets to the test configuration before each test, since the forms read and write
 * Configuration.Instance.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DicomPrintServer.Tests.TestSupport;

namespace DicomPrintServer.Tests
{
    public class FormTests
    {
        public FormTests()
        {
            UseTestConfiguration();
        }

        [Fact]
        public void SetupOkSavesTheDicomSettingsAndPagesLeft()
        {
            // The three DICOM settings are typed into the controls; after OK, reloading the file
            // proves they were saved and not just kept in memory.
            using (var form = new SetupForm())
            {
                ((NumericUpDown)Field(form, "nuMaxPduSize")).Value = 32768;
                ((NumericUpDown)Field(form, "nuSocketTo")).Value = 45;
                ((NumericUpDown)Field(form, "nuDimseTo")).Value = 90;
                // As Set Printed Pages leaves it once the password and the figure are accepted.
                SetField(form, "_totalPagesLeft", 12);
                // With the flag set, OK saves 12. The second form below leaves it unset, and OK
                // then keeps the 11 already held in Configuration.Instance rather than overwriting
                // it.
                SetField(form, "_totalPagesLeftChanged", true);

                Click(form, "buttonOK");
            }

            var saved = Configuration.Load(Configuration.FileName);
            Assert.Equal(32768, saved.MaxPduSize);
            Assert.Equal(45, saved.SocketTimeout);
            Assert.Equal(90, saved.DimseTimeout);
            Assert.Equal(12, saved.TotalPagesLeft);

            // A page printed while the window is open leaves a figure that OK keeps.
            using (var form = new SetupForm())
            {
                // The count changes after the form was built, so OK must not save a figure it read
                // when it opened.
                Configuration.Instance.TotalPagesLeft = 11;
                Click(form, "buttonOK");
            }
            Assert.Equal(11, Configuration.Load(Configuration.FileName).TotalPagesLeft);
        }

        [Fact]
        public void SetupCancelPutsTheRulesBack()
        {
            var kept = new DicomRuleConfiguration { AeTitle = "KEPT", Port = 2000, PrinterSettings = new PrinterSettings() };
            // The list is replaced, so the form opens with exactly one rule.
            Configuration.Instance.Rules = new List<DicomRuleConfiguration> { kept };
            using (var form = new SetupForm())
            {
                AnswerDialogs(() => Click(form, "bttnAddRule"), dialog =>
                {
                    ((TextBox)Field(dialog, "textboxAeTitle")).Text = "ADDED";
                    ((NumericUpDown)Field(dialog, "nuPort")).Value = 2001;
                    // The printer settings are set straight into the rule dialog's field, so its
                    // OK has a printer without opening the printer dialog.
                    SetField(dialog, "_printerSettings", new PrinterSettings());
                    Click(dialog, "buttonOK");
                });
                // Adding a rule puts it into the live list at once, while the setup form is still
                // open.
                Assert.Equal(2, Configuration.Instance.Rules.Count);
                // A job saves the settings while the window is open.
                Configuration.Save();

                // Cancel has to undo more than memory: the Save above wrote two rules, and the
                // file reloaded below holds only KEPT again.
                Click(form, "buttonCancel");
            }

            Assert.Equal("KEPT", Configuration.Instance.Rules.Single().AeTitle);
            Assert.Equal("KEPT", Configuration.Load(Configuration.FileName).Rules.Single().AeTitle);
        }

        [Fact]
        public void RuleSettingsOkWritesTheRuleBack()
        {
            var rule = new DicomRuleConfiguration { AeTitle = "EDITED", PrinterSettings = new PrinterSettings() };
            // The rule is edited in a form built for it; the edited values are checked on the same
            // object after the form is closed.
            using (var form = new RuleSettingsForm(rule, true))
            {
                // The rule's Port was never set, yet the form shows 104 for it.
                Assert.Equal(104, ((NumericUpDown)Field(form, "nuPort")).Value);
                ((NumericUpDown)Field(form, "nuPort")).Value = 11112;
                ((TextBox)Field(form, "textboxHeaderText")).Text = "Ward 3";
                ((RadioButton)Field(form, "radioButtonHeaderRight")).Checked = true;
                ((RadioButton)Field(form, "radioButtonLogoCenter")).Checked = true;
                ((ComboBox)Field(form, "comboBox8x10")).SelectedIndex = 2;
                ((NumericUpDown)Field(form, "numericUpDownTopMargin")).Value = 15;
                ((NumericUpDown)Field(form, "numericUpDownGamma")).Value = 1.5m;
                ((CheckBox)Field(form, "checkBoxForceGrayscale")).Checked = true;

                Click(form, "buttonOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(11112, rule.Port);
            Assert.Equal("Ward 3", rule.HeaderText);
            // The right header button gives HeaderAlign 2 and the centred logo button gives
            // LogoAlign 2. The combo index 2 is stored as is in PaperSize8INX10IN.
            Assert.Equal(2, rule.HeaderAlign);
            Assert.Equal(2, rule.LogoAlign);
            Assert.Equal(2, rule.PaperSize8INX10IN);
            Assert.Equal(15, rule.TopMargin);
            // HeaderDimsension was not touched in this test, yet OK writes 11 into it. HeaderFont
            // was null and is filled in too.
            Assert.Equal(11, rule.HeaderDimsension);
            // The NumericUpDown's decimal 1.5 ends up as the float 1.5f.
            Assert.Equal(1.5f, rule.Gamma);
            Assert.True(rule.ForceGrayscale);
            Assert.NotNull(rule.HeaderFont);
        }

        [Fact]
        public void EditingARuleRefusesAnotherRulesAeTitle()
        {
            var other = new DicomRuleConfiguration { AeTitle = "OTHER", Port = 2000 };
            var rule = new DicomRuleConfiguration { AeTitle = "EDITED", Port = 2001, PrinterSettings = new PrinterSettings() };
            Configuration.Instance.Rules = new List<DicomRuleConfiguration> { other, rule };
            using (var form = new RuleSettingsForm(rule, true))
            {
                ((TextBox)Field(form, "textboxAeTitle")).Text = "OTHER";
                // OK with another rule's title opens a message dialog, which is closed. The form
                // then stays open, with DialogResult None, and nothing has been written to the
                // rule.
                AnswerDialogs(() => Click(form, "buttonOK"), dialog => dialog.Close());
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("EDITED", rule.AeTitle);

                // The rule's own title and port are no clash.
                ((TextBox)Field(form, "textboxAeTitle")).Text = "EDITED";
                Click(form, "buttonOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void APrinterChosenInACancelledRuleLeavesTheStoredOne()
        {
            var rule = new DicomRuleConfiguration { AeTitle = "EDITED", PrinterSettings = new PrinterSettings() };
            using (var form = new RuleSettingsForm(rule, true))
            {
                AnswerDialogs(() => Click(form, "buttonSelectPrinter"), dialog =>
                {
                    // The only NumericUpDown inside a GroupBox of the printer dialog sets the
                    // copies; the dialog's accept button then confirms it.
                    dialog.Controls.OfType<GroupBox>().SelectMany(box => box.Controls.OfType<NumericUpDown>()).Single().Value = 2;
                    dialog.AcceptButton.PerformClick();
                });
                // The form keeps its own PrinterSettings: the choice shows there, but the rule
                // still has 1 copy, because the form is disposed without OK.
                Assert.Equal(2, ((PrinterSettings)Field(form, "_printerSettings")).Copies);
            }

            Assert.Equal(1, rule.PrinterSettings.Copies);
        }

        [Fact]
        public void MarginsShowTheirUnitWhileValueStaysTheNumber()
        {
            // The unit is shown after the number by default and before it with UnitFirst. Value
            // stays numeric, and text with the unit, such as "12 mm", parses back to 12.
            using (var unitAfter = new NumericUpDownWithUnit { Unit = "mm" })
            using (var unitFirst = new NumericUpDownWithUnit { Unit = "mm", UnitFirst = true })
            {
                unitAfter.Value = 10;
                unitFirst.Value = 7;

                Assert.Equal("10 mm", unitAfter.Text);
                Assert.Equal("mm 7", unitFirst.Text);
                Assert.Equal(10, unitAfter.Value);

                unitAfter.Text = "12 mm";
                Assert.Equal(12, unitAfter.Value);
            }
        }

        [Theory]
        [InlineData(null, "CHANGE_ME", DialogResult.OK)]
        [InlineData(null, "wrong", DialogResult.None)]
        [InlineData("secret", "secret", DialogResult.OK)]
        [InlineData("secret", "CHANGE_ME", DialogResult.None)]
        public void PasswordFormAcceptsOnlyTheAdministratorPassword(string stored, string typed, DialogResult expected)
        {
            Configuration.Instance.AdministratorPassword = stored;
            using (var form = new PasswordForm())
            {
                ((TextBox)Field(form, "textBoxPassword")).Text = typed;

                Click(form, "buttonOK");

                Assert.Equal(expected, form.DialogResult);
                // The error label has text exactly when the password is refused.
                Assert.Equal(expected == DialogResult.None, ((Label)Field(form, "labelError")).Text.Length > 0);
            }
        }

        [Fact]
        public void ActivationShowsTheSystemIdAndStoresTheKey()
        {
            using (var form = new ActivationForm("0123-4567"))
            {
                Assert.Equal("0123-4567", ((TextBox)Field(form, "textBoxSystemId")).Text);
                ((TextBox)Field(form, "textBoxLicenseKey")).Text = " typed key ";

                Click(form, "buttonOK");
            }

            // The key is trimmed before it is saved, so " typed key " comes back as "typed key".
            Assert.Equal("typed key", Configuration.Load(Configuration.FileName).LicenseKey);
        }
    }
}
