/*
 * Drives the program's buttons through their protected mouse and key handlers and reads the
 * rendered centre pixel to see whether a button is drawn pushed. TestNiceButton splits a click
 * into Press and Release so a test can check the look while the button is held. Release raises
 * Click before MouseUp. The tests cover the pushed colour, toggling, which clicks count, closing a
 * dialog through DialogResult, applying the style, and the label and colour cycling of the
 * multi-state button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nice.Windows.Controls;
using Xunit;

namespace Nice.Tests.Windows
{
	public class ButtonTests
	{
		/// <summary> Presses with the mouse in the order Windows Forms raises the events, and draws itself. </summary>
		class TestNiceButton : NiceButton
		{
			public void Press(int x, int y)
			{
				// Raises only MouseDown, so the button stays drawn pushed until Release.
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			}

			public void Release(int x, int y)
			{
				// Click comes before MouseUp, which lets the button check its remembered press
				// point before the release clears it.
				OnClick(EventArgs.Empty);
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			}

			public void Key(char c)
			{
				OnKeyPress(new KeyPressEventArgs(c));
			}

			/// <summary>
			/// Samples the middle pixel of a full render; for the 60x30 buttons here that is (30,
			/// 15), inside the fill.
			/// </summary>
			public Color CentreColour()
			{
				using (Bitmap bmp = new Bitmap(Width, Height))
				{
					DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
					return bmp.GetPixel(Width / 2, Height / 2);
				}
			}
		}

		class TestMultiState : NiceMultiStateButton
		{
			public void ClickInside()
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				OnClick(EventArgs.Empty);
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			}
		}

		private static TestNiceButton Button(bool toggle)
		{
			TestNiceButton b = new TestNiceButton();
			b.Size = new Size(60, 30);
			b.Focusable = false;
			// This is the fill colour seen when the button is at rest; pushed, each channel gains
			// 40, capped at 255, so 227 becomes 255.
			b.ForeColor = Color.FromArgb(0, 84, 227);
			b.ToggleButton = toggle;
			return b;
		}

		[Fact]
		public void PlainButtonLooksPushedOnlyWhileHeld()
		{
			using (TestNiceButton b = Button(false))
			{
				Assert.Equal(Color.FromArgb(0, 84, 227).ToArgb(), b.CentreColour().ToArgb());
				b.Press(30, 15);
				// Pushed: the fill is lightened by 40 a channel.
				Assert.Equal(Color.FromArgb(40, 124, 255).ToArgb(), b.CentreColour().ToArgb());
				b.Release(30, 15);
				Assert.Equal(Color.FromArgb(0, 84, 227).ToArgb(), b.CentreColour().ToArgb());
			}
		}

		[Fact]
		public void ToggleButtonFlipsOnEachPressAndKeepsItAfterRelease()
		{
			using (TestNiceButton b = Button(true))
			{
				b.Press(30, 15);
				b.Release(30, 15);
				Assert.Equal(Color.FromArgb(40, 124, 255).ToArgb(), b.CentreColour().ToArgb());
				b.Press(30, 15);
				b.Release(30, 15);
				Assert.Equal(Color.FromArgb(0, 84, 227).ToArgb(), b.CentreColour().ToArgb());
			}
		}

		[Fact]
		public void ClickCountsOnlyAfterAPressInsideOrEnterOrSpace()
		{
			using (TestNiceButton b = Button(false))
			{
				int clicks = 0;
				b.Click += delegate { clicks++; };

				b.Press(30, 15);
				b.Release(30, 15);
				Assert.Equal(1, clicks);
				// A press outside leaves no point inside, and a click with no fresh press is ignored.
				b.Press(80, 15);
				b.Release(80, 15);
				// A release with no fresh press inside does not add a click.
				b.Release(30, 15);
				Assert.Equal(1, clicks);
				// Enter and space each click the button and 'a' does not, so the count goes from 1
				// to 3.
				b.Key('\r');
				b.Key(' ');
				b.Key('a');
				Assert.Equal(3, clicks);
				// The form's accept or cancel key still clicks after a mouse click.
				b.Press(30, 15);
				b.Release(30, 15);
				// PerformClick counts even right after a mouse click, so the count goes from 3 to
				// 5.
				b.PerformClick();
				Assert.Equal(5, clicks);
			}
		}

		[Fact]
		public void ButtonWithDialogResultClosesItsDialogWithIt()
		{
			using (Form form = new Form())
			{
				TestNiceButton b = Button(false);
				b.DialogResult = DialogResult.Retry;
				form.Controls.Add(b);
				// Enter on a button with a DialogResult sets that result on the form that holds
				// it.
				b.Key('\r');
				Assert.Equal(DialogResult.Retry, form.DialogResult);
			}
		}

		[Fact]
		public void StyleSetsTheProgramLookAndGlassDropsTheRoundCorners()
		{
			using (NiceButton b = new NiceButton())
			{
				b.UseStyle = false;
				b.ForeColor = Color.Red;
				b.RoundFactor = 9;
				// Turning the style on replaces the red colour and round factor 9 set before it
				// with the style's own values.
				b.UseStyle = true;
				Assert.Equal(BaseStyle.BUTTON_FORE_COLOR, b.ForeColor);
				Assert.Equal(BaseStyle.BUTTON_ROUND_FACTOR, b.RoundFactor);
				Assert.Equal(Color.Orange, b.FocusedBorderColor);

				// Turning on the glass effect sets the round factor to 0.
				b.GlassEffect = true;
				Assert.Equal(0, b.RoundFactor);
			}
		}

		[Fact]
		public void MultiStateButtonCyclesItsLabelsAndColours()
		{
			using (TestMultiState b = new TestMultiState())
			{
				b.Size = new Size(60, 30);
				b.Labels = new string[] { "Off", "On", "Blink" };
				// Two colours for three labels are padded to three, the last one Empty.
				b.Colors = new Color[] { Color.Gray, Color.Green };
				Assert.Equal(3, b.Colors.Length);
				List<string> changed = new List<string>();
				b.PropertyChanged += delegate(object s, System.ComponentModel.PropertyChangedEventArgs e) { changed.Add(e.PropertyName); };

				Assert.Equal("Off", b.Text);
				b.ClickInside();
				Assert.Equal(1, b.SelectedIndex);
				Assert.Equal("On", b.Text);
				Assert.Equal(Color.Green, b.ForeColor);
				// The third colour was padded Empty: the colour stays.
				b.ClickInside();
				Assert.Equal("Blink", b.Text);
				Assert.Equal(Color.Green, b.ForeColor);
				b.ClickInside();
				Assert.Equal(0, b.SelectedIndex);
				Assert.Equal(Color.Gray, b.ForeColor);
				// Three index changes, 0→1, 1→2 and 2→0, give three notifications.
				Assert.Equal(3, changed.Count);

				// Out of range or unchanged: ignored, and nothing is notified.
				b.SelectedIndex = 3;
				b.SelectedIndex = 0;
				b.Text = "ignored";
				Assert.Equal(0, b.SelectedIndex);
				Assert.Equal("Off", b.Text);
				Assert.Equal(3, changed.Count);

				// New labels after the list was cleared on a later state: the first state is
				// selected.
				b.SelectedIndex = 2;
				b.Labels = new string[0];
				b.Labels = new string[] { "A", "B" };
				Assert.Equal("A", b.Text);
			}
		}
	}
}
