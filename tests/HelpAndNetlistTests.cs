/*
 * Tests two dialogs of the main form: the netlist chooser behind the Netlists tab and the About
 * box. Each is answered from a Ui.WhenShown handler registered just before the call or click that
 * opens it, because that call returns only after the dialog closes.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace xCheck.Tests
{
	public class HelpAndNetlistTests
	{
		[Fact]
		public void NetlistsTabAsksWhichNetlistToPrintOrCopy()
		{
			Ui.Run(delegate
			{
				MainForm form = new MainForm();
				form.Show();
				Ui.Get<TabControl>(form, "tabControl").SelectedTab = Ui.Get<TabPage>(form, "tabPage_Netlists");

				// Queues a click on the named chooser button, then calls the private
				// selectOutputBox. That call returns the web browser for the chosen netlist, or
				// null on Cancel.
				Func<string, object> choose = delegate(string button)
				{
					Ui.WhenShown<dialog_ChooseNetlist>(choice => Ui.Get<Button>(choice, button).PerformClick());
					return Ui.Call(form, "selectOutputBox");
				};

				Assert.Same(Ui.Get<WebBrowser>(form, "box_SchemNet"), choose("btnSchematic"));
				Assert.Same(Ui.Get<WebBrowser>(form, "box_PCBnet"), choose("btnPCB"));
				Assert.Null(choose("btnCancel"));
			});
		}

		[Fact]
		public void AboutShowsTitleAndVersionAndClosesOnOK()
		{
			Ui.Run(delegate
			{
				MainForm form = new MainForm();
				form.Show();
				string title = null;
				Ui.WhenShown<AboutBox1>(delegate(AboutBox1 about)
				{
					title = about.Text + " / " + Ui.Get<Label>(about, "labelVersion").Text;
					Ui.Get<Button>(about, "btnOK").PerformClick();
				});

				Ui.Get<ToolStripMenuItem>(form, "aboutxCheckToolStripMenuItem").PerformClick();

				Assert.Equal("About xCheck / Version " + typeof(MainForm).Assembly.GetName().Version, title);
				// Open returns only visible forms, so null shows that OK closed the box.
				Assert.Null(Ui.Open<AboutBox1>());
			});
		}
	}
}
