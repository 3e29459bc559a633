/*
 * Runs a modal dialog for viewing, editing, saving and applying the instrument's stored profiles.
 * On load, each input box gets its allowed range from `Instr`, and the combo is filled from
 * `Profiles`. Picking an entry recomputes which controls are enabled, using `Flags` and the
 * profile's block bits, and then copies that profile into the boxes. Save reads the boxes into the
 * selected array slot, writes it plus the OR of every profile's flags to `Instr`, and calls
 * `Instr.Save()`. Apply pushes the edited values straight into the live instrument settings.
 * `Profiles`, `Flags`, `Instr` and `ParentWnd` must be assigned before the form loads, because the
 * Load handler reads them at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Wavelength.Instrument.IO;

using QCA.Controls;

namespace QCA
    {
    public class ProfileEditor : Form
        {
        #region Variables

        private IContainer components;
        private Button SaveBtn;
        private Button CloseBtn;
        private GroupBox OpGrp;
        private Label label1;
        private TextBoxReal ISetTxt;
        private GroupBox SelectionGrp;
        private ComboBox ProfileCmb;
        private Label label2;
        private Label label3;
        private Label label8;
        private Label label9;
        private TextBoxReal RCblTxt;
        private Label label6;
        private Label label7;
        private TextBoxReal VLimTxt;
        private Label label4;
        private Label label5;
        private TextBoxReal ILimTxt;
        private Label label10;
        private Label label11;
        private TextBoxReal WaitTxt;
        private Label label12;
        private Label label13;
        private TextBoxReal StepTxt;
        private Label label14;
        private Label label15;
        private TextBoxReal StopTxt;
        private Label label16;
        private Label label17;
        private TextBoxReal StartTxt;
        private TextBoxString Desc1Txt;
        private Label label19;
        private Label label18;
        private TextBoxString Desc2Txt;
        private CheckBox RecallChk;
        private CheckBox SaveChk;
        private Button ApplyBtn;

        /// <summary>
        /// Indexed in step with `ProfileCmb` items, so combo index N always means `Profiles[N]`;
        /// both the display code and the save code depend on that match.
        /// </summary>
        public InstrProfile[] Profiles;
        /// <summary>
        /// Supplies the session state, blocked privileges and password-lock state that
        /// `UISetFormPrivs` and `UIApplyToInstr` combine to decide what the user may do.
        /// </summary>
        public InstrFlagsSafe Flags;
        public QCLInstrument Instr;
        public MainFrm ParentWnd;

        private const string LIMIT_DESC = "zzzzzzzzzzzzzz";

        #endregion

        #region Construction

        public ProfileEditor()
            {
            InitializeComponent();
            }

        #endregion

        #region Init

        /// <summary>
        /// Gives every numeric box its decimals, minimum, maximum and unit. The designer leaves
        /// each `ContextReal` null, so this must run before any `TryParse` call in `UIGetData`, or
        /// those calls hit a null reference.
        /// </summary>
        private void UIConfigLimits()
            {
            // setpoint current limits
            ISetTxt.ContextReal = new CtxReal(
                3,
                0.0,
                Instr.IsetMax,
                "A");

            // laser current limits
            ILimTxt.ContextReal = new CtxReal(
                3,
                Instr.IlimMin,
                Instr.IlimMax,
                "A");

            // load supply limits
            VLimTxt.ContextReal = new CtxReal(
                2,
                Instr.VlimMin,
                Instr.VlimMax,
                "V");

            // load cable resistance limits
            RCblTxt.ContextReal = new CtxReal(
                3,
                Instr.RcableMin,
                Instr.RcableMax,
                "Ω");

            // sweep start
            StartTxt.ContextReal = new CtxReal(
                3,
                0.0,
                Instr.IsetMax,
                "A");

            // sweep stop
            StopTxt.ContextReal = new CtxReal(
                3,
                0.0,
                Instr.IsetMax,
                "A");

            // sweep step
            double step_min = Math.Round(Instr.IsetMax * 0.01, 3);
            // Step bounds scale with `IsetMax`. With `IsetMax` 2.0, min is 0.02 and max is
            // `Max(0.1, 0.2)` = 0.2. With 0.5, min is 0.005 and max is pinned at 0.1, because 10%
            // (0.05) falls below the floor.
            double step_max = Math.Round(Math.Max(0.1, Instr.IsetMax * 0.1), 3);
            StepTxt.ContextReal = new CtxReal(
                3,
                step_min,
                step_max,
                "A");

            // sweep dwell
            WaitTxt.ContextReal = new CtxReal(1, 0.1, 10.0, "s");

            // text descriptions
            Desc1Txt.ContextString = new CtxString("!", LIMIT_DESC, "{0}", string.Empty);
            Desc2Txt.ContextString = new CtxString(string.Empty, LIMIT_DESC, "{0}", string.Empty);
            }

        /// <summary>
        /// Works out, for the selected profile, which fields, checkboxes and buttons the user may
        /// touch. With nothing selected, the data group and Save are disabled and the rest is left
        /// as is.
        /// </summary>
        private void UISetFormPrivs()
            {
            if (this.ProfileCmb.SelectedIndex == -1)
                {
                OpGrp.Enabled = false;
                SaveBtn.Enabled = false;
                return;
                }

            InstrProfile p = Profiles[ProfileCmb.SelectedIndex];

            bool user_set_profile = Flags.Session.HasFlag(QCLInstrument.SessionStateEnum.RemoteProfile);
            bool advanced_menu = Flags.Session.HasFlag(QCLInstrument.SessionStateEnum.RemoteAdvanced);

            bool priv_pulse = Flags.BlockedPrivs.HasFlag(QCLInstrument.PrivEnum.PulseMode);
            bool priv_recall = Flags.BlockedPrivs.HasFlag(QCLInstrument.PrivEnum.ProfileLoad);

            bool blocked_save = p.BlockSave;
            bool blocked_recall = p.BlockRecall;

            bool is_locked = Flags.IsPwdLocked;

            bool is_default = p.ProfileID == MainFrm.PROFILE_FACTORY;

            // allow operation
            bool blocked_operation = is_locked && (blocked_save || priv_pulse);
            // Advanced mode allows operation outright. Otherwise a remote-profile session is
            // required and the operation must not be blocked. Example: password locked,
            // `BlockSave` set, remote-profile on, advanced off gives `blocked_operation` true, so
            // the data group and Save are disabled.
            bool allow_operation = (advanced_menu || ((user_set_profile) && (!blocked_operation)));

            // The factory profile can never be reconfigured, even when operation is allowed. Only
            // its recall checkbox stays usable, and its save checkbox is hidden below.
            bool allow_config = (is_default) ? false : allow_operation;

            OpGrp.Enabled = allow_operation;  // set data, allow sweep...

            // allow configuration
            ISetTxt.Enabled = allow_config;
            ILimTxt.Enabled = allow_config;
            VLimTxt.Enabled = allow_config;
            RCblTxt.Enabled = allow_config;

            // allow sweep setup
            StartTxt.Enabled = allow_config;
            StopTxt.Enabled = allow_config;
            StepTxt.Enabled = allow_config;
            WaitTxt.Enabled = allow_config;

            Desc1Txt.Enabled = allow_config;
            Desc2Txt.Enabled = allow_config;

            RecallChk.Enabled = allow_operation;  // allow set data
            SaveChk.Enabled = allow_config;  // allow set data

            // Apply needs a remote-profile session plus one of three things: advanced mode, no
            // password lock, or recall allowed both by this profile and by instrument privileges.
            ApplyBtn.Visible = ((user_set_profile) && ((advanced_menu) || (!is_locked) || ((!blocked_recall) && (!priv_recall))));
            SaveChk.Visible = (!is_default);
            SaveBtn.Enabled = allow_operation;
            }

        /// <summary>
        /// Lists one entry per profile, labelling the factory profile specially. Setting
        /// `SelectedIndex` to 0 raises `SelectedIndexChanged`, which fills the boxes through
        /// `UIShowProfile`. With no profiles, nothing is selected and no profile is shown.
        /// </summary>
        private void UIShowInitData()
            {
            ProfileCmb.Items.Clear();

            foreach (InstrProfile p in Profiles)
                {
                string pd = string.Empty;
                if (p.ProfileID == MainFrm.PROFILE_FACTORY)
                    pd = "Profile 0: Factory Default";
                else
                    pd = string.Format("Profile {0}", p.ProfileID);

                ProfileCmb.Items.Add(pd);
                }

            if (ProfileCmb.Items.Count > 0)
                ProfileCmb.SelectedIndex = 0;

            ProfileCmb.Focus();
            }

        #endregion

        #region Support

        /// <summary>
        /// Parses the boxes in order and stops at the first failure, leaving `p` partly filled, so
        /// callers discard `p` on false. The checkboxes are inverted into block flags: checked "can
        /// save" becomes `BlockSave` false.
        /// </summary>
        private bool UIGetData(InstrProfile p)
            {
            double val = 0.0;

            if (!ISetTxt.ContextReal.TryParse(out val))
                return false;
            p.Iset = val;

            if (!ILimTxt.ContextReal.TryParse(out val))
                return false;
            p.Ilim = val;

            if (!VLimTxt.ContextReal.TryParse(out val))
                return false;
            p.Vlim = val;

            if (!RCblTxt.ContextReal.TryParse(out val))
                return false;
            p.Rcable = val;

            if (!StartTxt.ContextReal.TryParse(out val))
                return false;
            p.ScanStart = val;

            if (!StopTxt.ContextReal.TryParse(out val))
                return false;
            p.ScanStop = val;

            if (!StepTxt.ContextReal.TryParse(out val))
                return false;
            p.ScanStep = val;

            if (!WaitTxt.ContextReal.TryParse(out val))
                return false;
            p.ScanPeriod = val;

            if (!Desc1Txt.ContextString.TryParse(out p.Line1))
                return false;

            if (!Desc2Txt.ContextString.TryParse(out p.Line2))
                return false;

            p.BlockSave = (!SaveChk.Checked);
            p.BlockRecall = (!RecallChk.Checked);

            return true;
            }

        #endregion

        #region Command

        /// <summary>
        /// Validates into a fresh profile first and returns silently on bad input. Only valid data
        /// is copied into the selected array slot, before anything is sent to the instrument.
        /// </summary>
        private void UISaveProfile()
            {
            InstrProfile p = new InstrProfile();

            if (!UIGetData(p))
                return;

            // The array is updated before the write, so it keeps the edits even if the write or
            // `Save()` fails.
            p.CopyTo(Profiles[ProfileCmb.SelectedIndex]);

            // get flags from all profiles
            uint flags = 0;
            // Every profile's flags are OR-ed into one word, so the single `ProfileFlags` write
            // carries the bits from all slots, not just the edited one.
            foreach (InstrProfile pr in Profiles)
                flags |= pr.Flags;

            // write back to instrument
            try
                {
                // For index 0 no field values are sent, and only the combined flags are written.
                // The combo index, not `p.ProfileID`, is sent as the profile number.
                if (ProfileCmb.SelectedIndex != 0)
                    {
                    Instr.ProfileID = (uint)ProfileCmb.SelectedIndex;

                    Instr.ProfileIset = p.Iset;
                    Instr.ProfileIlim = p.Ilim;
                    Instr.ProfileVlim = p.Vlim;
                    Instr.ProfileRcbl = p.Rcable;

                    Instr.ProfileStart = p.ScanStart;
                    Instr.ProfileStop = p.ScanStop;
                    Instr.ProfileStep = p.ScanStep;
                    Instr.ProfileWait = p.ScanPeriod;

                    Instr.ProfileLine1 = p.Line1;
                    Instr.ProfileLine2 = p.Line2;
                    }

                Instr.ProfileFlags = flags;

                // A false return and a thrown exception both show the same error. In both paths
                // `UISetFormPrivs` is re-run, because the newly stored block bits may change what
                // is enabled.
                if (Instr.Save())
                    {
                    MessageBox.Show(
                        this,
                        "Successfully saved profile data.",
                        "Save Data",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    }
                else
                    {
                    MessageBox.Show(
                        this,
                        "Unable to save profile data.",
                        "Save Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    }

                UISetFormPrivs();
                }
            catch (Exception)
                {
                MessageBox.Show(
                    this,
                    "Unable to save profile data.",
                    "Save Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                UISetFormPrivs();
                }
            }

        /// <summary>
        /// Recomputes enabling before loading values, so controls match the newly selected
        /// profile's block bits. Returns early on -1, which clearing the combo can produce.
        /// </summary>
        private void UIShowProfile()
            {
            if (this.ProfileCmb.SelectedIndex == -1)
                return;

            UISetFormPrivs();

            InstrProfile p = Profiles[ProfileCmb.SelectedIndex];

            ISetTxt.SetData(p.Iset);
            ILimTxt.SetData(p.Ilim);
            VLimTxt.SetData(p.Vlim);
            RCblTxt.SetData(p.Rcable);

            StartTxt.SetData(p.ScanStart);
            StopTxt.SetData(p.ScanStop);
            StepTxt.SetData(p.ScanStep);
            WaitTxt.SetData(p.ScanPeriod);

            Desc1Txt.SetData(p.Line1);
            Desc2Txt.SetData(p.Line2);

            SaveChk.Checked = (!p.BlockSave);
            RecallChk.Checked = (!p.BlockRecall);
            }

        private void UIClose(DialogResult res)
            {
            this.DialogResult = res;
            Close();
            }

        /// <summary>
        /// Writes the edited (unsaved) values to the instrument's live settings rather than to a
        /// stored profile. The recall check below reads the edited `RecallChk` state, not the
        /// stored profile's bit.
        /// </summary>
        private void UIApplyToInstr()
            {
            InstrProfile p = new InstrProfile();

            if (!UIGetData(p))
                {
                MessageBox.Show(
                    this,
                    "Some of the data was not valid.  Please check all values and try again.",
                    "Input Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
                }

            bool advanced_menu = Flags.Session.HasFlag(QCLInstrument.SessionStateEnum.RemoteAdvanced);
            bool priv_recall = Flags.BlockedPrivs.HasFlag(QCLInstrument.PrivEnum.ProfileLoad);
            bool blocked_recall = p.BlockRecall;
            bool is_locked = Flags.IsPwdLocked;

            // Example: password locked and "can recall" unchecked makes `blocked_recall` true, so
            // Apply is refused unless advanced mode is on.
            bool blocked_operation = (priv_recall || blocked_recall) && is_locked;
            if (blocked_operation && (!advanced_menu))
                {
                string m =
@"Unable to apply this configuration profile to the instrument.  " +
"Recalling this profile is restricted either on a per-profile basis, or " +
"by instrument permissions in the Advanced Options dialog, accessible from " +
"the Instrument Operation tab.";
                MessageBox.Show(this, m, "Operation Restricted", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
                }

            // turn laser off before writing the new settings
            try { Instr.Enable = false; }
            catch { }

            // write back to instrument
            if (ParentWnd.UIHasPriv(QCLInstrument.PrivEnum.LaserCurrent))
                {
                try { Instr.Iset = p.Iset; }
                catch { }
                }

            if (ParentWnd.UIHasPriv(QCLInstrument.PrivEnum.LaserLimit))
                {
                try { Instr.Ilim = p.Ilim; }
                catch { }
                }

            if (ParentWnd.UIHasPriv(QCLInstrument.PrivEnum.SupplyLimit))
                {
                try { Instr.Vlim = p.Vlim; }
                catch { }
                }

            if (ParentWnd.UIHasPriv(QCLInstrument.PrivEnum.LoadResistance))
                {
                try { Instr.Rcable = p.Rcable; }
                catch { }
                }

            try { Instr.VIStart = p.ScanStart; }
            catch { }

            try { Instr.VIStop = p.ScanStop; }
            catch { }

            try { Instr.VIStep = p.ScanStep; }
            catch { }

            try { Instr.VIWait = p.ScanPeriod; }
            catch { }

            MessageBox.Show(
                this,
                "Profile data has been written to the instrument.  Close the Profile Editor to see the changes.",
                "Apply Configuration",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }

        #endregion

        #region Event

        /// <summary>
        /// A valid entry is committed with `Accept`; an invalid one shows the box's own failure
        /// text. The text is selected either way so the user can retype at once.
        /// </summary>
        private void Input_Accept(object sender, PreviewKeyDownEventArgs e)
            {
            var box = (TextBoxPlus)sender;
            if (box.IsDataValid())
                box.Accept();
            else
                MessageBox.Show(
                    this,
                    box.FailMessage,
                    "Invalid Input",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

            box.SelectAll();
            }

        /// <summary>
        /// Discards the current edit through `Revert` and selects the restored text.
        /// </summary>
        private void Input_Cancel(object sender, PreviewKeyDownEventArgs e)
            {
            var box = (TextBoxPlus)sender;
            box.Revert();
            box.SelectAll();
            }

        /// <summary>
        /// Focus moves only when the entry is valid, backward when Shift is held and forward
        /// otherwise. An invalid entry keeps focus and shows the error.
        /// </summary>
        private void Input_Tab(object sender, PreviewKeyDownEventArgs e)
            {
            var box = (TextBoxPlus)sender;
            if (box.IsDataValid())
                SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            else
                {
                MessageBox.Show(
                    this,
                    box.FailMessage,
                    "Invalid Input",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                box.SelectAll();
                }
            }

        /// <summary>
        /// Leaving a box commits its text through `Accept`, with no `IsDataValid` check here.
        /// </summary>
        private void Input_Leave(object sender, EventArgs e)
            {
            var box = (TextBoxPlus)sender;
            box.Accept();
            }

        private void ProfileCmb_SelectedIndexChanged(object sender, EventArgs e)
            {
            UIShowProfile();
            }

        /// <summary>
        /// Limits must be configured before the combo is filled, because filling it selects index 0
        /// and immediately loads values into the boxes.
        /// </summary>
        private void ProfileEditor_Load(object sender, EventArgs e)
            {
            UIConfigLimits();
            UIShowInitData();
            }

        private void CloseBtn_Click(object sender, EventArgs e)
            {
            // The dialog result is `Cancel` even when a save succeeded earlier.
            UIClose(DialogResult.Cancel);
            }

        private void SaveBtn_Click(object sender, EventArgs e)
            {
            UISaveProfile();
            }

        private void ApplyBtn_Click(object sender, EventArgs e)
            {
            UIApplyToInstr();
            }

        #endregion

        #region Sys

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.OpGrp = new System.Windows.Forms.GroupBox();
            this.RecallChk = new System.Windows.Forms.CheckBox();
            this.SaveChk = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.Desc2Txt = new QCA.Controls.TextBoxString();
            this.Desc1Txt = new QCA.Controls.TextBoxString();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.WaitTxt = new QCA.Controls.TextBoxReal();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.StepTxt = new QCA.Controls.TextBoxReal();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.StopTxt = new QCA.Controls.TextBoxReal();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.StartTxt = new QCA.Controls.TextBoxReal();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.RCblTxt = new QCA.Controls.TextBoxReal();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.VLimTxt = new QCA.Controls.TextBoxReal();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ILimTxt = new QCA.Controls.TextBoxReal();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ISetTxt = new QCA.Controls.TextBoxReal();
            this.SelectionGrp = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ProfileCmb = new System.Windows.Forms.ComboBox();
            this.ApplyBtn = new System.Windows.Forms.Button();
            this.OpGrp.SuspendLayout();
            this.SelectionGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(414, 378);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(75, 23);
            this.SaveBtn.TabIndex = 2;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(495, 378);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 3;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // OpGrp
            // 
            this.OpGrp.Controls.Add(this.RecallChk);
            this.OpGrp.Controls.Add(this.SaveChk);
            this.OpGrp.Controls.Add(this.label19);
            this.OpGrp.Controls.Add(this.label18);
            this.OpGrp.Controls.Add(this.Desc2Txt);
            this.OpGrp.Controls.Add(this.Desc1Txt);
            this.OpGrp.Controls.Add(this.label10);
            this.OpGrp.Controls.Add(this.label11);
            this.OpGrp.Controls.Add(this.WaitTxt);
            this.OpGrp.Controls.Add(this.label12);
            this.OpGrp.Controls.Add(this.label13);
            this.OpGrp.Controls.Add(this.StepTxt);
            this.OpGrp.Controls.Add(this.label14);
            this.OpGrp.Controls.Add(this.label15);
            this.OpGrp.Controls.Add(this.StopTxt);
            this.OpGrp.Controls.Add(this.label16);
            this.OpGrp.Controls.Add(this.label17);
            this.OpGrp.Controls.Add(this.StartTxt);
            this.OpGrp.Controls.Add(this.label8);
            this.OpGrp.Controls.Add(this.label9);
            this.OpGrp.Controls.Add(this.RCblTxt);
            this.OpGrp.Controls.Add(this.label6);
            this.OpGrp.Controls.Add(this.label7);
            this.OpGrp.Controls.Add(this.VLimTxt);
            this.OpGrp.Controls.Add(this.label4);
            this.OpGrp.Controls.Add(this.label5);
            this.OpGrp.Controls.Add(this.ILimTxt);
            this.OpGrp.Controls.Add(this.label3);
            this.OpGrp.Controls.Add(this.label1);
            this.OpGrp.Controls.Add(this.ISetTxt);
            this.OpGrp.Location = new System.Drawing.Point(12, 114);
            this.OpGrp.Name = "OpGrp";
            this.OpGrp.Size = new System.Drawing.Size(558, 258);
            this.OpGrp.TabIndex = 1;
            this.OpGrp.TabStop = false;
            this.OpGrp.Text = "Profile Data";
            // 
            // RecallChk
            // 
            this.RecallChk.AutoSize = true;
            this.RecallChk.Location = new System.Drawing.Point(327, 220);
            this.RecallChk.Name = "RecallChk";
            this.RecallChk.Size = new System.Drawing.Size(187, 17);
            this.RecallChk.TabIndex = 11;
            this.RecallChk.Text = "Local User Can Recall This Profile";
            this.RecallChk.UseVisualStyleBackColor = true;
            // 
            // SaveChk
            // 
            this.SaveChk.AutoSize = true;
            this.SaveChk.Location = new System.Drawing.Point(327, 197);
            this.SaveChk.Name = "SaveChk";
            this.SaveChk.Size = new System.Drawing.Size(218, 17);
            this.SaveChk.TabIndex = 10;
            this.SaveChk.Text = "Local User Can Save/Modify This Profile";
            this.SaveChk.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(291, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(95, 13);
            this.label19.TabIndex = 27;
            this.label19.Text = "Description Line 2:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(291, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 13);
            this.label18.TabIndex = 26;
            this.label18.Text = "Description Line 1:";
            // 
            // Desc2Txt
            // 
            this.Desc2Txt.BackColor = System.Drawing.SystemColors.Window;
            this.Desc2Txt.Context = null;
            this.Desc2Txt.ContextString = null;
            this.Desc2Txt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Desc2Txt.Location = new System.Drawing.Point(392, 45);
            this.Desc2Txt.Name = "Desc2Txt";
            this.Desc2Txt.Size = new System.Drawing.Size(160, 20);
            this.Desc2Txt.TabIndex = 9;
            this.Desc2Txt.Tag = "profile description line 2";
            this.Desc2Txt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.Desc2Txt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.Desc2Txt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.Desc2Txt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // Desc1Txt
            // 
            this.Desc1Txt.BackColor = System.Drawing.SystemColors.Window;
            this.Desc1Txt.Context = null;
            this.Desc1Txt.ContextString = null;
            this.Desc1Txt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Desc1Txt.Location = new System.Drawing.Point(392, 19);
            this.Desc1Txt.Name = "Desc1Txt";
            this.Desc1Txt.Size = new System.Drawing.Size(160, 20);
            this.Desc1Txt.TabIndex = 8;
            this.Desc1Txt.Tag = "profile description line 1";
            this.Desc1Txt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.Desc1Txt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.Desc1Txt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.Desc1Txt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 224);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(111, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "VI Scan Step Interval:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(245, 224);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "s";
            // 
            // WaitTxt
            // 
            this.WaitTxt.BackColor = System.Drawing.SystemColors.Window;
            this.WaitTxt.Context = null;
            this.WaitTxt.ContextReal = null;
            this.WaitTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.WaitTxt.Location = new System.Drawing.Point(174, 221);
            this.WaitTxt.Name = "WaitTxt";
            this.WaitTxt.Size = new System.Drawing.Size(65, 20);
            this.WaitTxt.TabIndex = 7;
            this.WaitTxt.Tag = "VI scan sweep step settling interval";
            this.WaitTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.WaitTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.WaitTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.WaitTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.WaitTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 198);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "VI Scan Step Size:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(245, 198);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 13);
            this.label13.TabIndex = 19;
            this.label13.Text = "A";
            // 
            // StepTxt
            // 
            this.StepTxt.BackColor = System.Drawing.SystemColors.Window;
            this.StepTxt.Context = null;
            this.StepTxt.ContextReal = null;
            this.StepTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StepTxt.Location = new System.Drawing.Point(174, 195);
            this.StepTxt.Name = "StepTxt";
            this.StepTxt.Size = new System.Drawing.Size(65, 20);
            this.StepTxt.TabIndex = 6;
            this.StepTxt.Tag = "VI scan sweep current step size";
            this.StepTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.StepTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.StepTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.StepTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.StepTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 172);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "VI Scan Stop Current:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(245, 172);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "A";
            // 
            // StopTxt
            // 
            this.StopTxt.BackColor = System.Drawing.SystemColors.Window;
            this.StopTxt.Context = null;
            this.StopTxt.ContextReal = null;
            this.StopTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StopTxt.Location = new System.Drawing.Point(174, 169);
            this.StopTxt.Name = "StopTxt";
            this.StopTxt.Size = new System.Drawing.Size(65, 20);
            this.StopTxt.TabIndex = 5;
            this.StopTxt.Tag = "VI scan sweep stop current";
            this.StopTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.StopTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.StopTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.StopTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.StopTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 146);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 13);
            this.label16.TabIndex = 14;
            this.label16.Text = "VI Scan Start Current:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(245, 146);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 13);
            this.label17.TabIndex = 13;
            this.label17.Text = "A";
            // 
            // StartTxt
            // 
            this.StartTxt.BackColor = System.Drawing.SystemColors.Window;
            this.StartTxt.Context = null;
            this.StartTxt.ContextReal = null;
            this.StartTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.StartTxt.Location = new System.Drawing.Point(174, 143);
            this.StartTxt.Name = "StartTxt";
            this.StartTxt.Size = new System.Drawing.Size(65, 20);
            this.StartTxt.TabIndex = 4;
            this.StartTxt.Tag = "VI scan sweep start current";
            this.StartTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.StartTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.StartTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.StartTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.StartTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Load Cable Resistance:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(245, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Ω";
            // 
            // RCblTxt
            // 
            this.RCblTxt.BackColor = System.Drawing.SystemColors.Window;
            this.RCblTxt.Context = null;
            this.RCblTxt.ContextReal = null;
            this.RCblTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RCblTxt.Location = new System.Drawing.Point(174, 97);
            this.RCblTxt.Name = "RCblTxt";
            this.RCblTxt.Size = new System.Drawing.Size(65, 20);
            this.RCblTxt.TabIndex = 3;
            this.RCblTxt.Tag = "load cable resistance";
            this.RCblTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RCblTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.RCblTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.RCblTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.RCblTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Load Supply Compliance Limit:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(245, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "V";
            // 
            // VLimTxt
            // 
            this.VLimTxt.BackColor = System.Drawing.SystemColors.Window;
            this.VLimTxt.Context = null;
            this.VLimTxt.ContextReal = null;
            this.VLimTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VLimTxt.Location = new System.Drawing.Point(174, 71);
            this.VLimTxt.Name = "VLimTxt";
            this.VLimTxt.Size = new System.Drawing.Size(65, 20);
            this.VLimTxt.TabIndex = 2;
            this.VLimTxt.Tag = "load supply compliance limit";
            this.VLimTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.VLimTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.VLimTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.VLimTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.VLimTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Laser Limit Current:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(245, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "A";
            // 
            // ILimTxt
            // 
            this.ILimTxt.BackColor = System.Drawing.SystemColors.Window;
            this.ILimTxt.Context = null;
            this.ILimTxt.ContextReal = null;
            this.ILimTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ILimTxt.Location = new System.Drawing.Point(174, 45);
            this.ILimTxt.Name = "ILimTxt";
            this.ILimTxt.Size = new System.Drawing.Size(65, 20);
            this.ILimTxt.TabIndex = 1;
            this.ILimTxt.Tag = "laser current limit";
            this.ILimTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ILimTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.ILimTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.ILimTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.ILimTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Laser Set Point Current:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(245, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "A";
            // 
            // ISetTxt
            // 
            this.ISetTxt.BackColor = System.Drawing.SystemColors.Window;
            this.ISetTxt.Context = null;
            this.ISetTxt.ContextReal = null;
            this.ISetTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ISetTxt.Location = new System.Drawing.Point(174, 19);
            this.ISetTxt.Name = "ISetTxt";
            this.ISetTxt.Size = new System.Drawing.Size(65, 20);
            this.ISetTxt.TabIndex = 0;
            this.ISetTxt.Tag = "laser set point current";
            this.ISetTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ISetTxt.AcceptEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Accept);
            this.ISetTxt.CancelEdit += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Cancel);
            this.ISetTxt.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.Input_Tab);
            this.ISetTxt.Leave += new System.EventHandler(this.Input_Leave);
            // 
            // SelectionGrp
            // 
            this.SelectionGrp.Controls.Add(this.label2);
            this.SelectionGrp.Controls.Add(this.ProfileCmb);
            this.SelectionGrp.Location = new System.Drawing.Point(12, 12);
            this.SelectionGrp.Name = "SelectionGrp";
            this.SelectionGrp.Size = new System.Drawing.Size(558, 96);
            this.SelectionGrp.TabIndex = 0;
            this.SelectionGrp.TabStop = false;
            this.SelectionGrp.Text = "Instrument Profiles";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Available Profiles:";
            // 
            // ProfileCmb
            // 
            this.ProfileCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProfileCmb.FormattingEnabled = true;
            this.ProfileCmb.Location = new System.Drawing.Point(174, 43);
            this.ProfileCmb.Name = "ProfileCmb";
            this.ProfileCmb.Size = new System.Drawing.Size(148, 21);
            this.ProfileCmb.TabIndex = 0;
            this.ProfileCmb.SelectedIndexChanged += new System.EventHandler(this.ProfileCmb_SelectedIndexChanged);
            // 
            // ApplyBtn
            // 
            this.ApplyBtn.Location = new System.Drawing.Point(12, 378);
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.Size = new System.Drawing.Size(130, 23);
            this.ApplyBtn.TabIndex = 28;
            this.ApplyBtn.Text = "Apply To Instrument";
            this.ApplyBtn.UseVisualStyleBackColor = true;
            this.ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
            // 
            // ProfileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 413);
            this.Controls.Add(this.ApplyBtn);
            this.Controls.Add(this.SelectionGrp);
            this.Controls.Add(this.OpGrp);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.SaveBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProfileEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Profile Editor";
            this.Load += new System.EventHandler(this.ProfileEditor_Load);
            this.OpGrp.ResumeLayout(false);
            this.OpGrp.PerformLayout();
            this.SelectionGrp.ResumeLayout(false);
            this.SelectionGrp.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion
        }
    }
