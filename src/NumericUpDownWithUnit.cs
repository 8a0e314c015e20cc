namespace DicomPrintServer
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// A NumericUpDown that shows its value with a unit, "10 mm", or "mm 10" when UnitFirst, while
    /// Value stays the number.
    /// </summary>
    public class NumericUpDownWithUnit : NumericUpDown
    {
        private string _unit;
        private bool _unitFirst;

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; UpdateEditText(); }
        }

        public bool UnitFirst
        {
            get { return _unitFirst; }
            set { _unitFirst = value; UpdateEditText(); }
        }

        protected override void UpdateEditText()
        {
            string number = Value.ToString("F" + DecimalPlaces);
            ChangingText = true;
            Text = string.IsNullOrEmpty(_unit) ? number : _unitFirst ? _unit + " " + number : number + " " + _unit;
        }

        /// <summary>
        /// Typed text is read without its unit; text that is no number keeps the old value.
        /// </summary>
        protected override void ValidateEditText()
        {
            // Cleared first: Value's getter validates again while it is set.
            UserEdit = false;
            decimal value;
            string text = string.IsNullOrEmpty(_unit) ? Text : Text.Replace(_unit, "");
            if (decimal.TryParse(text.Trim(), out value))
                Value = Math.Max(Minimum, Math.Min(Maximum, value));
            UpdateEditText();
        }
    }
}
