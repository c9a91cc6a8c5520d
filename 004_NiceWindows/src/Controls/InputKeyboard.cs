using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nice.Windows.Controls
{
	/// <summary>
	/// On-screen keyboard for touch screens. Its keys are NiceButton buttons that never take the
	/// focus, so each key is typed (through SendKeys) into the control that has it. The OK key
	/// closes the keyboard; with ValidateOnConfirm it first validates the focused control and
	/// stays open when that control refuses its value. The keys fill the whole control, in rows of
	/// equal height.
	/// </summary>
	public class InputKeyboard : UserControl
	{
		#region Types

		public enum InputTypeEnum
		{
			/// <summary> Digits, Backspace and OK. </summary>
			Numerical,
			/// <summary> Digits, letters, a few signs, Backspace, Space and OK. </summary>
			FormSize1
		}
		#endregion

		#region Class Members

		private const string KEY_BACK	= "\u2190";
		private const string KEY_SPACE	= "Space";
		private const string KEY_OK		= "OK";

		private static readonly string[][] NUMERICAL_ROWS = new string[][] {
			new string[] {"7", "8", "9"},
			new string[] {"4", "5", "6"},
			new string[] {"1", "2", "3"},
			new string[] {KEY_BACK, "0", KEY_OK}};

		private static readonly string[][] FORM_ROWS = new string[][] {
			new string[] {"1", "2", "3", "4", "5", "6", "7", "8", "9", "0"},
			new string[] {"Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P"},
			new string[] {"A", "S", "D", "F", "G", "H", "J", "K", "L", KEY_BACK},
			new string[] {"Z", "X", "C", "V", "B", "N", "M", ",", ".", "-"},
			new string[] {"@", KEY_SPACE, KEY_OK}};

		private InputTypeEnum	inputType			= InputTypeEnum.Numerical;
		private Color			buttonsColor		= BaseStyle.BUTTON_FORE_COLOR;
		private Color			buttonsBorderColor	= BaseStyle.BUTTON_BORDER_COLOR;
		private bool			buttonsUseStyle;
		private bool			validateOnConfirm;
		private List<NiceButton>	keys				= new List<NiceButton>();
		#endregion

		#region Properties

		public InputTypeEnum InputType
		{
			get { return inputType; }
			set
			{
				inputType = value;
				CreateKeys();
			}
		}

		/// <summary> Fill of the keys, unless ButtonsUseStyle. </summary>
		public Color ButtonsColor
		{
			get { return buttonsColor; }
			set
			{
				buttonsColor = value;
				StyleKeys();
			}
		}

		/// <summary> Frame of the keys, unless ButtonsUseStyle. </summary>
		public Color ButtonsBorderColor
		{
			get { return buttonsBorderColor; }
			set
			{
				buttonsBorderColor = value;
				StyleKeys();
			}
		}

		/// <summary> The keys take the BaseStyle look instead of ButtonsColor and ButtonsBorderColor. </summary>
		public bool ButtonsUseStyle
		{
			get { return buttonsUseStyle; }
			set
			{
				buttonsUseStyle = value;
				StyleKeys();
			}
		}

		public bool ValidateOnConfirm
		{
			get { return validateOnConfirm; }
			set { validateOnConfirm = value; }
		}
		#endregion

		#region InputKeyboard Constructors

		public InputKeyboard()
		{
			CreateKeys();
		}
		#endregion

		#region Public Methods

		public void HideInputKeyboard()
		{
			Visible = false;
		}
		#endregion

		#region Keys

		private string[][] Rows
		{
			get { return inputType == InputTypeEnum.Numerical ? NUMERICAL_ROWS : FORM_ROWS; }
		}

		private void CreateKeys()
		{
			SuspendLayout();
			foreach (NiceButton key in keys)
			{
				Controls.Remove(key);
				key.Dispose();
			}
			keys.Clear();
			foreach (string[] row in Rows)
				foreach (string text in row)
				{
					NiceButton key	= new NiceButton();
					key.Focusable	= false;
					key.TabStop		= false;
					key.Text		= text;
					key.Click		+= new EventHandler(Key_Click);
					keys.Add(key);
					Controls.Add(key);
				}
			StyleKeys();
			LayoutKeys();
			ResumeLayout(false);
		}

		private void StyleKeys()
		{
			foreach (NiceButton key in keys)
			{
				key.UseStyle = buttonsUseStyle;
				if (!buttonsUseStyle)
				{
					key.ForeColor	= buttonsColor;
					key.BorderColor	= buttonsBorderColor;
					key.BackColor	= BackColor;
				}
			}
		}

		/// <summary> Splits the height among the rows and each row's width among its keys. </summary>
		private void LayoutKeys()
		{
			string[][] rows = Rows;
			int k = 0;
			int rowHeight = ClientSize.Height / rows.Length;
			for (int r = 0; r < rows.Length; r++)
			{
				int keyWidth = ClientSize.Width / rows[r].Length;
				for (int c = 0; c < rows[r].Length; c++, k++)
					keys[k].Bounds = new Rectangle(c * keyWidth + 1, r * rowHeight + 1, keyWidth - 2, rowHeight - 2);
			}
		}

		private void Key_Click(object sender, EventArgs e)
		{
			string text = ((Control)sender).Text;
			if (text == KEY_OK)
				Confirm();
			else if (text == KEY_BACK)
				SendKeys.Send("{BACKSPACE}");
			else if (text == KEY_SPACE)
				SendKeys.Send(" ");
			else
				SendKeys.Send(Escape(text));
		}

		/// <summary> Characters that SendKeys reads as commands are sent in braces. </summary>
		private static string Escape(string text)
		{
			if (text.Length == 1 && "+^%~(){}[]".IndexOf(text[0]) >= 0)
				return "{" + text + "}";
			return text;
		}

		private void Confirm()
		{
			if (validateOnConfirm)
			{
				Form form = FindForm();
				if (form != null && !form.Validate())
					return;
			}
			HideInputKeyboard();
		}
		#endregion

		#region Overrides

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutKeys();
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			StyleKeys();
		}
		#endregion
	}
}
