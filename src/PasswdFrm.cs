/*
 * A modal dialog that collects a password, optionally with a confirmation box, and returns it
 * through the public Password field with DialogResult OK. Callers set Description, Line1Label,
 * PromptForConfirm and MaxLength before showing it, and cancelling leaves Password empty.
 */
using System;
using System.Windows.Forms;

namespace QCA
{
    public partial class PasswdFrm : Form
    {
        public string Line1Label
        {
            get { return Line1Lbl.Text; }
            set { Line1Lbl.Text = value; }
        }
        public string Description
        {
            get { return DescLbl.Text; }
            set { DescLbl.Text = value; }
        }
        public bool PromptForConfirm
        {
            get { return m_Prompt; }
            set { m_Prompt = value; }
        }

        protected bool m_Prompt;
        public string Password;
        public int MaxLength;

        public PasswdFrm( )
            : base( )
        {
            InitializeComponent( );
            MaxLength = 15;
        }
        private void PasswdFrm_Load( object sender, EventArgs e )
        {
            // Read only at load, so PromptForConfirm must be set before the form is shown; later
            // changes don't alter which boxes are visible.
            ConfirmLbl.Visible = PromptForConfirm;
            Pwd2Txt.Visible = PromptForConfirm;
        }

        private void OkBtn_Click( object sender, EventArgs e )
        {
            // Only the first box is length-checked; with the default MaxLength of 15, a
            // 16-character entry is rejected, and returning keeps the dialog open.
            if ( Pwd1Txt.Text.Length > MaxLength )
            {
                MessageBox.Show( this, "The password must be shorter than 16 characters.", "Password Too Long",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand );
                return;
            }

            // The second box is compared only when it was shown.
            if ( PromptForConfirm && Pwd1Txt.Text != Pwd2Txt.Text )
            {
                MessageBox.Show( this, "Passwords must match before continuing.", "Password Entry",
                   MessageBoxButtons.OK, MessageBoxIcon.Hand );
                return;
            }

            Password = Pwd1Txt.Text;
            DialogResult = DialogResult.OK;
            Close( );
        }

        private void CancelBtn_Click( object sender, EventArgs e )
        {
            DialogResult = DialogResult.Cancel;
            Password = string.Empty;
            Close( );
        }

        private void ShowChk_CheckedChanged( object sender, EventArgs e )
        {
            // Masking is switched on both boxes together.
            Pwd1Txt.UseSystemPasswordChar = !ShowChk.Checked;
            Pwd2Txt.UseSystemPasswordChar = !ShowChk.Checked;
        }
    }
}
