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

				foreach(string button in new[] { "btnSchematic", "btnPCB", "btnCancel" })
				{
					Ui.WhenShown<dialog_ChooseNetlist>(choice => Ui.Get<Button>(choice, button).PerformClick());
					object box = Ui.Call(form, "selectOutputBox");
					if(button == "btnSchematic") Assert.Same(Ui.Get<WebBrowser>(form, "box_SchemNet"), box);
					if(button == "btnPCB") Assert.Same(Ui.Get<WebBrowser>(form, "box_PCBnet"), box);
					if(button == "btnCancel") Assert.Null(box);
				}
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
				Assert.Null(Ui.Open<AboutBox1>());
			});
		}
	}
}
