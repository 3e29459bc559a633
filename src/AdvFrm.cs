/*
 * Shows and edits the instrument's network address, mask and gateway, the operations blocked for
 * normal users, and the super user password. On load it reads everything from Instr, which the
 * caller must set before showing the form, and unlocks the editing controls only when the session
 * carries the Super flag. Save checks all three addresses first, then rebuilds the blocked mask
 * from the unticked items and writes it all. The password button gets the new password from a
 * separate dialog and writes it at once.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Wavelength.Instrument.IO;

namespace QCA
{
    /// <summary>
    /// Advanced Options: the instrument's network settings, the super user password and the
    /// operations normal users may do. All but Close needs a super user session.
    /// </summary>
    public partial class AdvFrm : Form
    {
        public QCLInstrument Instr;

        public AdvFrm( )
            : base( )
        {
            InitializeComponent( );
        }

        private void AdvFrm_Load( object sender, EventArgs e )
        {
            // Any failure while reading swallows the exception with no message. The fields not yet
            // filled stay blank, and the groups and buttons keep the disabled state the designer
            // gives them.
            try
            {
                IpTxt.Text = Instr.NetAddress.ToString( );
                MaskTxt.Text = Instr.NetMask.ToString( );
                GatewayTxt.Text = Instr.NetGateway.ToString( );

                // One check box per operation, ticked when normal users may do it.
                QCLInstrument.PrivEnum blocked = Instr.ChMod;
                foreach ( QCLInstrument.PrivEnum priv in Enum.GetValues( typeof( QCLInstrument.PrivEnum ) ) )
                {
                    // The item is the PrivEnum value itself, so SaveBtn_Click can cast it straight
                    // back to a flag.
                    PrivLst.Items.Add( priv, !blocked.HasFlag( priv ) );
                }

                bool super = Instr.SessionFlags.HasFlag( QCLInstrument.SessionStateEnum.Super );
                NetGrp.Enabled = super;
                PrivGrp.Enabled = super;
                PwdBtn.Enabled = super;
                SaveBtn.Enabled = super;
            }
            catch
            {
            }
        }

        private void SaveBtn_Click( object sender, EventArgs e )
        {
            IPAddress addr = null;
            IPAddress mask = null;
            IPAddress gateway = null;

            // Each address is checked before anything is written, so a bad one writes nothing.
            if ( !Validator.GetInpField( this, IpTxt, ref addr )
                || !Validator.GetInpField( this, MaskTxt, ref mask )
                || !Validator.GetInpField( this, GatewayTxt, ref gateway ) )
            {
                return;
            }

            // Built from scratch on each save, so a box that was never loaded blocks nothing. Each
            // unticked item ORs in its bit: with only PulseMode (0x0001) and Power (0x0040)
            // unticked, the mask is 0x0041.
            QCLInstrument.PrivEnum blocked = 0;
            for ( int i = 0; i < PrivLst.Items.Count; i++ )
            {
                if ( !PrivLst.GetItemChecked( i ) )
                {
                    blocked |= ( QCLInstrument.PrivEnum )PrivLst.Items[ i ];
                }
            }

            try
            {
                // The four writes run in order with no undo, so a failure partway keeps the values
                // written before it.
                Instr.NetAddress = addr;
                Instr.NetMask = mask;
                Instr.NetGateway = gateway;
                Instr.ChMod = blocked;
                MessageBox.Show( this, "Successfully saved the advanced options.", "Save Data",
                    MessageBoxButtons.OK, MessageBoxIcon.Information );
            }
            catch
            {
                MessageBox.Show( this, "Unable to save the advanced options.", "Save Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }

        private void PwdBtn_Click( object sender, EventArgs e )
        {
            PasswdFrm ctl = new PasswdFrm( );

            ctl.PromptForConfirm = true;
            ctl.Text = "Change Password";
            ctl.Line1Label = "New Password:";
            ctl.Description = "Type the new super user password twice.  Leave both empty to remove the password.";

            if ( ctl.ShowDialog( this ) != DialogResult.OK )
            {
                return;
            }

            try
            {
                // An empty password removes the lock.
                Instr.SetPassword( ctl.Password );
            }
            catch
            {
                MessageBox.Show( this, "Unable to change the password.", "Password Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
    }
}
