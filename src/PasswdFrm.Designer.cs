using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QCA
{
    partial class PasswdFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label DescLbl;
        private System.Windows.Forms.TextBox Pwd1Txt;
        private System.Windows.Forms.Label Line1Lbl;
        private System.Windows.Forms.Label ConfirmLbl;
        private System.Windows.Forms.TextBox Pwd2Txt;
        private System.Windows.Forms.CheckBox ShowChk;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;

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
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager( typeof( PasswdFrm ) );
            this.DescLbl = new System.Windows.Forms.Label();
            this.Pwd1Txt = new System.Windows.Forms.TextBox();
            this.Line1Lbl = new System.Windows.Forms.Label();
            this.ConfirmLbl = new System.Windows.Forms.Label();
            this.Pwd2Txt = new System.Windows.Forms.TextBox();
            this.ShowChk = new System.Windows.Forms.CheckBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout( );
            this.DescLbl.Location = new System.Drawing.Point( 29, 29 );
            this.DescLbl.Margin = new Padding( 20, 20, 20, 0 );
            this.DescLbl.Name = "DescLbl";
            this.DescLbl.Size = new System.Drawing.Size( 260, 46 );
            this.DescLbl.TabIndex = 0;
            this.DescLbl.Text = "Description of the prompt for password";
            this.Pwd1Txt.Location = new System.Drawing.Point( 128, 78 );
            this.Pwd1Txt.Name = "Pwd1Txt";
            this.Pwd1Txt.Size = new System.Drawing.Size( 161, 20 );
            this.Pwd1Txt.TabIndex = 1;
            this.Pwd1Txt.UseSystemPasswordChar = true;
            this.Line1Lbl.AutoSize = true;
            this.Line1Lbl.Location = new System.Drawing.Point( 29, 81 );
            this.Line1Lbl.Name = "Line1Lbl";
            this.Line1Lbl.Size = new System.Drawing.Size( 84, 13 );
            this.Line1Lbl.TabIndex = 2;
            this.Line1Lbl.Text = "Enter Password:";
            this.ConfirmLbl.AutoSize = true;
            this.ConfirmLbl.Location = new System.Drawing.Point( 29, 107 );
            this.ConfirmLbl.Name = "ConfirmLbl";
            this.ConfirmLbl.Size = new System.Drawing.Size( 94, 13 );
            this.ConfirmLbl.TabIndex = 4;
            this.ConfirmLbl.Text = "Confirm Password:";
            this.Pwd2Txt.Location = new System.Drawing.Point( 128, 104 );
            this.Pwd2Txt.Name = "Pwd2Txt";
            this.Pwd2Txt.Size = new System.Drawing.Size( 161, 20 );
            this.Pwd2Txt.TabIndex = 3;
            this.Pwd2Txt.UseSystemPasswordChar = true;
            this.ShowChk.AutoSize = true;
            this.ShowChk.Location = new System.Drawing.Point( 128, 130 );
            this.ShowChk.Name = "ShowChk";
            this.ShowChk.Size = new System.Drawing.Size( 102, 17 );
            this.ShowChk.TabIndex = 5;
            this.ShowChk.Text = "Show Password";
            this.ShowChk.UseVisualStyleBackColor = true;
            this.ShowChk.CheckedChanged += new System.EventHandler( this.ShowChk_CheckedChanged );
            this.OkBtn.Location = new System.Drawing.Point( 150, 159 );
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size( 75, 23 );
            this.OkBtn.TabIndex = 6;
            this.OkBtn.Text = "OK";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler( this.OkBtn_Click );
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point( 231, 159 );
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size( 75, 23 );
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler( this.CancelBtn_Click );
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size( 318, 194 );
            this.Controls.Add( this.CancelBtn );
            this.Controls.Add( this.OkBtn );
            this.Controls.Add( this.ShowChk );
            this.Controls.Add( this.ConfirmLbl );
            this.Controls.Add( this.Pwd2Txt );
            this.Controls.Add( this.Line1Lbl );
            this.Controls.Add( this.Pwd1Txt );
            this.Controls.Add( this.DescLbl );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswdFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter Password";
            this.Load += new System.EventHandler( this.PasswdFrm_Load );
            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        #endregion
    }
}
