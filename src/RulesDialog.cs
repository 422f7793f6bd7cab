/*
 * Lets the user edit a set of design-rule values (clearances and minimum sizes, in mils) in a
 * modal form, and saves them as a plain-text rules file of key/value lines. The owner points the
 * form at a file in one of two ways: SetRulesFile loads the file into the text boxes, while
 * VerifyRulesFile only creates a default file when none exists. Choosing a preset in the combo box
 * overwrites several boxes with fixed values, and any edit to a box switches the combo back to
 * index 0 (Custom). The loadingRules flag is shared by the loader, the preset handler and the text
 * handler, and it stops these two reactions from setting each other off while code fills in
 * values. OK writes the file and closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace xCheck
{
    public class RulesDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textEdge2Copper;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textEdge2Hole;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textMinSilk;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textMinTrace;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textPad2Pad;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textPad2Trace;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textTrace2Trace;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textHole2Hole;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textPad2Copper;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textTrace2Copper;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textCopper2Copper;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textMinHole;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textMinPad;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textPadAnnular;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textViaAnnular;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textMinOverlap;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Service;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Path of the rules file. It is null until SetRulesFile or VerifyRulesFile runs, and while
        /// it is null both reading and writing return without doing anything.
        /// </summary>
        private string myRulesFile;
        /// <summary>
        /// True while code is filling in values. It stops anyRule_TextChanged from resetting the
        /// preset to Custom, and it stops the preset handler from overwriting values that came from
        /// the file.
        /// </summary>
        private bool loadingRules;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only when called from Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesDialog));
            this.label9 = new System.Windows.Forms.Label();
            this.textEdge2Copper = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textEdge2Hole = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textMinSilk = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textMinTrace = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textPad2Pad = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textPad2Trace = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textTrace2Trace = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textHole2Hole = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textPad2Copper = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textTrace2Copper = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textCopper2Copper = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textMinHole = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textMinPad = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textPadAnnular = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textViaAnnular = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textMinOverlap = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Service = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(135, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(198, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "Pad/trace/plane to board edge distance";
            // 
            // textEdge2Copper
            // 
            this.textEdge2Copper.Location = new System.Drawing.Point(82, 115);
            this.textEdge2Copper.Name = "textEdge2Copper";
            this.textEdge2Copper.Size = new System.Drawing.Size(46, 20);
            this.textEdge2Copper.TabIndex = 0;
            this.textEdge2Copper.Text = "15";
            this.textEdge2Copper.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(134, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(141, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "Hole to board edge distance";
            // 
            // textEdge2Hole
            // 
            this.textEdge2Hole.Location = new System.Drawing.Point(82, 141);
            this.textEdge2Hole.Name = "textEdge2Hole";
            this.textEdge2Hole.Size = new System.Drawing.Size(46, 20);
            this.textEdge2Hole.TabIndex = 1;
            this.textEdge2Hole.Text = "25";
            this.textEdge2Hole.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(134, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Minimum silk line width";
            // 
            // textMinSilk
            // 
            this.textMinSilk.Location = new System.Drawing.Point(82, 167);
            this.textMinSilk.Name = "textMinSilk";
            this.textMinSilk.Size = new System.Drawing.Size(46, 20);
            this.textMinSilk.TabIndex = 2;
            this.textMinSilk.Text = "10";
            this.textMinSilk.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(134, 196);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Minimum trace width";
            // 
            // textMinTrace
            // 
            this.textMinTrace.Location = new System.Drawing.Point(82, 193);
            this.textMinTrace.Name = "textMinTrace";
            this.textMinTrace.Size = new System.Drawing.Size(46, 20);
            this.textMinTrace.TabIndex = 3;
            this.textMinTrace.Text = "6";
            this.textMinTrace.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(135, 222);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Pad to pad clearance";
            // 
            // textPad2Pad
            // 
            this.textPad2Pad.Location = new System.Drawing.Point(82, 219);
            this.textPad2Pad.Name = "textPad2Pad";
            this.textPad2Pad.Size = new System.Drawing.Size(46, 20);
            this.textPad2Pad.TabIndex = 4;
            this.textPad2Pad.Text = "9";
            this.textPad2Pad.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(135, 248);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Pad to trace clearance";
            // 
            // textPad2Trace
            // 
            this.textPad2Trace.Location = new System.Drawing.Point(82, 245);
            this.textPad2Trace.Name = "textPad2Trace";
            this.textPad2Trace.Size = new System.Drawing.Size(46, 20);
            this.textPad2Trace.TabIndex = 5;
            this.textPad2Trace.Text = "9";
            this.textPad2Trace.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(134, 274);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(124, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Trace to trace clearance";
            // 
            // textTrace2Trace
            // 
            this.textTrace2Trace.Location = new System.Drawing.Point(82, 271);
            this.textTrace2Trace.Name = "textTrace2Trace";
            this.textTrace2Trace.Size = new System.Drawing.Size(46, 20);
            this.textTrace2Trace.TabIndex = 6;
            this.textTrace2Trace.Text = "9";
            this.textTrace2Trace.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(134, 300);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Hole to hole distance";
            // 
            // textHole2Hole
            // 
            this.textHole2Hole.Location = new System.Drawing.Point(82, 297);
            this.textHole2Hole.Name = "textHole2Hole";
            this.textHole2Hole.Size = new System.Drawing.Size(46, 20);
            this.textHole2Hole.TabIndex = 7;
            this.textHole2Hole.Text = "21";
            this.textHole2Hole.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(134, 326);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(117, 13);
            this.label15.TabIndex = 17;
            this.label15.Text = "Pad to plane clearance";
            // 
            // textPad2Copper
            // 
            this.textPad2Copper.Location = new System.Drawing.Point(82, 323);
            this.textPad2Copper.Name = "textPad2Copper";
            this.textPad2Copper.Size = new System.Drawing.Size(46, 20);
            this.textPad2Copper.TabIndex = 8;
            this.textPad2Copper.Text = "10";
            this.textPad2Copper.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(134, 352);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(126, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Trace to plane clearance";
            // 
            // textTrace2Copper
            // 
            this.textTrace2Copper.Location = new System.Drawing.Point(82, 349);
            this.textTrace2Copper.Name = "textTrace2Copper";
            this.textTrace2Copper.Size = new System.Drawing.Size(46, 20);
            this.textTrace2Copper.TabIndex = 9;
            this.textTrace2Copper.Text = "10";
            this.textTrace2Copper.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(134, 378);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(125, 13);
            this.label17.TabIndex = 26;
            this.label17.Text = "Plane to plane clearance";
            // 
            // textCopper2Copper
            // 
            this.textCopper2Copper.Location = new System.Drawing.Point(82, 375);
            this.textCopper2Copper.Name = "textCopper2Copper";
            this.textCopper2Copper.Size = new System.Drawing.Size(46, 20);
            this.textCopper2Copper.TabIndex = 10;
            this.textCopper2Copper.Text = "10";
            this.textCopper2Copper.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(134, 404);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(92, 13);
            this.label18.TabIndex = 27;
            this.label18.Text = "Minimum hole size";
            // 
            // textMinHole
            // 
            this.textMinHole.Location = new System.Drawing.Point(82, 401);
            this.textMinHole.Name = "textMinHole";
            this.textMinHole.Size = new System.Drawing.Size(46, 20);
            this.textMinHole.TabIndex = 11;
            this.textMinHole.Text = "8";
            this.textMinHole.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(134, 430);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 13);
            this.label19.TabIndex = 28;
            this.label19.Text = "Minimum pad size";
            // 
            // textMinPad
            // 
            this.textMinPad.Location = new System.Drawing.Point(82, 427);
            this.textMinPad.Name = "textMinPad";
            this.textMinPad.Size = new System.Drawing.Size(46, 20);
            this.textMinPad.TabIndex = 12;
            this.textMinPad.Text = "26";
            this.textMinPad.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(134, 456);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(133, 13);
            this.label20.TabIndex = 29;
            this.label20.Text = "Minimum annular ring (pad)";
            // 
            // textPadAnnular
            // 
            this.textPadAnnular.Location = new System.Drawing.Point(82, 453);
            this.textPadAnnular.Name = "textPadAnnular";
            this.textPadAnnular.Size = new System.Drawing.Size(46, 20);
            this.textPadAnnular.TabIndex = 13;
            this.textPadAnnular.Text = "7";
            this.textPadAnnular.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(134, 482);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(129, 13);
            this.label21.TabIndex = 30;
            this.label21.Text = "Minimum annular ring (via)";
            // 
            // textViaAnnular
            // 
            this.textViaAnnular.Location = new System.Drawing.Point(82, 479);
            this.textViaAnnular.Name = "textViaAnnular";
            this.textViaAnnular.Size = new System.Drawing.Size(46, 20);
            this.textViaAnnular.TabIndex = 14;
            this.textViaAnnular.Text = "5";
            this.textViaAnnular.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(134, 508);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(86, 13);
            this.label22.TabIndex = 31;
            this.label22.Text = "Minimum overlap";
            // 
            // textMinOverlap
            // 
            this.textMinOverlap.Location = new System.Drawing.Point(82, 505);
            this.textMinOverlap.Name = "textMinOverlap";
            this.textMinOverlap.Size = new System.Drawing.Size(46, 20);
            this.textMinOverlap.TabIndex = 15;
            this.textMinOverlap.Text = "6";
            this.textMinOverlap.TextChanged += new System.EventHandler(this.anyRule_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(223, 554);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(82, 554);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "All values in mils (0.001\")";
            // 
            // comboBox_Service
            // 
            this.comboBox_Service.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Service.FormattingEnabled = true;
            this.comboBox_Service.Items.AddRange(new object[] {
            "Custom",
            "Standard Service",
            "Production Service (2 layer)",
            "Production Service (4 layer)",
            "ProtoPro Service (2 layer)",
            "ProtoPro Service (4 layer)",
            "Standard MiniBoard Service",
            "MiniBoardPro Service (2 layer)",
            "MiniBoardPro Service (4 layer)"});
            this.comboBox_Service.Location = new System.Drawing.Point(112, 19);
            this.comboBox_Service.Name = "comboBox_Service";
            this.comboBox_Service.Size = new System.Drawing.Size(173, 21);
            this.comboBox_Service.TabIndex = 0;
            this.comboBox_Service.SelectedIndexChanged += new System.EventHandler(this.comboBox_Service_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox_Service);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 55);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Easy Presets";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(69, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Preset";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(13, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 464);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rules";
            // 
            // RulesDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(379, 589);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textEdge2Copper);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textEdge2Hole);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textMinSilk);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textMinTrace);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textPad2Pad);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textPad2Trace);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textTrace2Trace);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textHole2Hole);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textPad2Copper);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.textTrace2Copper);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textCopper2Copper);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textMinHole);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.textMinPad);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textPadAnnular);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.textViaAnnular);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.textMinOverlap);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RulesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DRC Rules";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public void SetRulesFile(string file)
        {
            // Records the path and loads the file at once. If the file is missing, the boxes get
            // the built-in defaults instead, but nothing is written until OK.
            myRulesFile = file;
            ReadRulesFile();
        }

        // used on startup to generate rules file if one does not exist
        public void VerifyRulesFile(string file)
        {
            myRulesFile = file;
            // An existing file is left alone and not loaded here, so the boxes keep their designer
            // values until SetRulesFile is called. When the file is absent, ReadRulesFile takes
            // its missing-file branch to fill in the defaults, and WriteRulesFile then saves them.
            if (!File.Exists(myRulesFile))
            {
                ReadRulesFile();
                WriteRulesFile();
            }
        }

        public RulesDialog()
        {
            // The designer assigns each box's Text before hooking up TextChanged, so building the
            // form does not trigger the reset to Custom.
            InitializeComponent();
            loadingRules = false;
        }

        private void ReadRulesFile()
        {
            string s;
            // Space and tab both separate key from value. With RemoveEmptyEntries any run of them
            // counts as one separator, so the column padding that WriteRulesFile adds has no
            // effect on parsing.
            char[] delimiters = new char[] { ' ', '\x0009' };

            if (myRulesFile == null) return;
            // Set before the combo or any box is touched. This way the Preset line's SelectedIndex
            // change does not apply preset values, and the text changes do not flip the preset to
            // Custom.
            loadingRules = true;
            if (File.Exists(myRulesFile))
            {
                using (StreamReader reader = new StreamReader(myRulesFile))
                {
                    while ((s = reader.ReadLine()) != null)
                    {
                        // Skips blank lines and lines whose very first character is ';', such as
                        // the header that WriteRulesFile emits. A ';' that follows leading
                        // whitespace does not cause a skip.
                        if (s.Length == 0 || s[0] == ';') continue;
                        string[] tokens = s.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                        // Only lines with exactly two tokens count, so a line with one token or
                        // three (for example a value that contains a space) is ignored. Keys match
                        // case-insensitively, values are copied as text with no numeric check, a
                        // repeated key lets the last one win, and a key missing from the file
                        // leaves its box unchanged. Example: PadToPad, a tab, then 8 splits into
                        // two tokens and sets textPad2Pad to "8".
                        if (tokens.Length == 2)
                        {
                            // The preset number is parsed with Convert.ToInt32, so a non-numeric
                            // value throws FormatException. An index outside the nine combo items
                            // makes the ComboBox setter throw ArgumentOutOfRangeException.
                            if (tokens[0].Equals("Preset", StringComparison.OrdinalIgnoreCase))
                                comboBox_Service.SelectedIndex = Convert.ToInt32(tokens[1]);
                            if (tokens[0].Equals("PadToPad", StringComparison.OrdinalIgnoreCase))
                                textPad2Pad.Text = tokens[1];
                            if (tokens[0].Equals("PadToTrace", StringComparison.OrdinalIgnoreCase))
                                textPad2Trace.Text = tokens[1];
                            if (tokens[0].Equals("TraceToTrace", StringComparison.OrdinalIgnoreCase))
                                textTrace2Trace.Text = tokens[1];
                            if (tokens[0].Equals("HoleToHole", StringComparison.OrdinalIgnoreCase))
                                textHole2Hole.Text = tokens[1];
                            if (tokens[0].Equals("PadToCopper", StringComparison.OrdinalIgnoreCase))
                                textPad2Copper.Text = tokens[1];
                            if (tokens[0].Equals("TraceToCopper", StringComparison.OrdinalIgnoreCase))
                                textTrace2Copper.Text = tokens[1];
                            if (tokens[0].Equals("CopperToCopper", StringComparison.OrdinalIgnoreCase))
                                textCopper2Copper.Text = tokens[1];
                            if (tokens[0].Equals("MinTraceWidth", StringComparison.OrdinalIgnoreCase))
                                textMinTrace.Text = tokens[1];
                            if (tokens[0].Equals("MinSilkLineWidth", StringComparison.OrdinalIgnoreCase))
                                textMinSilk.Text = tokens[1];
                            if (tokens[0].Equals("MinAnnularRing_Pins", StringComparison.OrdinalIgnoreCase))
                                textPadAnnular.Text = tokens[1];
                            if (tokens[0].Equals("MinAnnularRing_Vias", StringComparison.OrdinalIgnoreCase))
                                textViaAnnular.Text = tokens[1];
                            if (tokens[0].Equals("EdgeToCopper", StringComparison.OrdinalIgnoreCase))
                                textEdge2Copper.Text = tokens[1];
                            if (tokens[0].Equals("EdgeToHole", StringComparison.OrdinalIgnoreCase))
                                textEdge2Hole.Text = tokens[1];
                            if (tokens[0].Equals("MinHoleSize", StringComparison.OrdinalIgnoreCase))
                                textMinHole.Text = tokens[1];
                            if (tokens[0].Equals("MinPadSize", StringComparison.OrdinalIgnoreCase))
                                textMinPad.Text = tokens[1];
                            if (tokens[0].Equals("MinOverlap", StringComparison.OrdinalIgnoreCase))
                                textMinOverlap.Text = tokens[1];
                        }
                    }
                    reader.Close();
                }
            }
            else
            {
                // With no file, the boxes get the same values that preset 1 produces: the common
                // set plus 14, 31 and 20. The preset handler is suppressed here, so these lines
                // set the values directly. Silk width, both annular rings, edge-to-hole and
                // overlap are also given explicitly, because the preset handler would leave them
                // as they were.
                comboBox_Service.SelectedIndex = 1;
                textPad2Pad.Text = "6";
                textPad2Trace.Text = "6";
                textTrace2Trace.Text = "6";
                textHole2Hole.Text = "21";
                textPad2Copper.Text = "6";
                textTrace2Copper.Text = "6";
                textCopper2Copper.Text = "6";
                textMinTrace.Text = "6";
                textMinSilk.Text = "6";
                textPadAnnular.Text = "7";
                textViaAnnular.Text = "5";
                textEdge2Copper.Text = "20";
                textEdge2Hole.Text = "25";
                textMinHole.Text = "14";
                textMinPad.Text = "31";
                textMinOverlap.Text = "6";
            }
            // Cleared only when reading finishes normally, which turns the reset to Custom back on
            // for user edits.
            loadingRules = false;
        }

        private void WriteRulesFile()
        {
            if (myRulesFile == null) return;
            string directory = Path.GetDirectoryName(myRulesFile);
            // Creates the folder so that the StreamWriter can open a file in a directory that does
            // not yet exist.
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
            // The StreamWriter replaces any existing file, and the using block flushes and closes
            // it.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(myRulesFile))
            {
                // Header lines start with ';' so that ReadRulesFile skips them.
                writer.WriteLine(";DRC rules file (auto-generated from xCheck)");
                writer.WriteLine(";All values in mils");

                // The preset index is always written, even when it is -1 (no selection), and
                // ReadRulesFile accepts -1 back.
                writer.WriteLine("Preset              " + comboBox_Service.SelectedIndex);

                // Empty boxes are left out of the file, so on the next read those boxes keep
                // whatever text they already hold instead of becoming empty. Keys are padded to a
                // shared column only for readability.
                if (textPad2Pad.Text.Length > 0)
                    writer.WriteLine("PadToPad            " + textPad2Pad.Text);
                if (textPad2Trace.Text.Length > 0)
                    writer.WriteLine("PadToTrace          " + textPad2Trace.Text);
                if (textTrace2Trace.Text.Length > 0)
                    writer.WriteLine("TraceToTrace        " + textTrace2Trace.Text);
                if (textHole2Hole.Text.Length > 0)
                    writer.WriteLine("HoleToHole          " + textHole2Hole.Text);
                if (textPad2Copper.Text.Length > 0)
                    writer.WriteLine("PadToCopper         " + textPad2Copper.Text);
                if (textTrace2Copper.Text.Length > 0)
                    writer.WriteLine("TraceToCopper       " + textTrace2Copper.Text);
                if (textCopper2Copper.Text.Length > 0)
                    writer.WriteLine("CopperToCopper      " + textCopper2Copper.Text);
                if (textMinTrace.Text.Length > 0)
                    writer.WriteLine("MinTraceWidth       " + textMinTrace.Text);
                if (textMinSilk.Text.Length > 0)
                    writer.WriteLine("MinSilkLineWidth    " + textMinSilk.Text);
                if (textPadAnnular.Text.Length > 0)
                    writer.WriteLine("MinAnnularRing_Pins " + textPadAnnular.Text);
                if (textViaAnnular.Text.Length > 0)
                    writer.WriteLine("MinAnnularRing_Vias " + textViaAnnular.Text);
                if (textEdge2Copper.Text.Length > 0)
                    writer.WriteLine("EdgeToCopper        " + textEdge2Copper.Text);
                if (textEdge2Hole.Text.Length > 0)
                    writer.WriteLine("EdgeToHole          " + textEdge2Hole.Text);
                if (textMinHole.Text.Length > 0)
                    writer.WriteLine("MinHoleSize         " + textMinHole.Text);
                if (textMinPad.Text.Length > 0)
                    writer.WriteLine("MinPadSize          " + textMinPad.Text);
                if (textMinOverlap.Text.Length > 0)
                    writer.WriteLine("MinOverlap          " + textMinOverlap.Text);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves before closing. Cancel carries DialogResult.Cancel and closes without writing,
            // though the edits stay in this instance's boxes.
            WriteRulesFile();
            Close();
        }

        private void comboBox_Service_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while ReadRulesFile is setting the saved preset, so values read from the
            // file are not replaced.
            if (loadingRules) return;
            // Set while the preset fills the boxes, so their TextChanged events do not snap the
            // combo back to Custom.
            loadingRules = true;
            // Index 0 (Custom) and -1 fall through to default and change nothing. Every other case
            // first applies the shared values, then sets hole, pad and edge-to-copper. Cases 3, 5
            // and 8 use 8 and 26, the rest use 14 and 31, and cases 6 to 8 raise edge-to-copper
            // from 20 to 25.
            switch (comboBox_Service.SelectedIndex)
            {
                case 1:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "14";
                    textMinPad.Text = "31";
                    textEdge2Copper.Text = "20";
                    break;
                case 2:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "14";
                    textMinPad.Text = "31";
                    textEdge2Copper.Text = "20";
                    break;
                case 3:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "8";
                    textMinPad.Text = "26";
                    textEdge2Copper.Text = "20";
                    break;
                case 4:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "14";
                    textMinPad.Text = "31";
                    textEdge2Copper.Text = "20";
                    break;
                case 5:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "8";
                    textMinPad.Text = "26";
                    textEdge2Copper.Text = "20";
                    break;
                case 6:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "14";
                    textMinPad.Text = "31";
                    textEdge2Copper.Text = "25";
                    break;
                case 7:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "14";
                    textMinPad.Text = "31";
                    textEdge2Copper.Text = "25";
                    break;
                case 8:
                    ExpressPCB_CommonPresets();
                    textMinHole.Text = "8";
                    textMinPad.Text = "26";
                    textEdge2Copper.Text = "25";
                    break;
                default:
                    break;
            }
            loadingRules = false;
        }

        /// <summary>
        /// Sets the eight clearance and trace values shared by presets 1 to 8, plus hole, pad and
        /// edge-to-copper values that every caller then overwrites. Silk width, both annular rings,
        /// edge-to-hole and overlap are not touched, so they keep their current text.
        /// </summary>
        private void ExpressPCB_CommonPresets()
        {
            textPad2Pad.Text = "6";
            textPad2Trace.Text = "6";
            textTrace2Trace.Text = "6";
            textHole2Hole.Text = "21";
            textPad2Copper.Text = "6";
            textTrace2Copper.Text = "6";
            textCopper2Copper.Text = "6";
            textMinTrace.Text = "6";
            textEdge2Copper.Text = "20";
            textMinHole.Text = "8";
            textMinPad.Text = "26";
        }

        private void anyRule_TextChanged(object sender, EventArgs e)
        {
            // Any edit by the user marks the rules as Custom. That index change re-enters the
            // preset handler, which does nothing for index 0.
            if (!loadingRules) comboBox_Service.SelectedIndex = 0;
        }
    }
}
