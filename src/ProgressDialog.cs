using System;
using System.Windows.Forms;

namespace xCheck
{
    /// <summary>
    /// Dialog shown while the engine runs: a progress bar, the board statistics and a Cancel
    /// button. Finished closes it with OK.
    /// </summary>
    public class ProgressDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelStats;
        private System.Windows.Forms.Label labelValues;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Set from the thread that sees the engine exit, possibly before the dialog is shown.
        /// </summary>
        private volatile bool finished;

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelStats = new System.Windows.Forms.Label();
            this.labelValues = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(13, 13);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(274, 23);
            this.progressBar.TabIndex = 0;
            // 
            // labelStats
            // 
            this.labelStats.Location = new System.Drawing.Point(13, 48);
            this.labelStats.Name = "labelStats";
            this.labelStats.Size = new System.Drawing.Size(130, 80);
            this.labelStats.TabIndex = 1;
            // 
            // labelValues
            // 
            this.labelValues.Location = new System.Drawing.Point(150, 48);
            this.labelValues.Name = "labelValues";
            this.labelValues.Size = new System.Drawing.Size(137, 80);
            this.labelValues.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(112, 138);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 173);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelStats);
            this.Controls.Add(this.labelValues);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Analyzing...";
            this.Shown += new System.EventHandler(this.ProgressDialog_Shown);
            this.ResumeLayout(false);

        }

        public ProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Progress in percent, 0 to 100
        /// </summary>
        public int Value
        {
            get { return progressBar.Value; }
            set { progressBar.Value = value; }
        }

        /// <summary>
        /// True when the engine is done. Closes the dialog with OK, at once if it is showing,
        /// else as soon as it is shown.
        /// </summary>
        public bool Finished
        {
            get { return finished; }
            set
            {
                finished = value;
                if (finished && Visible) DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Shows the board statistics as two columns of newline-separated text
        /// </summary>
        public void SetStats(string labels, string values)
        {
            labelStats.Text = labels;
            labelValues.Text = values;
        }

        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            if (finished) DialogResult = DialogResult.OK;
        }
    }
}
