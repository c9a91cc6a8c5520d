using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// Text box for numbers. Typing lets through digits, the decimal separator only with
	/// AllowDecimal, the minus sign only as first character when MinValue is negative, a space
	/// only with AllowSpace, and control keys; anything else is dropped. On leaving the field, a
	/// value below MinValue or above MaxValue is set to that limit, after asking the
	/// OnNumericConstaintApplied handlers, which may cancel: then the text stays and so does the
	/// focus. The handlers are asked only about typed text; values set by code are clamped
	/// silently.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		#region NumericConstraintApplied

		/// <summary>
		/// Which limit was applied. MIN and MAX are other names of BelowMin and AboveMax.
		/// </summary>
		public enum NumericConstraintEnum
		{
			BelowMin	= 0,
			AboveMax	= 1,
			MIN			= BelowMin,
			MAX			= AboveMax
		}

		/// <summary>
		/// value is the limit that is about to replace the text; setting cancel.Cancel keeps the
		/// typed text instead.
		/// </summary>
		public delegate void NumericConstraintHandler(object sender, NumericConstraintEnum constraint, double value, CancelEventArgs cancel);

		public event NumericConstraintHandler OnNumericConstaintApplied;

		#endregion

		#region Class Members

		private const int WM_PASTE = 0x0302;

		private bool	allowDecimal;
		private bool	allowSpace;
		private double	minValue = 0;
		private double	maxValue = double.MaxValue;
		/// <summary> Set by a typed key, cleared when code sets Text. </summary>
		private bool	keypressed;
		#endregion

		#region Properties

		public bool AllowDecimal
		{
			get { return allowDecimal; }
			set { allowDecimal = value; }
		}

		public bool AllowSpace
		{
			get { return allowSpace; }
			set { allowSpace = value; }
		}

		public double MinValue
		{
			get { return minValue; }
			set { minValue = value; }
		}

		public double MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				keypressed = false;
				base.Text = value;
			}
		}

		/// <summary> Text that does not parse (empty, say) reads as MinValue. </summary>
		public int IntValue
		{
			get
			{
				int v;
				if (int.TryParse(CleanText(), NumberStyles.Integer, CultureInfo.CurrentCulture, out v))
					return v;
				return (int)minValue;
			}
			set { SetValue(value.ToString(CultureInfo.CurrentCulture)); }
		}

		public uint UIntValue
		{
			get
			{
				uint v;
				if (uint.TryParse(CleanText(), NumberStyles.Integer, CultureInfo.CurrentCulture, out v))
					return v;
				return (uint)minValue;
			}
			set { SetValue(value.ToString(CultureInfo.CurrentCulture)); }
		}

		public long LongValue
		{
			get
			{
				long v;
				if (long.TryParse(CleanText(), NumberStyles.Integer, CultureInfo.CurrentCulture, out v))
					return v;
				return (long)minValue;
			}
			set { SetValue(value.ToString(CultureInfo.CurrentCulture)); }
		}

		public double DoubleValue
		{
			get
			{
				double v;
				if (double.TryParse(CleanText(), NumberStyles.Float, CultureInfo.CurrentCulture, out v))
					return v;
				return minValue;
			}
			set { SetValue(value.ToString(CultureInfo.CurrentCulture)); }
		}
		#endregion

		#region Private Methods

		/// <summary> The text without the spaces that AllowSpace lets in. </summary>
		private string CleanText()
		{
			return Text.Replace(" ", "");
		}

		private void SetValue(string text)
		{
			Text = text;
			CheckMinMax();
		}

		/// <summary>
		/// Puts the value back inside [MinValue, MaxValue]; returns false when a handler refused.
		/// Text that does not parse counts as MinValue and so passes.
		/// </summary>
		private bool CheckMinMax()
		{
			double value = DoubleValue;
			if (value < minValue)
			{
				if (!NotifyNumericConstraintApplied(NumericConstraintEnum.BelowMin, minValue))
					return false;
				Text = minValue.ToString(CultureInfo.CurrentCulture);
			}
			else if (value > maxValue)
			{
				if (!NotifyNumericConstraintApplied(NumericConstraintEnum.AboveMax, maxValue))
					return false;
				Text = maxValue.ToString(CultureInfo.CurrentCulture);
			}
			return true;
		}

		/// <summary>
		/// Returns true when the limit may be applied: always for values set by code, else unless
		/// a handler sets Cancel.
		/// </summary>
		private bool NotifyNumericConstraintApplied(NumericConstraintEnum constraint, double value)
		{
			CancelEventArgs cancel = new CancelEventArgs();
			if (OnNumericConstaintApplied != null && keypressed)
				OnNumericConstaintApplied(this, constraint, value, cancel);
			return !cancel.Cancel;
		}

		/// <summary> Whether a pasted string is a number of the kind this box accepts. </summary>
		private bool IsAcceptable(string s)
		{
			if (allowSpace)
				s = s.Replace(" ", "");
			double d;
			if (allowDecimal)
				return double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d);
			long l;
			return long.TryParse(s, NumberStyles.Integer, CultureInfo.CurrentCulture, out l);
		}
		#endregion

		#region Overrides

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled)
				return;

			NumberFormatInfo info = CultureInfo.CurrentCulture.NumberFormat;
			string key = e.KeyChar.ToString();

			if (char.IsDigit(e.KeyChar))
				keypressed = true;
			else if (key == info.NumberDecimalSeparator)
			{
				// One separator at most.
				if (allowDecimal && Text.IndexOf(info.NumberDecimalSeparator) < 0)
					keypressed = true;
				else
					e.Handled = true;
			}
			else if (key == info.NegativeSign)
			{
				// Only in front of the number, and only if negative values can be valid.
				if (minValue < 0 && SelectionStart == 0 && !Text.StartsWith(info.NegativeSign))
					keypressed = true;
				else
					e.Handled = true;
			}
			else if (e.KeyChar == ' ')
			{
				if (allowSpace)
					keypressed = true;
				else
					e.Handled = true;
			}
			else if (char.IsControl(e.KeyChar))
			{
				// Backspace, and the clipboard shortcuts, which paste through WM_PASTE.
				if (e.KeyChar == (char)Keys.Back)
					keypressed = true;
			}
			else
				e.Handled = true;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (!e.Cancel)
				e.Cancel = !CheckMinMax();
		}

		/// <summary> Pasted text that is not a number of the accepted kind is dropped. </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PASTE && Clipboard.ContainsText())
			{
				if (!IsAcceptable(Clipboard.GetText()))
					return;
				keypressed = true;
			}
			base.WndProc(ref m);
		}
		#endregion
	}
}
