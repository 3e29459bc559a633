namespace QCA
{
    partial class ScanFrm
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.ScanTimer = new System.Windows.Forms.Timer(this.components);
            this.StatusGrp = new System.Windows.Forms.GroupBox();
            this.VmonUnits = new System.Windows.Forms.Label();
            this.ImonUnits = new System.Windows.Forms.Label();
            this.VmonTxt = new System.Windows.Forms.TextBox();
            this.ImonTxt = new System.Windows.Forms.TextBox();
            this.VmonLbl = new System.Windows.Forms.Label();
            this.ImonLbl = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ScanProg = new System.Windows.Forms.ProgressBar();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.ScanGraph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.StatusGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // ScanTimer
            // 
            this.ScanTimer.Interval = 200;
            this.ScanTimer.Tick += new System.EventHandler(this.ScanTimer_Tick);
            // 
            // StatusGrp
            // 
            this.StatusGrp.Controls.Add(this.VmonUnits);
            this.StatusGrp.Controls.Add(this.ImonUnits);
            this.StatusGrp.Controls.Add(this.VmonTxt);
            this.StatusGrp.Controls.Add(this.ImonTxt);
            this.StatusGrp.Controls.Add(this.VmonLbl);
            this.StatusGrp.Controls.Add(this.ImonLbl);
            this.StatusGrp.Controls.Add(this.CloseBtn);
            this.StatusGrp.Controls.Add(this.CancelBtn);
            this.StatusGrp.Controls.Add(this.ScanProg);
            this.StatusGrp.Location = new System.Drawing.Point(12, 383);
            this.StatusGrp.Name = "StatusGrp";
            this.StatusGrp.Size = new System.Drawing.Size(676, 100);
            this.StatusGrp.TabIndex = 0;
            this.StatusGrp.TabStop = false;
            this.StatusGrp.Text = "Scan Status";
            // 
            // VmonUnits
            // 
            this.VmonUnits.AutoSize = true;
            this.VmonUnits.Location = new System.Drawing.Point(169, 48);
            this.VmonUnits.Name = "VmonUnits";
            this.VmonUnits.Size = new System.Drawing.Size(14, 13);
            this.VmonUnits.TabIndex = 9;
            this.VmonUnits.Text = "V";
            // 
            // ImonUnits
            // 
            this.ImonUnits.AutoSize = true;
            this.ImonUnits.Location = new System.Drawing.Point(169, 22);
            this.ImonUnits.Name = "ImonUnits";
            this.ImonUnits.Size = new System.Drawing.Size(14, 13);
            this.ImonUnits.TabIndex = 8;
            this.ImonUnits.Text = "A";
            // 
            // VmonTxt
            // 
            this.VmonTxt.Location = new System.Drawing.Point(87, 45);
            this.VmonTxt.Name = "VmonTxt";
            this.VmonTxt.ReadOnly = true;
            this.VmonTxt.Size = new System.Drawing.Size(76, 20);
            this.VmonTxt.TabIndex = 7;
            this.VmonTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ImonTxt
            // 
            this.ImonTxt.Location = new System.Drawing.Point(87, 19);
            this.ImonTxt.Name = "ImonTxt";
            this.ImonTxt.ReadOnly = true;
            this.ImonTxt.Size = new System.Drawing.Size(76, 20);
            this.ImonTxt.TabIndex = 6;
            this.ImonTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // VmonLbl
            // 
            this.VmonLbl.AutoSize = true;
            this.VmonLbl.Location = new System.Drawing.Point(6, 48);
            this.VmonLbl.Name = "VmonLbl";
            this.VmonLbl.Size = new System.Drawing.Size(75, 13);
            this.VmonLbl.TabIndex = 5;
            this.VmonLbl.Text = "Laser Voltage:";
            // 
            // ImonLbl
            // 
            this.ImonLbl.AutoSize = true;
            this.ImonLbl.Location = new System.Drawing.Point(6, 22);
            this.ImonLbl.Name = "ImonLbl";
            this.ImonLbl.Size = new System.Drawing.Size(73, 13);
            this.ImonLbl.TabIndex = 4;
            this.ImonLbl.Text = "Laser Current:";
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(595, 71);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 3;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(514, 71);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "Stop Scan";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // ScanProg
            // 
            this.ScanProg.Location = new System.Drawing.Point(9, 71);
            this.ScanProg.Name = "ScanProg";
            this.ScanProg.Size = new System.Drawing.Size(218, 23);
            this.ScanProg.TabIndex = 0;
            // 
            // ScanGraph
            // 
            chartArea1.Name = "ChartArea1";
            this.ScanGraph.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.ScanGraph.Legends.Add(legend1);
            this.ScanGraph.Location = new System.Drawing.Point(12, 12);
            this.ScanGraph.Name = "ScanGraph";
            this.ScanGraph.Size = new System.Drawing.Size(676, 365);
            this.ScanGraph.TabIndex = 1;
            this.ScanGraph.Text = "chart1";
            // 
            // ScanFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 495);
            this.Controls.Add(this.ScanGraph);
            this.Controls.Add(this.StatusGrp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ScanFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QCL-LAB VI Scan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanFrm_FormClosing);
            this.Load += new System.EventHandler(this.ScanFrm_Load);
            this.StatusGrp.ResumeLayout(false);
            this.StatusGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanGraph)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer ScanTimer;
        private System.Windows.Forms.GroupBox StatusGrp;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.ProgressBar ScanProg;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.DataVisualization.Charting.Chart ScanGraph;
        private System.Windows.Forms.Label ImonLbl;
        private System.Windows.Forms.Label VmonLbl;
        private System.Windows.Forms.TextBox ImonTxt;
        private System.Windows.Forms.TextBox VmonTxt;
        private System.Windows.Forms.Label VmonUnits;
        private System.Windows.Forms.Label ImonUnits;
    }
}
