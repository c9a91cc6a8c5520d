using System;

namespace Nice.Common.IO
{
	/// <summary>
	/// Sends the keys of the on-screen keyboard to the control that has the focus: a virtual key
	/// code (Back, Tab, Enter, arrows...) or a typed character.
	/// </summary>
	public class SendKeys
	{
		public static void PostKeyboardEvent(byte key)
		{
			string keys;
			switch (key)
			{
				case 0x08: keys = "{BACKSPACE}"; break;
				case 0x09: keys = "{TAB}"; break;
				case 0x0D: keys = "{ENTER}"; break;
				case 0x1B: keys = "{ESC}"; break;
				case 0x23: keys = "{END}"; break;
				case 0x24: keys = "{HOME}"; break;
				case 0x25: keys = "{LEFT}"; break;
				case 0x26: keys = "{UP}"; break;
				case 0x27: keys = "{RIGHT}"; break;
				case 0x28: keys = "{DOWN}"; break;
				case 0x2E: keys = "{DELETE}"; break;
				default: keys = Escape((char)key); break;
			}
			System.Windows.Forms.SendKeys.Send(keys);
		}

		public static void PostKeyboardMessage(int key)
		{
			System.Windows.Forms.SendKeys.Send(Escape((char)key));
		}

		/// <summary>
		/// Characters that SendKeys reads as commands are sent inside braces.
		/// </summary>
		private static string Escape(char c)
		{
			return "+^%~(){}[]".IndexOf(c) >= 0 ? "{" + c + "}" : c.ToString();
		}
	}
}
