/*
 * Numeric key entry box built on MaskedTextBox with the mask "#0000", which takes an optional sign
 * or digit followed by four digits. The Text setter zero-pads every assignment to five characters.
 * The IntValue, UIntValue, LongValue and DoubleValue properties parse or assign that text and
 * clamp it through CheckMinMax. Key presses and pastes are filtered before they reach the text.
 * OnValidating reports length and maximum errors through the nearest enclosing BaseForm and keeps
 * focus in the box until the entry is corrected. The keypressed flag, set by typing and cleared by
 * every Text assignment, decides whether clamping first asks OnNumericConstaintApplied handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace Nice.BluePC.Opera.Controls
{
    public class OperaKeyControl : MaskedTextBox
    {
        private IContainer components;

        //defines to allow paste
        private const int WM_PASTE = 0x0302;

        #region "Events Call Back"

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #region "Constructors"

        public OperaKeyControl()
            : base()
        {

            // DoubleValue and IntValue are assigned while MinValue is still 0 and MaxValue is
            // double.MaxValue, so nothing is clamped; the limits -1 and 65535 and the final
            // "00000" are set afterwards.
            this.InitializeComponent();
            //operaKeyControl
            AllowDecimal = false;
            AllowSpace = false;
            DoubleValue = 0;
            IntValue = 0;
            Mask = "#0000";
            MaxValue = 65535;
            MinValue = -1;
            PromptChar = ' ';
            Text = "00000";
            TextAlign = HorizontalAlignment.Center;


        }

        #endregion

        #region "Overridden Events"

        public override string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // Every assignment clears keypressed, including those made by the value setters
                // and by paste, so the clamping that follows them never raises the constraint
                // event. For example, "42" becomes "00042" and "-7" becomes "-0007".
                keypressed = false;
                string v = value;
                if (v.Length > 0 && v[0] == '-')
                {
                    //se ce->OK digits scelta per i codici radio fissi negativi
                    base.Text = "-" + v.Substring(1).PadLeft(4, '0');
                }
                else
                {
                    //se bm alfa->NO token normal
                    base.Text = v.PadLeft(5, '0');
                }
            }
        }

       /// <summary>
       /// When false, OnValidating no longer rejects values above MaxValue with a message; they go
       /// on to CheckMinMax, which may clamp them.
       /// </summary>
       private bool maximumValueCheckEnabled = true;
        /// <summary>
        /// Specify whether the validation of the entered maximum value, in regards to the maximum value
        /// established for the control, is enabled or not.
        /// </summary>
        [DefaultValue(true)]
        public bool MaximumValueCheckEnabled
        {
            get { return maximumValueCheckEnabled; }
            set { maximumValueCheckEnabled = value; }
        }

        /// <summary>
        /// Walks up the Parent chain and returns the first BaseForm, or null when none encloses the
        /// control.
        /// </summary>
        private Control GetParentForm(Control parentcontrol)
        {
            if (parentcontrol != null && parentcontrol is Nice.BluePC.BaseForm)
                return parentcontrol;
            else if (parentcontrol != null)
                return GetParentForm(parentcontrol.Parent);
            else
                return null;
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // IntValue yields MinValue for text that does not parse. With the constructor's limits
            // an empty box therefore counts as -1 and skips the length check, and CheckMinMax also
            // leaves it alone, so it passes validation.
            int val = IntValue;
            // A short entry such as "123" is rejected here even though it parses, because the
            // check demands all five characters.
            if (val != MinValue && Text.Length < 5)
            {
                try
                {
                    // ReadValue reloads the bound source value into the control, discarding the
                    // typed entry before the message appears. If no BaseForm encloses the control,
                    // the cast of null succeeds but ShowMessage throws, so the empty catch skips
                    // the message and the text is still reset.
                    if (this.DataBindings.Count > 0)
                        this.DataBindings[0].ReadValue();

                    ((BaseForm)GetParentForm(this.Parent)).ShowMessage(Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_key_length);
                }
                catch { }
                // Reassigning Text pads the restored value back to five characters and clears
                // keypressed; cancelling keeps focus in the box.
                Text = Text;
                e.Cancel = true;
            }
            else if (maximumValueCheckEnabled && val > MaxValue)
            {
                try
                {
                    if (this.DataBindings.Count > 0)
                        this.DataBindings[0].ReadValue();

                    ((BaseForm)GetParentForm(this.Parent)).ShowMessage(Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, ModuleResources.error_key_max);
                }
                catch { }
                Text = Text;
                e.Cancel = true;
            }
            else
            {
                // After the base validation, a false result from CheckMinMax, meaning a handler
                // refused a clamp, also keeps focus here.
                base.OnValidating(e);
                e.Cancel = !CheckMinMax() || e.Cancel;
            }
        }

        //select allows to easily write new value
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.SelectAll();
        }

        //When clicked the value is selected, in order to provide a convenient way to overwrite the value
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            this.SelectAll();
        }

        //End of the generic events

        #endregion

        #region "Event Handlers"

        #region "NumericConstraintApplied"
        public enum NumericConstraintEnum
        {
            MinConstraint,
            MaxConstraint
        }
        /// <summary>
        /// value is the limit about to be applied. Setting Cancel on the last argument keeps the
        /// typed text and makes CheckMinMax return false.
        /// </summary>
        public delegate void NumericConstraintHandler(object sender, NumericConstraintEnum constraint, double value, System.ComponentModel.CancelEventArgs cancel);
        //''' <summary>
        //''' This is the event wtaht is triggered when a minimum/maximmum constaint is applied to the value
        //''' </summary>
        //''' <remarks></remarks>
        public event NumericConstraintHandler OnNumericConstaintApplied;

        #endregion

        #endregion

        #region "Methods and Properities"

        private bool allowSpace;
        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }

        private bool allowDecimal;
        public bool AllowDecimal
        {
            get { return allowDecimal; }
            set { allowDecimal = value; }
        }

        /// <summary>
        /// Reads the padded text, so "00042" gives 42 and "-0007" gives -7, while unparsable text
        /// gives MinValue. The setter clamps after writing; if anything throws it writes MinValue
        /// instead, which is "-0001" with the constructor's -1.
        /// </summary>
        public int IntValue
        {
            get
            {
                try
                {
                    return int.Parse(Text);

                }
                catch
                {
                    return (int)minValue;
                }
            }
            set
            {
                try
                {
                    Text = "" + value;
                    CheckMinMax();
                }
                catch
                {
                    Text = "" + minValue;
                }
            }
        }

        /// <summary>
        /// Negative text such as "-0007" does not parse as uint and falls to the catch.
        /// </summary>
        public uint UIntValue
        {
            get
            {
                try
                {
                    return uint.Parse(Text);

                }
                catch
                {
                    return (uint)minValue;
                }
            }
            set
            {
                try
                {
                    Text = "" + value;
                    CheckMinMax();
                }
                catch
                {
                    Text = "" + minValue;
                }
            }
        }

        public long LongValue
        {
            get
            {
                try
                {
                    return long.Parse(Text);

                }
                catch
                {
                    return (int)minValue;
                }
            }
            set
            {
                try
                {
                    Text = "" + value;
                    CheckMinMax();
                }
                catch
                {
                    Text = "" + minValue;
                }
            }
        }

        public double DoubleValue
        {
            get
            {
                try
                {
                    return double.Parse(Text);

                }
                catch
                {
                    return minValue;
                }

            }
            set
            {
                try
                {
                    Text = "" + value;
                    CheckMinMax();
                }
                catch
                {
                    Text = "" + minValue;
                }
            }
        }

        /// <summary>
        /// Starts at 0, but the constructor sets -1. OnKeyPress lets the negative sign through only
        /// while this is below zero.
        /// </summary>
        private double minValue = 0;
        public double MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// The constructor lowers this to 65535. OnValidating compares against it only while
        /// MaximumValueCheckEnabled holds, whereas CheckMinMax always does.
        /// </summary>
        private double maxValue = double.MaxValue;
        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        #endregion

        /// <summary>
        /// Set by digit, backspace and space keys and cleared by every Text assignment;
        /// NotifyNumericConstraintApplied raises its event only while this is true.
        /// </summary>
        private bool keypressed = false;
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            NumberFormatInfo vNumberInfo = CultureInfo.CurrentCulture.NumberFormat;
            string vDecimalSeparator = vNumberInfo.NumberDecimalSeparator;
            string vGroupSeparator = vNumberInfo.NumberGroupSeparator;
            string vNegativeSeparator = vNumberInfo.NegativeSign;
            string vKeyPressed = e.KeyChar.ToString();

            // Digits, backspace (char 8) and, with AllowSpace, spaces pass and mark the entry as
            // typed. The decimal separator passes only with AllowDecimal, and the negative sign
            // only into an empty box when MinValue is below zero, without marking it as typed.
            // Every other key is swallowed.
            if (char.IsDigit(e.KeyChar))
            {
                keypressed = true;
            }
            else if (vKeyPressed.Equals(vDecimalSeparator))
            {
                if (!this.allowDecimal)
                {
                    e.Handled = true;
                }
            }
            else if (vKeyPressed.Equals(vNegativeSeparator) && this.Text.Length == 0 && minValue < 0)
            {

            }
            else if (e.KeyChar == (char)8)
            {
                keypressed = true;
            }
            else if (allowSpace && e.KeyChar == ' ')
            {
                keypressed = true;
            }
            else
            {
                e.Handled = true;
            }

            // When Text already holds MaxLength characters, this swallows every key, backspace
            // included, even those accepted above.
            if (Text.Length == this.MaxLength)
                e.Handled = true;
        }

        /// <summary>
        /// Text that does not parse counts as MinValue and passes. With MaximumValueCheckEnabled
        /// off, a typed 70000 exceeds the constructor's 65535, so handlers are asked and, unless
        /// one cancels, the text becomes "65535"; a refusal leaves the text and returns false.
        /// Values below MinValue are handled the same way with MinConstraint.
        /// </summary>
        private bool CheckMinMax()
        {
            bool res = true;
            double temp = minValue;
            try
            {
                temp = double.Parse(Text);
            }
            catch
            {
                temp = minValue;
            }

            if (temp < minValue)
            {
                if (NotifyNumericConstraintApplied(NumericConstraintEnum.MinConstraint, minValue))
                    Text = "" + minValue;
                else
                    res = false;
            }

            if (temp > maxValue)
            {
                if (NotifyNumericConstraintApplied(NumericConstraintEnum.MaxConstraint, maxValue))
                    Text = "" + maxValue;
                else
                    res = false;
            }
            return res;
        }

        /// <summary>
        /// Clipboard text must parse as a double with AllowDecimal, or as an int without it;
        /// otherwise the paste message is dropped. Accepted text is first written and clamped
        /// through Text, and the message then still goes on to the base paste. Other messages pass
        /// straight to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //Paste : define inside WM_PASTE and call directly base
            if (m.Msg == WM_PASTE)
            {
                NumberFormatInfo vNumberInfo = CultureInfo.CurrentCulture.NumberFormat;
                string vDecimalSeparator = vNumberInfo.NumberDecimalSeparator;
                string vGroupSeparator = vNumberInfo.NumberGroupSeparator;
                string vNegativeSeparator = vNumberInfo.NegativeSign;

                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                {
                    string s = ((string)(Clipboard.GetDataObject().GetData(DataFormats.Text)));
                    if (allowDecimal)
                    {
                        try
                        {
                            double.Parse(s);
                        }
                        catch
                        {
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            int.Parse(s);
                        }
                        catch
                        {
                            return;
                        }
                    }

                    Text = s;
                    CheckMinMax();
                }

            }
            base.WndProc(ref m);

        }

        //''' <summary>
        //''' Notifies the event so that the application is aware of the fact that a numeric constraint has been applied
        //''' </summary>
        //''' <param name="constraint">the applied numeric contraint</param>
        //''' <param name="value">the limit value</param>
        //''' <returns>true if the assignment is accepted or false if the assignment has been cancelled</returns>
        //''' <remarks></remarks>
        private bool NotifyNumericConstraintApplied(NumericConstraintEnum constraint, double value)
        {

            // With no handler attached, or with keypressed false, nothing can set Cancel, so the
            // constraint is always accepted.
            CancelEventArgs cancelEvent = new CancelEventArgs();
            if ((OnNumericConstaintApplied != null) && keypressed)
            {
                OnNumericConstaintApplied(this, constraint, value, cancelEvent);
            }
            //returns true if the assignment is accepted or false if the assignment has been cancelled
            return !cancelEvent.Cancel;
        }

        #endregion


    }
}
