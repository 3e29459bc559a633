/*
 * Drives the user levels through the main window with the simulated instrument, clicking buttons
 * while a Dialogs handler answers the password and Advanced dialogs. A click runs the modal dialog
 * it opens before it returns, so the handler is set before each click and the checks that follow
 * already see the dialog's result. Outcomes are read from the user label, from controls found by
 * field name and from the instrument.
 */
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Wavelength.Instrument.IO;
using Xunit;

namespace QCA.Tests
{
    public class UserTests
    {
        /// <summary>Answers a PasswdFrm with the password typed in both boxes.</summary>
        static bool Password(Form f, string pwd)
        {
            // Returning false leaves the form to Dialogs, which retries it on a later tick, so a
            // form that is not a PasswdFrm is not touched here.
            if (!(f is PasswdFrm))
                return false;
            Ui.Get<TextBox>(f, "Pwd1Txt").Text = pwd;
            Ui.Get<TextBox>(f, "Pwd2Txt").Text = pwd;
            Ui.Get<Button>(f, "OkBtn").PerformClick();
            return true;
        }

        [Fact]
        public void SuperUserNeedsTheRightPasswordAndNormalUserGoesBack()
        {
            using (var app = new App())
            {
                app.Open();
                app.Seize();
                Label user = app.Get<Label>("DispUserLbl");
                app.Dialogs.Handle = f => Password(f, "");
                Ui.Click(app.Frm, "SUserBtn");
                Ui.Pump(() => user.Text == "User: Super");
                Assert.False(app.Get<Button>("SUserBtn").Enabled);

                Ui.Click(app.Frm, "NUserBtn");
                Ui.Pump(() => user.Text == "User: Normal");

                app.Dialogs.Handle = f => Password(f, "wrong");
                Ui.Click(app.Frm, "SUserBtn");
                // The wrong password is refused with a message box that Dialogs has already
                // recorded and closed by the time Click returns.
                Assert.Equal("The password specified is not correct.", app.Dialogs.Last);
                // Pumps for 300 ms so that a late label change would show before the user is
                // checked as still Normal.
                Ui.Wait(300);
                Assert.Equal("User: Normal", user.Text);
            }
        }

        /// <summary>Opens Advanced and runs act on the dialog once it is loaded; then closes it.</summary>
        static void Advanced(App app, System.Action<AdvFrm> act)
        {
            app.Dialogs.Handle = f =>
            {
                var adv = f as AdvFrm;
                // Any other form, such as the password prompt before Advanced opens or the one
                // PwdBtn raises, is answered with secret; forms that are not password dialogs wait
                // for a later tick.
                if (adv == null)
                    return Password(f, "secret");
                // An assertion failing in act is caught by Dialogs, which closes the form and
                // rethrows the failure when the test disposes the app.
                act(adv);
                adv.Close();
                return true;
            };
            Ui.Click(app.Frm, "AdvBtn");
        }

        [Fact]
        public void AdvancedOptionsChangeNetworkPermissionsAndPasswordForSuperUsersOnly()
        {
            using (var app = new App())
            {
                app.PowerUp();
                Advanced(app, adv => Assert.False(Ui.Get<Button>(adv, "SaveBtn").Enabled));

                app.Dialogs.Handle = f => Password(f, "");
                Ui.Click(app.Frm, "SUserBtn");
                Ui.Pump(() => app.Get<Label>("DispUserLbl").Text == "User: Super");
                Advanced(app, adv =>
                {
                    Ui.Get<TextBox>(adv, "IpTxt").Text = "300.1.2.3";
                    Ui.Click(adv, "SaveBtn");
                    // 300 is no valid IPv4 octet, so Save is refused and the instrument keeps its
                    // address.
                    Assert.Equal("The address specified in the IP address field must be a valid IPv4 address.", app.Dialogs.Last);
                    Assert.Equal("192.168.0.10", app.Instr.NetAddress.ToString());

                    Ui.Get<TextBox>(adv, "IpTxt").Text = "10.0.0.5";
                    CheckedListBox privs = Ui.Get<CheckedListBox>(adv, "PrivLst");
                    privs.SetItemChecked(privs.Items.IndexOf(QCLInstrument.PrivEnum.LimIsetW), false);
                    Ui.Click(adv, "SaveBtn");
                    // PwdBtn opens a password dialog answered with secret, which the SuperUser
                    // checks at the end show took effect.
                    Ui.Click(adv, "PwdBtn");
                });
                Assert.Equal(IPAddress.Parse("10.0.0.5"), app.Instr.NetAddress);
                Assert.Equal(QCLInstrument.PrivEnum.LimIsetW, app.Instr.ChMod);
                Assert.True(app.Instr.IsPwdLocked);

                Ui.Click(app.Frm, "NUserBtn");
                Ui.Pump(() => app.Get<Label>("DispUserLbl").Text == "User: Normal");
                // Back as the normal user, the set value field is locked while the current limit
                // field stays editable.
                Assert.False(app.Get<QCATextBox>("DispSetValLbl").MayUserEdit);
                Assert.True(app.Get<QCATextBox>("DispIlimValLbl").MayUserEdit);
                Assert.False(app.Instr.SuperUser(""));
                Assert.True(app.Instr.SuperUser("secret"));
            }
        }
    }
}
