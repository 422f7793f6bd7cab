namespace xCheck
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btn_DoVerify;
		private CmdWindow.CmdWindowBoxSync rtb;
		private System.Windows.Forms.TextBox txtBox_pcbfile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtbox_SchemFile;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btn_CheckSchematic;
		private System.Windows.Forms.Button btn_DoDRC;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_PickPCB;
		private System.Windows.Forms.Button btn_PickSchem;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openPCBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openSchematicToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem donateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutxCheckToolStripMenuItem;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem rulesToolStripMenuItem;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage_DRC;
		private System.Windows.Forms.TabPage tabPage_Verify;
		private System.Windows.Forms.TabPage tabPage_Netlists;
		private System.Windows.Forms.TabPage tabPage_BOM;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.GroupBox groupBox_DRC;
		private System.Windows.Forms.GroupBox groupBox_Verify;
		private System.Windows.Forms.GroupBox groupBox_BOM;
		private System.Windows.Forms.WebBrowser box_Verify;
		private System.Windows.Forms.WebBrowser box_DRC;
		private System.Windows.Forms.WebBrowser box_BOM;
		private System.Windows.Forms.WebBrowser box_SchemNet;
		private System.Windows.Forms.WebBrowser box_PCBnet;
		private System.Windows.Forms.PictureBox icon_Warning;
		private System.Windows.Forms.PictureBox icon_Okay;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Verify;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Schem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.TabPage tabPage_Schem;
		private System.Windows.Forms.GroupBox groupBox_Schem;
		private System.Windows.Forms.WebBrowser box_Schem;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage_Schem = new System.Windows.Forms.TabPage();
			this.groupBox_Schem = new System.Windows.Forms.GroupBox();
			this.box_Schem = new System.Windows.Forms.WebBrowser();
			this.tabPage_DRC = new System.Windows.Forms.TabPage();
			this.groupBox_DRC = new System.Windows.Forms.GroupBox();
			this.box_DRC = new System.Windows.Forms.WebBrowser();
			this.tabPage_Verify = new System.Windows.Forms.TabPage();
			this.groupBox_Verify = new System.Windows.Forms.GroupBox();
			this.box_Verify = new System.Windows.Forms.WebBrowser();
			this.tabPage_Netlists = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.box_SchemNet = new System.Windows.Forms.WebBrowser();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.box_PCBnet = new System.Windows.Forms.WebBrowser();
			this.tabPage_BOM = new System.Windows.Forms.TabPage();
			this.groupBox_BOM = new System.Windows.Forms.GroupBox();
			this.box_BOM = new System.Windows.Forms.WebBrowser();
			this.rtb = new CmdWindow.CmdWindowBoxSync();
			this.btn_DoVerify = new System.Windows.Forms.Button();
			this.txtBox_pcbfile = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtbox_SchemFile = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btn_DoDRC = new System.Windows.Forms.Button();
			this.btn_CheckSchematic = new System.Windows.Forms.Button();
			this.btn_PickSchem = new System.Windows.Forms.Button();
			this.btn_PickPCB = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openPCBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openSchematicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem_Schem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Verify = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.rulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutxCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.icon_Okay = new System.Windows.Forms.PictureBox();
			this.icon_Warning = new System.Windows.Forms.PictureBox();
			this.panel2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPage_Schem.SuspendLayout();
			this.groupBox_Schem.SuspendLayout();
			this.tabPage_DRC.SuspendLayout();
			this.groupBox_DRC.SuspendLayout();
			this.tabPage_Verify.SuspendLayout();
			this.groupBox_Verify.SuspendLayout();
			this.tabPage_Netlists.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabPage_BOM.SuspendLayout();
			this.groupBox_BOM.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.icon_Okay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icon_Warning)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this.groupBox3);
			this.panel2.Location = new System.Drawing.Point(296, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(502, 599);
			this.panel2.TabIndex = 8;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.tabControl);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(502, 599);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Reports";
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage_Schem);
			this.tabControl.Controls.Add(this.tabPage_DRC);
			this.tabControl.Controls.Add(this.tabPage_Verify);
			this.tabControl.Controls.Add(this.tabPage_Netlists);
			this.tabControl.Controls.Add(this.tabPage_BOM);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(3, 22);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(496, 574);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabStop = false;
			this.toolTip.SetToolTip(this.tabControl, "View various test results");
			// 
			// tabPage_Schem
			// 
			this.tabPage_Schem.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage_Schem.Controls.Add(this.groupBox_Schem);
			this.tabPage_Schem.Location = new System.Drawing.Point(4, 27);
			this.tabPage_Schem.Name = "tabPage_Schem";
			this.tabPage_Schem.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Schem.Size = new System.Drawing.Size(488, 543);
			this.tabPage_Schem.TabIndex = 4;
			this.tabPage_Schem.Text = "Schematic";
			// 
			// groupBox_Schem
			// 
			this.groupBox_Schem.Controls.Add(this.box_Schem);
			this.groupBox_Schem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_Schem.Location = new System.Drawing.Point(3, 3);
			this.groupBox_Schem.Name = "groupBox_Schem";
			this.groupBox_Schem.Size = new System.Drawing.Size(482, 537);
			this.groupBox_Schem.TabIndex = 0;
			this.groupBox_Schem.TabStop = false;
			this.groupBox_Schem.Text = "Schematic Check";
			// 
			// box_Schem
			// 
			this.box_Schem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box_Schem.Location = new System.Drawing.Point(3, 22);
			this.box_Schem.MinimumSize = new System.Drawing.Size(20, 20);
			this.box_Schem.Name = "box_Schem";
			this.box_Schem.Size = new System.Drawing.Size(476, 512);
			this.box_Schem.TabIndex = 0;
			this.box_Schem.TabStop = false;
			// 
			// tabPage_DRC
			// 
			this.tabPage_DRC.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage_DRC.Controls.Add(this.groupBox_DRC);
			this.tabPage_DRC.Location = new System.Drawing.Point(4, 27);
			this.tabPage_DRC.Name = "tabPage_DRC";
			this.tabPage_DRC.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_DRC.Size = new System.Drawing.Size(488, 543);
			this.tabPage_DRC.TabIndex = 0;
			this.tabPage_DRC.Text = "DRC";
			// 
			// groupBox_DRC
			// 
			this.groupBox_DRC.Controls.Add(this.box_DRC);
			this.groupBox_DRC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_DRC.Location = new System.Drawing.Point(3, 3);
			this.groupBox_DRC.Name = "groupBox_DRC";
			this.groupBox_DRC.Size = new System.Drawing.Size(482, 537);
			this.groupBox_DRC.TabIndex = 0;
			this.groupBox_DRC.TabStop = false;
			this.groupBox_DRC.Text = "Design Rules Check Results";
			// 
			// box_DRC
			// 
			this.box_DRC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box_DRC.Location = new System.Drawing.Point(3, 22);
			this.box_DRC.MinimumSize = new System.Drawing.Size(20, 20);
			this.box_DRC.Name = "box_DRC";
			this.box_DRC.Size = new System.Drawing.Size(476, 512);
			this.box_DRC.TabIndex = 1;
			this.box_DRC.TabStop = false;
			// 
			// tabPage_Verify
			// 
			this.tabPage_Verify.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage_Verify.Controls.Add(this.groupBox_Verify);
			this.tabPage_Verify.Location = new System.Drawing.Point(4, 27);
			this.tabPage_Verify.Name = "tabPage_Verify";
			this.tabPage_Verify.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Verify.Size = new System.Drawing.Size(488, 543);
			this.tabPage_Verify.TabIndex = 1;
			this.tabPage_Verify.Text = "Verify";
			// 
			// groupBox_Verify
			// 
			this.groupBox_Verify.Controls.Add(this.box_Verify);
			this.groupBox_Verify.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_Verify.Location = new System.Drawing.Point(3, 3);
			this.groupBox_Verify.Name = "groupBox_Verify";
			this.groupBox_Verify.Size = new System.Drawing.Size(482, 537);
			this.groupBox_Verify.TabIndex = 0;
			this.groupBox_Verify.TabStop = false;
			this.groupBox_Verify.Text = "PCB Verification Results";
			// 
			// box_Verify
			// 
			this.box_Verify.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box_Verify.Location = new System.Drawing.Point(3, 22);
			this.box_Verify.MinimumSize = new System.Drawing.Size(20, 20);
			this.box_Verify.Name = "box_Verify";
			this.box_Verify.Size = new System.Drawing.Size(476, 512);
			this.box_Verify.TabIndex = 1;
			this.box_Verify.TabStop = false;
			// 
			// tabPage_Netlists
			// 
			this.tabPage_Netlists.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage_Netlists.Controls.Add(this.splitContainer1);
			this.tabPage_Netlists.Location = new System.Drawing.Point(4, 27);
			this.tabPage_Netlists.Name = "tabPage_Netlists";
			this.tabPage_Netlists.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Netlists.Size = new System.Drawing.Size(488, 543);
			this.tabPage_Netlists.TabIndex = 2;
			this.tabPage_Netlists.Text = "Netlists";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
			this.splitContainer1.Size = new System.Drawing.Size(482, 537);
			this.splitContainer1.SplitterDistance = 239;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.box_SchemNet);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(482, 239);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Schematic Netlist";
			// 
			// box_SchemNet
			// 
			this.box_SchemNet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box_SchemNet.Location = new System.Drawing.Point(3, 22);
			this.box_SchemNet.MinimumSize = new System.Drawing.Size(20, 20);
			this.box_SchemNet.Name = "box_SchemNet";
			this.box_SchemNet.Size = new System.Drawing.Size(476, 214);
			this.box_SchemNet.TabIndex = 1;
			this.box_SchemNet.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.box_PCBnet);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox4.Location = new System.Drawing.Point(0, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(482, 293);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "PCB Netlist";
			// 
			// box_PCBnet
			// 
			this.box_PCBnet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box_PCBnet.Location = new System.Drawing.Point(3, 22);
			this.box_PCBnet.MinimumSize = new System.Drawing.Size(20, 20);
			this.box_PCBnet.Name = "box_PCBnet";
			this.box_PCBnet.Size = new System.Drawing.Size(476, 268);
			this.box_PCBnet.TabIndex = 1;
			this.box_PCBnet.TabStop = false;
			// 
			// tabPage_BOM
			// 
			this.tabPage_BOM.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabPage_BOM.Controls.Add(this.groupBox_BOM);
			this.tabPage_BOM.Location = new System.Drawing.Point(4, 27);
			this.tabPage_BOM.Name = "tabPage_BOM";
			this.tabPage_BOM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_BOM.Size = new System.Drawing.Size(488, 543);
			this.tabPage_BOM.TabIndex = 3;
			this.tabPage_BOM.Text = "BOM";
			// 
			// groupBox_BOM
			// 
			this.groupBox_BOM.Controls.Add(this.box_BOM);
			this.groupBox_BOM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_BOM.Location = new System.Drawing.Point(3, 3);
			this.groupBox_BOM.Name = "groupBox_BOM";
			this.groupBox_BOM.Size = new System.Drawing.Size(482, 537);
			this.groupBox_BOM.TabIndex = 0;
			this.groupBox_BOM.TabStop = false;
			this.groupBox_BOM.Text = "Bill Of Materials";
			// 
			// box_BOM
			// 
			this.box_BOM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.box_BOM.Location = new System.Drawing.Point(3, 22);
			this.box_BOM.MinimumSize = new System.Drawing.Size(20, 20);
			this.box_BOM.Name = "box_BOM";
			this.box_BOM.Size = new System.Drawing.Size(476, 512);
			this.box_BOM.TabIndex = 1;
			this.box_BOM.TabStop = false;
			// 
			// rtb
			// 
			this.rtb.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.rtb.BackColor = System.Drawing.SystemColors.ControlLight;
			this.rtb.ExecutingProcess = null;
			this.rtb.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rtb.Location = new System.Drawing.Point(13, 491);
			this.rtb.Multiline = true;
			this.rtb.Name = "rtb";
			this.rtb.ReadOnly = true;
			this.rtb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.rtb.Size = new System.Drawing.Size(273, 96);
			this.rtb.TabIndex = 0;
			this.rtb.TabStop = false;
			this.rtb.Visible = false;
			this.rtb.StdoutTextRead += new ProcessReadWriteUtils.StringReadEventHandler(this.rtb_StdoutTextRead);
			this.rtb.StderrTextRead += new ProcessReadWriteUtils.StringReadEventHandler(this.rtb_StderrTextRead);
			// 
			// btn_DoVerify
			// 
			this.btn_DoVerify.Location = new System.Drawing.Point(21, 63);
			this.btn_DoVerify.Margin = new System.Windows.Forms.Padding(4);
			this.btn_DoVerify.Name = "btn_DoVerify";
			this.btn_DoVerify.Size = new System.Drawing.Size(147, 29);
			this.btn_DoVerify.TabIndex = 1;
			this.btn_DoVerify.Text = "PCB";
			this.toolTip.SetToolTip(this.btn_DoVerify, "Verify PCB against schematic and perform DRC");
			this.btn_DoVerify.UseVisualStyleBackColor = true;
			this.btn_DoVerify.Click += new System.EventHandler(this.btnDoVerify_Click);
			// 
			// txtBox_pcbfile
			// 
			this.txtBox_pcbfile.Font = new System.Drawing.Font("MS Reference Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtBox_pcbfile.Location = new System.Drawing.Point(15, 168);
			this.txtBox_pcbfile.Margin = new System.Windows.Forms.Padding(4);
			this.txtBox_pcbfile.Name = "txtBox_pcbfile";
			this.txtBox_pcbfile.Size = new System.Drawing.Size(246, 22);
			this.txtBox_pcbfile.TabIndex = 3;
			this.toolTip.SetToolTip(this.txtBox_pcbfile, "PCB file to analyze");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(12, 146);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 18);
			this.label1.TabIndex = 31;
			this.label1.Text = "PCB File";
			// 
			// txtbox_SchemFile
			// 
			this.txtbox_SchemFile.Font = new System.Drawing.Font("MS Reference Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtbox_SchemFile.Location = new System.Drawing.Point(15, 102);
			this.txtbox_SchemFile.Margin = new System.Windows.Forms.Padding(4);
			this.txtbox_SchemFile.Name = "txtbox_SchemFile";
			this.txtbox_SchemFile.Size = new System.Drawing.Size(246, 22);
			this.txtbox_SchemFile.TabIndex = 1;
			this.toolTip.SetToolTip(this.txtbox_SchemFile, "Schematic for reference (or blank to use linked schematic)");
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(12, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 18);
			this.label3.TabIndex = 35;
			this.label3.Text = "Schematic File";
			// 
			// btn_DoDRC
			// 
			this.btn_DoDRC.Enabled = false;
			this.btn_DoDRC.Location = new System.Drawing.Point(130, 439);
			this.btn_DoDRC.Margin = new System.Windows.Forms.Padding(4);
			this.btn_DoDRC.Name = "btn_DoDRC";
			this.btn_DoDRC.Size = new System.Drawing.Size(147, 29);
			this.btn_DoDRC.TabIndex = 1;
			this.btn_DoDRC.TabStop = false;
			this.btn_DoDRC.Text = "DRC Check PCB";
			this.toolTip.SetToolTip(this.btn_DoDRC, "Perform Design Rules Check only");
			this.btn_DoDRC.UseVisualStyleBackColor = true;
			this.btn_DoDRC.Visible = false;
			this.btn_DoDRC.Click += new System.EventHandler(this.btnDoDRC_Click);
			// 
			// btn_CheckSchematic
			// 
			this.btn_CheckSchematic.Location = new System.Drawing.Point(21, 26);
			this.btn_CheckSchematic.Margin = new System.Windows.Forms.Padding(4);
			this.btn_CheckSchematic.Name = "btn_CheckSchematic";
			this.btn_CheckSchematic.Size = new System.Drawing.Size(147, 29);
			this.btn_CheckSchematic.TabIndex = 0;
			this.btn_CheckSchematic.Text = "Schematic";
			this.toolTip.SetToolTip(this.btn_CheckSchematic, "Check schematic for problems and generate BOM");
			this.btn_CheckSchematic.UseVisualStyleBackColor = true;
			this.btn_CheckSchematic.Click += new System.EventHandler(this.btnCheckSchem_Click);
			// 
			// btn_PickSchem
			// 
			this.btn_PickSchem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_PickSchem.Image = global::xCheck.Properties.Resources.openHS;
			this.btn_PickSchem.Location = new System.Drawing.Point(264, 102);
			this.btn_PickSchem.Margin = new System.Windows.Forms.Padding(4);
			this.btn_PickSchem.Name = "btn_PickSchem";
			this.btn_PickSchem.Size = new System.Drawing.Size(28, 22);
			this.btn_PickSchem.TabIndex = 0;
			this.toolTip.SetToolTip(this.btn_PickSchem, "Browse to select schematic file");
			this.btn_PickSchem.UseVisualStyleBackColor = true;
			this.btn_PickSchem.Click += new System.EventHandler(this.pickSchem_Click);
			// 
			// btn_PickPCB
			// 
			this.btn_PickPCB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_PickPCB.Image = global::xCheck.Properties.Resources.openHS;
			this.btn_PickPCB.Location = new System.Drawing.Point(264, 168);
			this.btn_PickPCB.Margin = new System.Windows.Forms.Padding(4);
			this.btn_PickPCB.Name = "btn_PickPCB";
			this.btn_PickPCB.Size = new System.Drawing.Size(28, 22);
			this.btn_PickPCB.TabIndex = 2;
			this.toolTip.SetToolTip(this.btn_PickPCB, "Browse to select PCB file");
			this.btn_PickPCB.UseVisualStyleBackColor = true;
			this.btn_PickPCB.Click += new System.EventHandler(this.pickPCB_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.btn_DoVerify);
			this.groupBox1.Controls.Add(this.btn_CheckSchematic);
			this.groupBox1.Location = new System.Drawing.Point(49, 218);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(191, 109);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Analysis";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "PCB layout files|*.pcb";
			this.openFileDialog1.InitialDirectory = "C:\\";
			this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fileToolStripMenuItem,
									this.editToolStripMenuItem,
									this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip1.Size = new System.Drawing.Size(798, 24);
			this.menuStrip1.TabIndex = 5;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.openPCBToolStripMenuItem,
									this.openSchematicToolStripMenuItem,
									this.toolStripSeparator1,
									this.toolStripMenuItem_Schem,
									this.toolStripMenuItem_Verify,
									this.toolStripSeparator5,
									this.printToolStripMenuItem,
									this.toolStripSeparator2,
									this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openPCBToolStripMenuItem
			// 
			this.openPCBToolStripMenuItem.Image = global::xCheck.Properties.Resources.openHS;
			this.openPCBToolStripMenuItem.Name = "openPCBToolStripMenuItem";
			this.openPCBToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.openPCBToolStripMenuItem.Text = "Select P&CB...";
			this.openPCBToolStripMenuItem.Click += new System.EventHandler(this.openPCBToolStripMenuItem_Click);
			// 
			// openSchematicToolStripMenuItem
			// 
			this.openSchematicToolStripMenuItem.Image = global::xCheck.Properties.Resources.openHS;
			this.openSchematicToolStripMenuItem.Name = "openSchematicToolStripMenuItem";
			this.openSchematicToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.openSchematicToolStripMenuItem.Text = "Select Sche&matic...";
			this.openSchematicToolStripMenuItem.Click += new System.EventHandler(this.openSchematicToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
			// 
			// toolStripMenuItem_Schem
			// 
			this.toolStripMenuItem_Schem.Name = "toolStripMenuItem_Schem";
			this.toolStripMenuItem_Schem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.toolStripMenuItem_Schem.Size = new System.Drawing.Size(219, 22);
			this.toolStripMenuItem_Schem.Text = "Check &Schematic";
			this.toolStripMenuItem_Schem.Click += new System.EventHandler(this.toolStripMenuItem_Schem_Click);
			// 
			// toolStripMenuItem_Verify
			// 
			this.toolStripMenuItem_Verify.Name = "toolStripMenuItem_Verify";
			this.toolStripMenuItem_Verify.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.toolStripMenuItem_Verify.Size = new System.Drawing.Size(219, 22);
			this.toolStripMenuItem_Verify.Text = "Analyze PC&B";
			this.toolStripMenuItem_Verify.Click += new System.EventHandler(this.toolStripMenuItem_Verify_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(216, 6);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Image = global::xCheck.Properties.Resources.PrintHS;
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.printToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.printToolStripMenuItem.Text = "&Print";
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.copyToolStripMenuItem,
									this.toolStripSeparator4,
									this.rulesToolStripMenuItem});
			this.editToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.editToolStripMenuItem.Text = "&Edit";
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.copyToolStripMenuItem.Text = "&Copy All";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(189, 6);
			// 
			// rulesToolStripMenuItem
			// 
			this.rulesToolStripMenuItem.Image = global::xCheck.Properties.Resources.wrench;
			this.rulesToolStripMenuItem.Name = "rulesToolStripMenuItem";
			this.rulesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.rulesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.rulesToolStripMenuItem.Text = "DRC &Rules...";
			this.rulesToolStripMenuItem.Click += new System.EventHandler(this.rulesToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.documentationToolStripMenuItem,
									this.toolStripSeparator3,
									this.donateToolStripMenuItem,
									this.aboutxCheckToolStripMenuItem});
			this.helpToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// documentationToolStripMenuItem
			// 
			this.documentationToolStripMenuItem.Image = global::xCheck.Properties.Resources.Help;
			this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
			this.documentationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.documentationToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.documentationToolStripMenuItem.Text = "&Documentation";
			this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
			// 
			// donateToolStripMenuItem
			// 
			this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
			this.donateToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.donateToolStripMenuItem.Text = "D&onate...";
			this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
			// 
			// aboutxCheckToolStripMenuItem
			// 
			this.aboutxCheckToolStripMenuItem.Name = "aboutxCheckToolStripMenuItem";
			this.aboutxCheckToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
			this.aboutxCheckToolStripMenuItem.Text = "&About xCheck...";
			this.aboutxCheckToolStripMenuItem.Click += new System.EventHandler(this.aboutxCheckToolStripMenuItem_Click);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.OnBeginPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
			// 
			// icon_Okay
			// 
			this.icon_Okay.BackColor = System.Drawing.Color.Transparent;
			this.icon_Okay.Image = global::xCheck.Properties.Resources._109_AllAnnotations_Default_48x48_72;
			this.icon_Okay.Location = new System.Drawing.Point(229, 32);
			this.icon_Okay.Name = "icon_Okay";
			this.icon_Okay.Size = new System.Drawing.Size(48, 48);
			this.icon_Okay.TabIndex = 42;
			this.icon_Okay.TabStop = false;
			this.icon_Okay.Visible = false;
			// 
			// icon_Warning
			// 
			this.icon_Warning.BackColor = System.Drawing.Color.Transparent;
			this.icon_Warning.Image = global::xCheck.Properties.Resources._109_AllAnnotations_Warning_48x48_72;
			this.icon_Warning.Location = new System.Drawing.Point(229, 32);
			this.icon_Warning.Name = "icon_Warning";
			this.icon_Warning.Size = new System.Drawing.Size(48, 48);
			this.icon_Warning.TabIndex = 41;
			this.icon_Warning.TabStop = false;
			this.icon_Warning.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::xCheck.Properties.Resources.back;
			this.ClientSize = new System.Drawing.Size(798, 599);
			this.Controls.Add(this.btn_DoDRC);
			this.Controls.Add(this.icon_Okay);
			this.Controls.Add(this.icon_Warning);
			this.Controls.Add(this.rtb);
			this.Controls.Add(this.btn_PickSchem);
			this.Controls.Add(this.btn_PickPCB);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtbox_SchemFile);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtBox_pcbfile);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(700, 370);
			this.Name = "MainForm";
			this.Text = "xCheck - PCB verification and DRC tool";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.panel2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPage_Schem.ResumeLayout(false);
			this.groupBox_Schem.ResumeLayout(false);
			this.tabPage_DRC.ResumeLayout(false);
			this.groupBox_DRC.ResumeLayout(false);
			this.tabPage_Verify.ResumeLayout(false);
			this.groupBox_Verify.ResumeLayout(false);
			this.tabPage_Netlists.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tabPage_BOM.ResumeLayout(false);
			this.groupBox_BOM.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.icon_Okay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icon_Warning)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
