/*
 * Checks program-wide pieces on the shared TestApp data: the offered languages and the fallback
 * for a culture that is not offered, the panel title and wrapping progress bar, the embedded
 * module strings, and the radio-type check against the box radio. Tests that change process-wide
 * state, such as the thread's UI culture or the device at address 0 of TestApp.Server, put it back
 * in a finally block so that later tests see the defaults.
 */
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Nice.BluePC;
using OBox;
using Xunit;
using RadioTypeEnum = Nice.BluePC.IO.BluePCClient.RadioTypeEnum;

namespace Nice.Tests.App
{
	public class BaseTests
	{
		[Fact]
		public void LanguagesAreTheOfferedCulturesAndAMissingCultureFallsBackToEnglish()
		{
			GlobalizationManager.Initialize(TestApp.Data);
			// The order of the keys is asserted as well as their content.
			Assert.Equal(new[] { "it", "en", "es", "fr", "de", "pl", "nl", "ru", "tr" },
				GlobalizationManager.Instance.GetLanguages().Select(l => l.Key).ToArray());

			// The UI culture belongs to the thread and later tests run on it too, so it is saved
			// here and restored in finally.
			CultureInfo before = Thread.CurrentThread.CurrentUICulture;
			try
			{
				// "ja" is not among the offered languages, and the profile culture is cleared, so
				// UpdateLocalization must choose a culture itself; both asserts expect English.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
				TestApp.Data.CurrentProfile.Culture = null;
				GlobalizationManager.Instance.UpdateLocalization();
				Assert.Equal("en", TestApp.Data.CurrentProfile.Culture);
				Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = before;
			}
		}

		[Fact]
		public void PanelTitleSkipsEmptyPartsAndProgressWraps()
		{
			using (BasePanel panel = new BasePanel())
			{
				panel.Title = "Remotes";
				// Only Title and SubTitle2 are set, and the expected title has no separator for
				// the unset part between them.
				panel.SubTitle2 = "ONE1";
				ToolStripItem title = panel.MainToolStrip.Items.Find("lblTitle", true)[0];
				Assert.Equal("Remotes::ONE1", title.Text);

				ProgressBar bar = (ProgressBar)panel.Controls.Find("waitProgressBar", true)[0];
				// For example, with Maximum 100 a progress of 103 is expected to show as 2, which
				// is counting modulo Maximum + 1.
				panel.Progress(bar.Maximum + 3, 0);
				Assert.Equal(2, bar.Value);
			}
		}

		[Fact]
		public void ProgramStringsAreEmbeddedWhereTheCodeReadsThem()
		{
			// The base name must match the embedded manifest name exactly, including the repeated
			// prefix.
			ResourceManager strings = new ResourceManager("Nice.BluePC.Nice.BluePC.ModuleResources", typeof(ApplicationData).Assembly);
			Assert.False(string.IsNullOrEmpty(strings.GetString("connect_obox")));
		}

		/// <summary>
		/// Box radio 1 accepts both regions, while 0 and -1 accept only Europe.
		/// </summary>
		[Theory]
		[InlineData(0, RadioTypeEnum.Europe, true)]
		[InlineData(0, RadioTypeEnum.Australia, false)]
		[InlineData(1, RadioTypeEnum.Europe, true)]
		[InlineData(1, RadioTypeEnum.Australia, true)]
		[InlineData(-1, RadioTypeEnum.Europe, true)]
		[InlineData(-1, RadioTypeEnum.Australia, false)]
		public void RequiredRadioTypeIsCheckedAgainstTheBoxRadio(int boxRadio, RadioTypeEnum required, bool accepted)
		{
			TestApp.Server.Add(0, new BoxDevice(6.9, boxRadio));
			try
			{
				Assert.Equal(accepted, TestApp.Data.CheckRequiredRadioType(required));
			}
			finally
			{
				// Restores the 6.9 V, radio 1 device that TestApp puts at address 0.
				TestApp.Server.Add(0, new BoxDevice(6.9, 1));
			}
		}
	}
}
