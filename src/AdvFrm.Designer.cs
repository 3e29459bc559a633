using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QCA
{
    partial class AdvFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox NetGrp;
        private System.Windows.Forms.Label IpLbl;
        private System.Windows.Forms.TextBox IpTxt;
        private System.Windows.Forms.Label MaskLbl;
        private System.Windows.Forms.TextBox MaskTxt;
        private System.Windows.Forms.Label GatewayLbl;
        private System.Windows.Forms.TextBox GatewayTxt;
        private System.Windows.Forms.GroupBox PrivGrp;
        private System.Windows.Forms.CheckedListBox PrivLst;
        private System.Windows.Forms.Button PwdBtn;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button CloseBtn;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent( )
        {
            this.NetGrp = new System.Windows.Forms.GroupBox();
            this.IpLbl = new System.Windows.Forms.Label();
            this.IpTxt = new System.Windows.Forms.TextBox();
            this.MaskLbl = new System.Windows.Forms.Label();
            this.MaskTxt = new System.Windows.Forms.TextBox();
            this.GatewayLbl = new System.Windows.Forms.Label();
            this.GatewayTxt = new System.Windows.Forms.TextBox();
            this.PrivGrp = new System.Windows.Forms.GroupBox();
            this.PrivLst = new System.Windows.Forms.CheckedListBox();
            this.PwdBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.NetGrp.SuspendLayout( );
            this.PrivGrp.SuspendLayout( );
            this.SuspendLayout( );
            this.NetGrp.Controls.Add( this.IpLbl );
            this.NetGrp.Controls.Add( this.IpTxt );
            this.NetGrp.Controls.Add( this.MaskLbl );
            this.NetGrp.Controls.Add( this.MaskTxt );
            this.NetGrp.Controls.Add( this.GatewayLbl );
            this.NetGrp.Controls.Add( this.GatewayTxt );
            this.NetGrp.Enabled = false;
            this.NetGrp.Location = new System.Drawing.Point( 12, 12 );
            this.NetGrp.Name = "NetGrp";
            this.NetGrp.Size = new System.Drawing.Size( 396, 100 );
            this.NetGrp.TabIndex = 0;
            this.NetGrp.TabStop = false;
            this.NetGrp.Text = "Network Configuration";
            this.IpLbl.AutoSize = true;
            this.IpLbl.Location = new System.Drawing.Point( 6, 22 );
            this.IpLbl.Name = "IpLbl";
            this.IpLbl.Text = "IP Address:";
            this.IpTxt.Location = new System.Drawing.Point( 100, 19 );
            this.IpTxt.Name = "IpTxt";
            this.IpTxt.Size = new System.Drawing.Size( 150, 20 );
            this.IpTxt.TabIndex = 1;
            this.IpTxt.Tag = "IP address";
            this.MaskLbl.AutoSize = true;
            this.MaskLbl.Location = new System.Drawing.Point( 6, 48 );
            this.MaskLbl.Name = "MaskLbl";
            this.MaskLbl.Text = "Subnet Mask:";
            this.MaskTxt.Location = new System.Drawing.Point( 100, 45 );
            this.MaskTxt.Name = "MaskTxt";
            this.MaskTxt.Size = new System.Drawing.Size( 150, 20 );
            this.MaskTxt.TabIndex = 2;
            this.MaskTxt.Tag = "subnet mask";
            this.GatewayLbl.AutoSize = true;
            this.GatewayLbl.Location = new System.Drawing.Point( 6, 74 );
            this.GatewayLbl.Name = "GatewayLbl";
            this.GatewayLbl.Text = "Gateway:";
            this.GatewayTxt.Location = new System.Drawing.Point( 100, 71 );
            this.GatewayTxt.Name = "GatewayTxt";
            this.GatewayTxt.Size = new System.Drawing.Size( 150, 20 );
            this.GatewayTxt.TabIndex = 3;
            this.GatewayTxt.Tag = "gateway";
            this.PrivGrp.Controls.Add( this.PrivLst );
            this.PrivGrp.Enabled = false;
            this.PrivGrp.Location = new System.Drawing.Point( 12, 118 );
            this.PrivGrp.Name = "PrivGrp";
            this.PrivGrp.Size = new System.Drawing.Size( 396, 150 );
            this.PrivGrp.TabIndex = 4;
            this.PrivGrp.TabStop = false;
            this.PrivGrp.Text = "Normal User Permissions";
            this.PrivLst.CheckOnClick = true;
            this.PrivLst.ColumnWidth = 190;
            this.PrivLst.Location = new System.Drawing.Point( 6, 19 );
            this.PrivLst.MultiColumn = true;
            this.PrivLst.Name = "PrivLst";
            this.PrivLst.Size = new System.Drawing.Size( 384, 124 );
            this.PrivLst.TabIndex = 5;
            this.PwdBtn.Enabled = false;
            this.PwdBtn.Location = new System.Drawing.Point( 12, 280 );
            this.PwdBtn.Name = "PwdBtn";
            this.PwdBtn.Size = new System.Drawing.Size( 120, 23 );
            this.PwdBtn.TabIndex = 6;
            this.PwdBtn.Text = "Change Password...";
            this.PwdBtn.UseVisualStyleBackColor = true;
            this.PwdBtn.Click += new System.EventHandler( this.PwdBtn_Click );
            this.SaveBtn.Enabled = false;
            this.SaveBtn.Location = new System.Drawing.Point( 252, 280 );
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size( 75, 23 );
            this.SaveBtn.TabIndex = 7;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler( this.SaveBtn_Click );
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point( 333, 280 );
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size( 75, 23 );
            this.CloseBtn.TabIndex = 8;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size( 420, 315 );
            this.Controls.Add( this.CloseBtn );
            this.Controls.Add( this.SaveBtn );
            this.Controls.Add( this.PwdBtn );
            this.Controls.Add( this.PrivGrp );
            this.Controls.Add( this.NetGrp );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Options";
            this.Load += new System.EventHandler( this.AdvFrm_Load );
            this.NetGrp.ResumeLayout( false );
            this.NetGrp.PerformLayout( );
            this.PrivGrp.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion
    }
}
