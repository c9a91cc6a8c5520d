using System;
using System.Windows.Forms;

namespace Nice.Windows.Forms
{
	/// <summary>
	/// Base of the program's forms: shows its messages over the form, with the form's title as
	/// caption, and checks required fields.
	/// </summary>
	public class STDForm : Form
	{
		#region Public Methods

		/// <summary>
		/// Shows msg in a message box owned by this form, with the icon of type and the given
		/// buttons, and returns the button pressed.
		/// </summary>
		public DialogResult ShowMessage(MessageTypeEnum type, MessageBoxButtons buttons, string msg)
		{
			return MessageBox.Show(this, msg, Text, buttons, GetIcon(type));
		}

		/// <summary>
		/// True when control holds a value (text other than blanks). Otherwise shows a warning
		/// that names the field by fieldName (a label's text, trailing colon dropped), moves the
		/// focus to the control and returns false.
		/// </summary>
		public bool CheckRequiredValue(string fieldName, Control control)
		{
			if (control.Text != null && control.Text.Trim().Length > 0)
				return true;
			string name = fieldName != null ? fieldName.Trim().TrimEnd(':').Trim() : "";
			ShowMessage(MessageTypeEnum.Warning, MessageBoxButtons.OK, String.Format("{0}: a value is required.", name));
			control.Focus();
			return false;
		}
		#endregion

		#region Private Methods

		private static MessageBoxIcon GetIcon(MessageTypeEnum type)
		{
			switch (type)
			{
				case MessageTypeEnum.Warning:	return MessageBoxIcon.Warning;
				case MessageTypeEnum.Error:		return MessageBoxIcon.Error;
				case MessageTypeEnum.Question:	return MessageBoxIcon.Question;
				default:						return MessageBoxIcon.Information;
			}
		}
		#endregion
	}
}
