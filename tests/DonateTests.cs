/*
 * Tests the donation dialog, both opened from the Help menu and shown as a nag before an analysis.
 * Each test seeds settings.xml in the test's app-data folder before it creates the form. Each
 * dialog is answered by a Ui.WhenShown handler. The handler must be registered before the click
 * that opens the dialog, because the test reads its results only after that click returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace xCheck.Tests
{
	public class DonateTests
	{
		/// <summary>
		/// Creates the xCheck subfolder first, because Ui.AppFile points there and
		/// File.WriteAllText does not create folders.
		/// </summary>
		static void WriteSettings(string key, int count)
		{
			Directory.CreateDirectory(Path.Combine(Ui.AppData, "xCheck"));
			File.WriteAllText(Ui.AppFile("settings.xml"),
				"<Settings><RegistrationKey>" + key + "</RegistrationKey><Floobydust>" + count + "</Floobydust></Settings>");
		}

		[Fact]
		public void HelpDonateStoresTypedKeyCleanedAndKeepsUseCount()
		{
			Ui.Run(delegate
			{
				WriteSettings("none", 3);
				MainForm form = new MainForm();
				form.Show();
				// The handler runs from a timer while the dialog is showing; its OK click is what
				// lets the menu click below return.
				Ui.WhenShown<DonateDialog>(delegate(DonateDialog donate)
				{
					Assert.Equal("none", donate.RegistrationKey);
					Assert.False(string.IsNullOrEmpty(donate.RegistrationCode));
					// Typed in lower case with the letters l and o; the stored key checked below
					// is upper-cased with those letters turned into 1 and 0, so "abc-lo1" becomes
					// "ABC-101".
					donate.RegistrationKey = "abc-lo1";
					Ui.Get<Button>(donate, "btnOK").PerformClick();
				});

				Ui.Get<ToolStripMenuItem>(form, "donateToolStripMenuItem").PerformClick();

				string settings = File.ReadAllText(Ui.AppFile("settings.xml"));
				Assert.Contains("<RegistrationKey>ABC-101</RegistrationKey>", settings);
				// Saving the key leaves the Floobydust value written by WriteSettings unchanged.
				Assert.Contains("<Floobydust>3</Floobydust>", settings);
			});
		}

		[Fact]
		public void AnalysisWithoutKeyNagsForUseCountSecondsAndCountsTheUse()
		{
			Ui.Run(delegate
			{
				WriteSettings("none", 1);
				MainForm form = new MainForm();
				form.Show();
				Ui.Get<TextBox>(form, "txtbox_SchemFile").Text = Ui.WriteFile("board.sch", "PART R1 1k\nNET A R1.1 R1.2\n");
				// Stays -1 if the nag never appears, so the assertion after the click fails in
				// that case.
				int nagDelay = -1;
				Ui.WhenShown<DonateDialog>(delegate(DonateDialog nag)
				{
					nagDelay = nag.NagDelay;
					Button later = Ui.Get<Button>(nag, "btnLater");
					Ui.WaitUntil(() => later.Enabled);
					later.PerformClick();
				});

				Ui.Get<Button>(form, "btn_CheckSchematic").PerformClick();

				// With a stored Floobydust of 1, the nag delay is 1, and the run then raises the
				// stored value to 2.
				Assert.Equal(1, nagDelay);
				Assert.Contains("<Floobydust>2</Floobydust>", File.ReadAllText(Ui.AppFile("settings.xml")));
				Ui.WaitUntil(() => Ui.Get<PictureBox>(form, "icon_Okay").Visible);
			});
		}

		[Fact]
		public void NagButtonsWaitForTheDelayAndTheDialogStaysOpen()
		{
			Ui.Run(delegate
			{
				using(DonateDialog nag = new DonateDialog(true))
				{
					// The assertion below asks for only 1.5 of these 2 seconds, which leaves slack
					// for the 50 ms polling timer.
					nag.NagDelay = 2;
					DateTime shown = DateTime.MinValue;
					Ui.WhenShown<DonateDialog>(delegate
					{
						shown = DateTime.Now;
						Button ok = Ui.Get<Button>(nag, "btnOK");
						Assert.False(ok.Enabled);
						Assert.False(Ui.Get<Button>(nag, "btnLater").Enabled);
						// Closing during the delay is refused: the dialog is still visible on the
						// next line.
						nag.Close();
						Assert.True(nag.Visible);

						Ui.WaitUntil(() => ok.Enabled);
						Assert.True(Ui.Get<Button>(nag, "btnLater").Enabled);
						Assert.True(DateTime.Now - shown > TimeSpan.FromSeconds(1.5));
						ok.PerformClick();
					});

					// OK is returned through the handler's click on btnOK once the delay has
					// passed.
					Assert.Equal(DialogResult.OK, nag.ShowDialog());
				}
			});
		}
	}
}
