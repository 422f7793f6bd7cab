/*
 * Shows a read-only registration code and takes a key, closing with OK or, through "Not now" or
 * Escape, with Cancel. In nag mode a one-second timer counts NagDelay down from Load. ShowWait
 * keeps both buttons disabled and shows the remaining seconds until the count reaches zero, and
 * FormClosing blocks the user from closing until then. The caller sets NagDelay and
 * RegistrationCode before showing the dialog and reads RegistrationKey afterwards.
 */
using System;
using System.Windows.Forms;

namespace xCheck
{
    /// <summary>
    /// Dialog that asks for a donation and takes the registration key. As a nag screen its
    /// buttons wait NagDelay seconds before they can be used.
    /// </summary>
    public class DonateDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.TextBox textCode;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.TextBox textKey;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnLater;
        private System.Windows.Forms.Timer timerNag;
        /// <summary>
        /// Fixed by the constructor; chooses at Load whether NagDelay applies at all.
        /// </summary>
        private bool nagScreen;
        private int nagDelay;
        /// <summary>
        /// While above zero the buttons are disabled and the dialog cannot be closed.
        /// </summary>
        private int secondsLeft;

        protected override void Dispose(bool disposing)
        {
            // components owns timerNag, so disposing it here also stops further ticks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelText = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.textCode = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.textKey = new System.Windows.Forms.TextBox();
            this.labelWait = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLater = new System.Windows.Forms.Button();
            this.timerNag = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(13, 13);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(314, 45);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "A donation brings you a registration key for the code shown below. Enter the key to stop this reminder before each analysis.";
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(13, 70);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(93, 13);
            this.labelCode.TabIndex = 1;
            this.labelCode.Text = "Registration code";
            // 
            // textCode
            // 
            this.textCode.Location = new System.Drawing.Point(127, 67);
            this.textCode.Name = "textCode";
            this.textCode.ReadOnly = true;
            this.textCode.Size = new System.Drawing.Size(200, 20);
            this.textCode.TabIndex = 2;
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(13, 100);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(87, 13);
            this.labelKey.TabIndex = 3;
            this.labelKey.Text = "Registration key";
            // 
            // textKey
            // 
            this.textKey.Location = new System.Drawing.Point(127, 97);
            this.textKey.Name = "textKey";
            this.textKey.Size = new System.Drawing.Size(200, 20);
            this.textKey.TabIndex = 4;
            // 
            // labelWait
            // 
            this.labelWait.Location = new System.Drawing.Point(13, 130);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(314, 15);
            this.labelWait.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(91, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnLater
            // 
            this.btnLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLater.Location = new System.Drawing.Point(174, 155);
            this.btnLater.Name = "btnLater";
            this.btnLater.Size = new System.Drawing.Size(75, 23);
            this.btnLater.TabIndex = 7;
            this.btnLater.Text = "Not now";
            this.btnLater.UseVisualStyleBackColor = true;
            // 
            // timerNag
            // 
            this.timerNag.Interval = 1000;
            this.timerNag.Tick += new System.EventHandler(this.timerNag_Tick);
            // 
            // DonateDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnLater;
            this.ClientSize = new System.Drawing.Size(340, 190);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textCode);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.textKey);
            this.Controls.Add(this.labelWait);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnLater);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DonateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Donate";
            this.Load += new System.EventHandler(this.DonateDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DonateDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <param name="nagScreen">True before an analysis: wait NagDelay seconds</param>
        public DonateDialog(bool nagScreen)
        {
            InitializeComponent();
            this.nagScreen = nagScreen;
        }

        /// <summary>
        /// Code the user quotes when donating
        /// </summary>
        public string RegistrationCode
        {
            get { return textCode.Text; }
            // The box is read-only, so only this setter fills it; the user can still select and
            // copy the text.
            set { textCode.Text = value; }
        }

        public string RegistrationKey
        {
            get { return textKey.Text; }
            set { textKey.Text = value; }
        }

        /// <summary>
        /// Seconds the buttons stay disabled in nag mode
        /// </summary>
        public int NagDelay
        {
            get { return nagDelay; }
            set { nagDelay = value; }
        }

        private void DonateDialog_Load(object sender, EventArgs e)
        {
            // NagDelay is read only here, so changing it after the dialog is shown has no effect;
            // a delay of zero or less means no wait and no timer.
            secondsLeft = nagScreen ? nagDelay : 0;
            ShowWait();
            if (secondsLeft > 0) timerNag.Start();
        }

        private void timerNag_Tick(object sender, EventArgs e)
        {
            // With NagDelay 3, Load shows "Please wait 3 seconds", and ticks give 2, 1 and then 0.
            // At 0 the timer stops and the buttons are enabled, about three seconds after loading.
            secondsLeft--;
            if (secondsLeft <= 0) timerNag.Stop();
            ShowWait();
        }

        private void ShowWait()
        {
            bool waiting = secondsLeft > 0;
            btnOK.Enabled = !waiting;
            btnLater.Enabled = !waiting;
            labelWait.Text = waiting ? "Please wait " + secondsLeft + " seconds" : "";
        }

        private void DonateDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closing by the user is held back during the countdown; other reasons, such as
            // Windows shutting down or the owner form closing, still close the dialog.
            if (secondsLeft > 0 && e.CloseReason == CloseReason.UserClosing) e.Cancel = true;
        }
    }
}
