/*
 * Holds no logic of its own: each button's DialogResult closes the dialog, with Enter picking
 * Schematic and Escape picking Cancel, so callers must handle Cancel as a third outcome.
 */
using System;
using System.Windows.Forms;

namespace xCheck
{
    /// <summary>
    /// Asks which netlist to print or copy: Schematic returns Yes, PCB returns No.
    /// </summary>
    public class dialog_ChooseNetlist : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSchematic;
        private System.Windows.Forms.Button btnPCB;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnSchematic = new System.Windows.Forms.Button();
            this.btnPCB = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Which netlist do you want?";
            // 
            // btnSchematic
            // 
            this.btnSchematic.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnSchematic.Location = new System.Drawing.Point(13, 40);
            this.btnSchematic.Name = "btnSchematic";
            this.btnSchematic.Size = new System.Drawing.Size(75, 23);
            this.btnSchematic.TabIndex = 1;
            this.btnSchematic.Text = "Schematic";
            this.btnSchematic.UseVisualStyleBackColor = true;
            // 
            // btnPCB
            // 
            this.btnPCB.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnPCB.Location = new System.Drawing.Point(96, 40);
            this.btnPCB.Name = "btnPCB";
            this.btnPCB.Size = new System.Drawing.Size(75, 23);
            this.btnPCB.TabIndex = 2;
            this.btnPCB.Text = "PCB";
            this.btnPCB.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(179, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dialog_ChooseNetlist
            // 
            this.AcceptButton = this.btnSchematic;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(267, 76);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSchematic);
            this.Controls.Add(this.btnPCB);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dialog_ChooseNetlist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Netlist";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public dialog_ChooseNetlist()
        {
            InitializeComponent();
        }
    }
}
