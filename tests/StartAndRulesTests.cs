/*
 * Tests the rules file xCheck.rul and the file picker of the main form. Creating a MainForm writes
 * default rules into the app-data xCheck folder when the file is absent. The rules dialog edits
 * and saves those rules. The open-file handler sends a picked path to the PCB or the schematic
 * box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace xCheck.Tests
{
	public class StartAndRulesTests
	{
		[Fact]
		public void StartWritesDefaultRulesOnceAndKeepsAnEditedFile()
		{
			Ui.Run(delegate
			{
				// Construction alone, without Show, writes the defaults, so the form is disposed
				// at once.
				new MainForm().Dispose();
				string rules = File.ReadAllText(Ui.AppFile("xCheck.rul"));
				Assert.Contains("Preset              1", rules);
				Assert.Contains("MinTraceWidth       6", rules);
				Assert.Contains("MinHoleSize         14", rules);

				// A second start must leave an existing, edited file as it is.
				File.WriteAllText(Ui.AppFile("xCheck.rul"), "MinTraceWidth 12\n");
				new MainForm().Dispose();
				Assert.Equal("MinTraceWidth 12\n", File.ReadAllText(Ui.AppFile("xCheck.rul")));
			});
		}

		[Fact]
		public void RulesDialogFillsPresetsFlipsToCustomAndSavesOnlyOnOK()
		{
			Ui.Run(delegate
			{
				MainForm form = new MainForm();
				form.Show();
				ToolStripMenuItem rulesItem = Ui.Get<ToolStripMenuItem>(form, "rulesToolStripMenuItem");

				Ui.WhenShown<RulesDialog>(delegate(RulesDialog rules)
				{
					ComboBox preset = Ui.Get<ComboBox>(rules, "comboBox_Service");
					// Index 1 matches the Preset 1 line of the default rules.
					Assert.Equal(1, preset.SelectedIndex);
					// Choosing preset 3 fills the fields, here a minimum hole of 8 and a minimum
					// pad of 26, and the index stays 3 while they change.
					preset.SelectedIndex = 3;
					Assert.Equal("8", Ui.Get<TextBox>(rules, "textMinHole").Text);
					Assert.Equal("26", Ui.Get<TextBox>(rules, "textMinPad").Text);
					Assert.Equal(3, preset.SelectedIndex);

					// Editing a value by hand switches the preset to index 0, which is saved as
					// Preset 0 together with the edited trace width and the preset's hole size.
					Ui.Get<TextBox>(rules, "textMinTrace").Text = "9";
					Assert.Equal(0, preset.SelectedIndex);
					Ui.Get<Button>(rules, "btnOK").PerformClick();
				});
				rulesItem.PerformClick();
				string saved = File.ReadAllText(Ui.AppFile("xCheck.rul"));
				Assert.Contains("Preset              0", saved);
				Assert.Contains("MinTraceWidth       9", saved);
				Assert.Contains("MinHoleSize         8", saved);

				// Cancel after an edit must leave the saved file exactly as the OK above wrote it.
				Ui.WhenShown<RulesDialog>(delegate(RulesDialog rules)
				{
					Assert.Equal("9", Ui.Get<TextBox>(rules, "textMinTrace").Text);
					Ui.Get<TextBox>(rules, "textMinTrace").Text = "4";
					Ui.Get<Button>(rules, "btnCancel").PerformClick();
				});
				rulesItem.PerformClick();
				Assert.Equal(saved, File.ReadAllText(Ui.AppFile("xCheck.rul")));
			});
		}

		[Fact]
		public void PickedFileGoesToPcbBoxByItsEnding()
		{
			Ui.Run(delegate
			{
				MainForm form = new MainForm();
				OpenFileDialog dialog = Ui.Get<OpenFileDialog>(form, "openFileDialog1");

				// The private handler is called through reflection, so no dialog is shown, and
				// only the file ending picks the box.
				dialog.FileName = "/designs/board.pcb";
				Ui.Call(form, "openFileDialog1_FileOk", dialog, new CancelEventArgs());
				dialog.FileName = "/designs/board.sch";
				Ui.Call(form, "openFileDialog1_FileOk", dialog, new CancelEventArgs());

				Assert.Equal("/designs/board.pcb", Ui.Get<TextBox>(form, "txtBox_pcbfile").Text);
				Assert.Equal("/designs/board.sch", Ui.Get<TextBox>(form, "txtbox_SchemFile").Text);

				// An upper-case .PCB ending also goes to the PCB box and leaves the schematic box
				// as it was.
				dialog.FileName = "/designs/OTHER.PCB";
				Ui.Call(form, "openFileDialog1_FileOk", dialog, new CancelEventArgs());
				Assert.Equal("/designs/OTHER.PCB", Ui.Get<TextBox>(form, "txtBox_pcbfile").Text);
				Assert.Equal("/designs/board.sch", Ui.Get<TextBox>(form, "txtbox_SchemFile").Text);
			});
		}
	}
}
