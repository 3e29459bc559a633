namespace QCA
{
    partial class ProgressFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ActiveBar = new System.Windows.Forms.ProgressBar();
            this.MessageLbl = new System.Windows.Forms.Label();
            this.ProgTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ActiveBar
            // 
            this.ActiveBar.Location = new System.Drawing.Point(12, 143);
            this.ActiveBar.Name = "ActiveBar";
            this.ActiveBar.Size = new System.Drawing.Size(429, 23);
            this.ActiveBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.ActiveBar.TabIndex = 0;
            this.ActiveBar.UseWaitCursor = true;
            // 
            // MessageLbl
            // 
            this.MessageLbl.Location = new System.Drawing.Point(12, 60);
            this.MessageLbl.Name = "MessageLbl";
            this.MessageLbl.Size = new System.Drawing.Size(429, 80);
            this.MessageLbl.TabIndex = 1;
            this.MessageLbl.Text = "Display your message here";
            this.MessageLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.MessageLbl.UseWaitCursor = true;
            // 
            // ProgTimer
            // 
            this.ProgTimer.Interval = 250;
            this.ProgTimer.Tick += new System.EventHandler(this.ProgTimer_Tick);
            // 
            // ProgressFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 211);
            this.ControlBox = false;
            this.Controls.Add(this.MessageLbl);
            this.Controls.Add(this.ActiveBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProgressFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.UseWaitCursor = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressFrm_FormClosing);
            this.Load += new System.EventHandler(this.ProgressFrm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar ActiveBar;
        private System.Windows.Forms.Label MessageLbl;
        private System.Windows.Forms.Timer ProgTimer;
    }
}
