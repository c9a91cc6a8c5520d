/*
 * Tests how NumericTextBox filters keys, reads values and clamps them, all under the invariant
 * culture. TypedBox passes each key through OnKeyPress and appends only keys that are not handled.
 * Leave runs OnValidating and reports whether it went through. The constructor sets the thread
 * culture and Dispose restores it; xUnit creates and disposes the class for each test, so '.' is
 * the decimal separator throughout.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Nice.Windows.Controls;
using Xunit;

namespace Nice.Tests.Windows
{
	public class NumericTextBoxTests : IDisposable
	{
		/// <summary> Types as a user does: each key goes through OnKeyPress, and only keys it lets through reach the text. </summary>
		class TypedBox : NumericTextBox
		{
			public void Type(string keys)
			{
				foreach (char c in keys)
				{
					KeyPressEventArgs e = new KeyPressEventArgs(c);
					OnKeyPress(e);
					if (!e.Handled)
						AppendText(c.ToString());
				}
			}

			public bool Leave()
			{
				CancelEventArgs e = new CancelEventArgs();
				OnValidating(e);
				return !e.Cancel;
			}
		}

		private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

		public NumericTextBoxTests()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = culture;
		}

		/// <summary>
		/// Letters are dropped. A '.' is kept only with AllowDecimal, and then only once, and a
		/// space only with AllowSpace. A '-' is kept only when MinValue is negative, and a second
		/// '-' is dropped.
		/// </summary>
		[Theory]
		[InlineData("12a3", false, false, 0, "123")]
		[InlineData("1.5", false, false, 0, "15")]
		[InlineData("1.5.2", true, false, 0, "1.52")]
		[InlineData("1 2", false, false, 0, "12")]
		[InlineData("1 2", false, true, 0, "1 2")]
		[InlineData("-5", false, false, 0, "5")]
		[InlineData("-5-", false, false, -1, "-5")]
		public void TypingKeepsOnlyWhatTheConstraintsAllow(string keys, bool allowDecimal, bool allowSpace, double min, string text)
		{
			using (TypedBox box = new TypedBox())
			{
				box.AllowDecimal = allowDecimal;
				box.AllowSpace = allowSpace;
				box.MinValue = min;
				box.Type(keys);

				Assert.Equal(text, box.Text);
			}
		}

		[Fact]
		public void ValuesReadFromTextAndEmptyReadsAsMinimum()
		{
			using (TypedBox box = new TypedBox())
			{
				// The key panels mark an untouched key field this way: MinValue -1, empty text.
				box.MinValue = -1;
				box.MaxValue = 65535;
				Assert.Equal(-1, box.IntValue);

				box.AllowSpace = true;
				// With AllowSpace set, spaces are ignored when reading, so "4 2" reads as 42 in
				// every numeric type.
				box.Type("4 2");
				Assert.Equal(42, box.IntValue);
				Assert.Equal(42L, box.LongValue);
				Assert.Equal(42u, box.UIntValue);
				Assert.Equal(42.0, box.DoubleValue);
			}
		}

		[Fact]
		public void ValuesSetByCodeAreClampedWithoutAsking()
		{
			using (NumericTextBox box = new NumericTextBox())
			{
				int asked = 0;
				box.OnNumericConstaintApplied += delegate { asked++; };
				box.MinValue = -1;
				box.MaxValue = 65535;

				// Values set in code are clamped to MinValue and MaxValue, uint.MaxValue to 65535
				// and -7 to -1, and OnNumericConstaintApplied is never raised.
				box.UIntValue = uint.MaxValue;
				Assert.Equal("65535", box.Text);
				box.IntValue = -7;
				Assert.Equal(-1, box.IntValue);
				box.LongValue = 300;
				Assert.Equal("300", box.Text);
				Assert.Equal(0, asked);
			}
		}

		[Theory]
		[InlineData("70000", NumericTextBox.NumericConstraintEnum.MAX, 65535.0, "65535")]
		[InlineData("5", NumericTextBox.NumericConstraintEnum.MIN, 10.0, "10")]
		public void TypedValueOutsideLimitsIsReportedAndSetToTheLimit(string typed, NumericTextBox.NumericConstraintEnum expected, double limit, string text)
		{
			using (TypedBox box = new TypedBox())
			{
				box.MinValue = 10;
				box.MaxValue = 65535;
				object sender = null;
				NumericTextBox.NumericConstraintEnum? constraint = null;
				double value = 0;
				box.OnNumericConstaintApplied += delegate(object s, NumericTextBox.NumericConstraintEnum c, double v, CancelEventArgs cancel)
				{
					sender = s;
					constraint = c;
					value = v;
				};
				// Leaving the box raises the event with the box, the bound crossed and its limit:
				// 70000 above 65535 gives MAX and 5 below 10 gives MIN. With no cancel, validation
				// passes and the text becomes the limit.
				box.Type(typed);

				Assert.True(box.Leave());
				Assert.Same(box, sender);
				Assert.Equal(expected, constraint);
				Assert.Equal(limit, value);
				Assert.Equal(text, box.Text);
			}
		}

		[Fact]
		public void HandlerThatCancelsKeepsTheTextAndTheFocus()
		{
			using (TypedBox box = new TypedBox())
			{
				box.MaxValue = 99;
				box.OnNumericConstaintApplied += delegate(object s, NumericTextBox.NumericConstraintEnum c, double v, CancelEventArgs cancel)
				{
					// Cancelling makes OnValidating cancel, so Leave returns false and the
					// out-of-range text 123 is kept even though MaxValue is 99.
					cancel.Cancel = true;
				};
				box.Type("123");

				Assert.False(box.Leave());
				Assert.Equal("123", box.Text);
			}
		}
	}
}
