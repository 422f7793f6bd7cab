using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace xCheck.Tests
{
	/// <summary>
	/// Check Schematic and Analyze PCB, run by the stand-in engine from the start folder
	/// </summary>
	public class AnalysisTests
	{
		const string Schematic = "PART R1 10k\nPART C1 100n\nNET VCC R1.1 C1.1\nNET GND R1.2 C1.2\n";

		MainForm form;

		void StartForm()
		{
			form = new MainForm();
			form.Show();
		}

		/// <summary>Clicks a button, passing the nag screen, and returns when the progress dialog has closed</summary>
		void Click(string button)
		{
			Ui.WhenShown<DonateDialog>(delegate(DonateDialog nag)
			{
				// From the second use on the nag waits before its buttons work.
				Button later = Ui.Get<Button>(nag, "btnLater");
				Ui.WaitUntil(() => later.Enabled);
				later.PerformClick();
			});
			Field<Button>(button).PerformClick();
		}

		T Field<T>(string name)
		{
			return Ui.Get<T>(form, name);
		}

		bool ButtonsEnabled()
		{
			return Field<Button>("btn_CheckSchematic").Enabled && Field<Button>("btn_DoVerify").Enabled;
		}

		[Fact]
		public void CheckSchematicWithUnconnectedNetShowsWarningOnSchematicTab()
		{
			Ui.Run(delegate
			{
				StartForm();
				Field<TextBox>("txtbox_SchemFile").Text = Ui.WriteFile("board.sch", Schematic + "NET SPARE R1.3\n");
				Field<TabControl>("tabControl").SelectedTab = Field<TabPage>("tabPage_BOM");

				Click("btn_CheckSchematic");

				Assert.Equal("Warnings Issued: 1 schematic warning", Ui.NextMessageBox());
				Assert.True(Field<PictureBox>("icon_Warning").Visible);
				Assert.False(Field<PictureBox>("icon_Okay").Visible);
				Assert.Same(Field<TabPage>("tabPage_Schem"), Field<TabControl>("tabControl").SelectedTab);
				Assert.True(ButtonsEnabled());

				// A second run in the same window reports its result too.
				Click("btn_CheckSchematic");

				Assert.Equal("Warnings Issued: 1 schematic warning", Ui.NextMessageBox());
				Assert.True(Field<PictureBox>("icon_Warning").Visible);
			});
		}

		[Fact]
		public void EmptyFileFieldsStartNoEngine()
		{
			Ui.Run(delegate
			{
				StartForm();
				string message = null;
				Ui.WhenMessageBox(text => message = text);
				Click("btn_CheckSchematic");
				Assert.Equal("Analysis Failed: No schematic file specified", message);

				Ui.WhenMessageBox(text => message = text);
				Click("btn_DoVerify");
				Assert.Equal("Analysis Failed: No PCB file specified", message);

				Assert.Null(Field<Process>("runningProcess"));
				Assert.True(ButtonsEnabled());
			});
		}

		[Fact]
		public void AnalyzePcbAgainstDifferentSchematicSelectsVerifyTab()
		{
			Ui.Run(delegate
			{
				StartForm();
				Field<TextBox>("txtbox_SchemFile").Text = Ui.WriteFile("board.sch", Schematic);
				Field<TextBox>("txtBox_pcbfile").Text = Ui.WriteFile("board.pcb",
					"NET VCC R1.1 C1.1\nNET GND R1.2\nTRACE VCC 12\nTRACE GND 4\n");

				Click("btn_DoVerify");

				Assert.Equal("Problems Detected: 1 verification error\n1 DRC violation", Ui.NextMessageBox());
				Assert.Same(Field<TabPage>("tabPage_Verify"), Field<TabControl>("tabControl").SelectedTab);
				Assert.True(Field<PictureBox>("icon_Warning").Visible);
			});
		}

		[Fact]
		public void AnalyzePcbUsesLinkedSchematicWhenNoneIsGiven()
		{
			Ui.Run(delegate
			{
				StartForm();
				Ui.WriteFile("linked.sch", Schematic);
				Field<TextBox>("txtBox_pcbfile").Text = Ui.WriteFile("board.pcb",
					"; board linked to its schematic\nLINK linked.sch\nNET VCC R1.1 C1.1\nNET GND R1.2 C1.2\nTRACE VCC 12\n");

				Click("btn_DoVerify");

				Ui.WaitUntil(() => Field<PictureBox>("icon_Okay").Visible);
				Assert.False(Field<PictureBox>("icon_Warning").Visible);
				Assert.Equal("Results 0 0 0 0 0 0", File.ReadAllText(Ui.AppFile("_output_analysis.res")).Trim());
				Assert.True(File.Exists(Ui.AppFile("_output_pcb_dif.html")));
			});
		}

		[Fact]
		public void CancelWritesAbortFileAndEndsWithAborted()
		{
			Ui.Run(delegate
			{
				StartForm();
				Field<TextBox>("txtbox_SchemFile").Text = Ui.WriteFile("board.sch", Schematic);
				// Cancel is pressed once the engine has begun: it writes the stats after clearing a
				// stale abort file.
				Ui.WhenShown<ProgressDialog>(delegate(ProgressDialog progress)
				{
					Ui.WaitUntil(() => File.Exists(Ui.AppFile("_output_pcb.stt")));
					progress.CancelButton.PerformClick();
				});

				Click("btn_CheckSchematic");

				Assert.Equal("Analysis Failed: Aborted", Ui.NextMessageBox());
				Ui.WaitUntil(ButtonsEnabled);
				Assert.False(File.Exists(Ui.AppFile("_output_schem_chk.html")));
			});
		}

		[Fact]
		public void MissingPcbFileOrEngineEndsWithMessage()
		{
			Ui.Run(delegate
			{
				StartForm();
				Field<TextBox>("txtBox_pcbfile").Text = Path.Combine(Ui.AppData, "missing.pcb");
				Field<TextBox>("txtbox_SchemFile").Text = Ui.WriteFile("board.sch", Schematic);

				Click("btn_DoVerify");

				Assert.Equal("Analysis Failed: PCB file not found", Ui.NextMessageBox());

				// With no engine beside the program the run fails at once and the buttons come back.
				string engine = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xengine.exe");
				string aside = Path.Combine(Ui.AppData, "Xengine.exe");
				File.Move(engine, aside);
				try
				{
					Ui.WaitUntil(ButtonsEnabled);
					string message = null;
					Ui.WhenMessageBox(text => message = text);
					Click("btn_CheckSchematic");
					Assert.StartsWith("Analysis Failed: ", message);
					Assert.True(ButtonsEnabled());
				}
				finally
				{
					File.Move(aside, engine);
				}
			});
		}

		[Fact]
		public void ClosingWindowDuringRunEndsEngine()
		{
			Ui.Run(delegate
			{
				StartForm();
				Field<TextBox>("txtbox_SchemFile").Text = Ui.WriteFile("board.sch", Schematic);
				bool closedDuringRun = false;
				Process engine = null;
				Ui.WhenShown<ProgressDialog>(delegate(ProgressDialog progress)
				{
					engine = Field<Process>("runningProcess");
					closedDuringRun = !engine.HasExited;
					// Under Mono a window disabled by a modal dialog ignores Close, so the test raises
					// the closing event as closing the window from outside does, then ends the dialog
					// as the program's exit would.
					Ui.Call(form, "OnFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
					progress.Close();
				});

				Click("btn_CheckSchematic");

				Assert.True(closedDuringRun);
				Assert.Null(Field<Process>("runningProcess"));
				// A finished run takes about two seconds; a killed engine never writes its results.
				DateTime end = DateTime.Now.AddSeconds(4);
				Ui.WaitUntil(() => DateTime.Now > end);
				Assert.False(File.Exists(Ui.AppFile("_output_analysis.res")));

				// The killed engine's exit, raised late as Windows may, reports nothing.
				Ui.Call(form, "myProcessExited", engine, EventArgs.Empty);
			});
		}
	}
}
