/*
 * Drives the profile editor dialog. Editor installs a Dialogs.Handle callback that runs the test's
 * action on the ProfileEditor and closes it, then clicks ProfileBtn to open it. The first test
 * edits profile 3, saves it and reloads it, applies it, and reads it back from the simulated
 * instrument; it then shows the failed-save message after the link is lost. The second test checks
 * that blocked profile flags and withheld privileges lock fields for a normal user.
 */
using System.Windows.Forms;
using QCA.Controls;
using Wavelength.Instrument.IO;
using Xunit;

namespace QCA.Tests
{
    public class ProfileTests
    {
        /// <summary>Opens Profiles... and runs act on the editor; then closes it.</summary>
        static void Editor(App app, System.Action<ProfileEditor> act)
        {
            // The handler is installed before the click so that it is in place when the editor
            // opens.
            app.Dialogs.Handle = f =>
            {
                act((ProfileEditor)f);
                f.Close();
                return true;
            };
            Ui.Click(app.Frm, "ProfileBtn");
        }

        [Fact]
        public void AnEditedProfileIsSavedWithItsDescriptionsAndAppliedAndAFailedSaveSaysSo()
        {
            using (var app = new App())
            {
                app.PowerUp();
                Editor(app, ed =>
                {
                    ComboBox cmb = Ui.Get<ComboBox>(ed, "ProfileCmb");
                    // The combo lists 11 profiles.
                    Assert.Equal(11, cmb.Items.Count);
                    cmb.SelectedIndex = 3;
                    // 3 is above the 2 A limit, so it is refused with the range message before 0.8
                    // is entered.
                    Ui.Enter(ed, "ISetTxt", "3");
                    Assert.Equal("The laser set point current value must be greater than or equal to 0 and less than or equal to 2 A.", app.Dialogs.Last);
                    Ui.Enter(ed, "ISetTxt", "0.8");
                    Ui.Enter(ed, "Desc1Txt", "Lab bench A");
                    Ui.Click(ed, "SaveBtn");
                    Assert.Equal("Successfully saved profile data.", app.Dialogs.Last);

                    // Switching away and back reloads slot 3. This shows that the save stored the
                    // description and the current, formatted with three decimals.
                    cmb.SelectedIndex = 4;
                    cmb.SelectedIndex = 3;
                    Assert.Equal("Lab bench A", Ui.Get<TextBoxString>(ed, "Desc1Txt").Text);
                    Assert.Equal("0.800", Ui.Get<TextBoxReal>(ed, "ISetTxt").Text);

                    Ui.Click(ed, "ApplyBtn");
                    Assert.StartsWith("Profile data has been written to the instrument.", app.Dialogs.Last);
                });
                // Selecting profile 3 on the simulator exposes its stored fields; the apply also
                // set the live setpoint and the main display to 0.8.
                app.Instr.ProfileID = 3;
                Assert.Equal("Lab bench A", app.Instr.ProfileLine1);
                Assert.Equal(0.8, app.Instr.ProfileIset);
                Assert.Equal(0.8, app.Instr.Iset);
                Assert.Equal("0.800", app.Get<QCATextBox>("DispSetValLbl").Text);

                Editor(app, ed =>
                {
                    Ui.Get<ComboBox>(ed, "ProfileCmb").SelectedIndex = 3;
                    // With the link lost, Save reports failure.
                    app.Instr.SimLinkLost = true;
                    Ui.Click(ed, "SaveBtn");
                    Assert.Equal("Unable to save profile data.", app.Dialogs.Last);
                });
            }
        }

        [Fact]
        public void BlockedProfilesAndPrivilegesRestrictANormalUser()
        {
            using (var app = new App())
            {
                app.Open();
                app.Instr.SetPassword("secret");
                // 0x00010000 << 2 = 0x00040000 sets the recall-block bit for profile 2: the upper
                // half holds one recall bit per profile.
                app.Instr.ProfileFlags = 0x00010000u << 2;
                // With a password set and PulseMode in ChMod, the seized normal user gets ISetTxt
                // disabled and SaveChk hidden.
                app.Instr.ChMod = QCLInstrument.PrivEnum.PulseMode;
                app.Seize();
                Editor(app, ed =>
                {
                    ComboBox cmb = Ui.Get<ComboBox>(ed, "ProfileCmb");
                    Assert.False(Ui.Get<TextBoxReal>(ed, "ISetTxt").Enabled);
                    Assert.False(Ui.Get<CheckBox>(ed, "SaveChk").Visible);
                    // Profile 2 is recall-blocked, so its operating group is disabled and Apply is
                    // hidden.
                    cmb.SelectedIndex = 2;
                    Assert.False(Ui.Get<GroupBox>(ed, "OpGrp").Enabled);
                    Assert.False(Ui.Get<Button>(ed, "ApplyBtn").Visible);

                    // Clearing both restrictions and reselecting re-enables editing. Applying with
                    // RecallChk off then shows the apply failure message.
                    app.Instr.ChMod = 0;
                    app.Flags.BlockedPrivs = 0;
                    cmb.SelectedIndex = 1;
                    Assert.True(Ui.Get<TextBoxReal>(ed, "ISetTxt").Enabled);
                    Ui.Get<CheckBox>(ed, "RecallChk").Checked = false;
                    Ui.Click(ed, "ApplyBtn");
                    Assert.StartsWith("Unable to apply this configuration profile to the instrument.", app.Dialogs.Last);
                });
            }
        }
    }
}
