/*
 * A borderless TextBox whose read-only state and colors follow two flags: whether editing is
 * allowed at all and whether an edit is in progress. An optional InputCtx<double> holds the
 * numeric value; SetData formats it into the text and records it as the baseline, and RevertData
 * restores both text and value from that baseline. Return and Escape raise AcceptEdit and
 * CancelEdit and are kept from the base handler, while Tab is reported through TabPressed during
 * key preview.
 */
using System;
using System.Windows.Forms;

namespace QCA
{
    public class QCATextBox : TextBox
    {
        private bool m_MayUserEdit = true;
        private bool m_UserEdit = false;
        private StyleSheet m_StyleSheet = new StyleSheet();

        public QCATextBox()
            : base()
        {
            m_StyleSheet = new StyleSheet();
            m_UserEdit = false;
            m_MayUserEdit = true;
            BorderStyle = BorderStyle.None;
            // Starts in the allowed-but-not-editing state, so the box is read-only with the
            // inactive edit color.
            UIUpdateCustom();
        }

        /// <summary>
        /// Text last written by SetData; RevertData puts it back.
        /// </summary>
        public string OriginalText;
        public InputCtx<double> Context = null;
        public Label UnitsLabel = null;

        /// <summary>
        /// With no Context the value is dropped and SetData() clears the text.
        /// </summary>
        public void SetData(double data)
        {
            if (Context != null)
            {
                Context.Data = data;
            }
            SetData();
        }

        public void SetData()
        {
            string displayString = String.Empty;

            if (Context != null)
            {
                // The shown value becomes the baseline that RevertData returns Context.Data to.
                Context.OriginalData = Context.Data;
                displayString = Context.FormatData(false);
            }

            if (Text != displayString) { Text = displayString; }
            OriginalText = displayString;
        }

        public void RevertData()
        {
            if (Text != OriginalText) { Text = OriginalText; }
            if (Context != null)
            {
                Context.Data = Context.OriginalData;
            }
        }

        /// <summary>
        /// MayUserEdit takes priority: when editing is not allowed the box is read-only with the
        /// static color whatever UserEdit holds.
        /// </summary>
        protected virtual void UIUpdateCustom()
        {
            if (m_StyleSheet == null) { m_StyleSheet = new StyleSheet(); }

            if (!MayUserEdit)
            {
                ReadOnly = true;
                ForeColor = ColorScheme.StaticLabel;
            }
            else if (UserEdit)
            {
                ReadOnly = false;
                ForeColor = ColorScheme.EditActive;
            }
            else
            {
                ReadOnly = true;
                ForeColor = ColorScheme.EditInactive;
            }

            // The units label, if attached, takes the same foreground color as the box.
            if (UnitsLabel != null)
            {
                UnitsLabel.ForeColor = ForeColor;
            }

            BackColor = ColorScheme.Background;
        }

        public virtual bool UserEdit
        {
            get { return m_UserEdit; }
            set
            {
                // CancelEdit fires with null args only on a true-to-false change, and before the
                // flag is cleared, so handlers still see UserEdit as true.
                if (!value && m_UserEdit) { OnCancelEdit(null); }

                m_UserEdit = value;
                UIUpdateCustom();
            }
        }

        public virtual bool MayUserEdit
        {
            get { return m_MayUserEdit; }
            set
            {
                m_MayUserEdit = value;
                // Leaving edit mode goes through the UserEdit setter, which raises CancelEdit and
                // restyles; otherwise the restyle is done here.
                if (!value && UserEdit) { UserEdit = false; }
                else
                {
                    UIUpdateCustom();
                }
            }
        }

        public virtual StyleSheet ColorScheme
        {
            get { return m_StyleSheet; }
            set { m_StyleSheet = value; UIUpdateCustom(); }
        }

        public event EventHandler CancelEdit;
        public event EventHandler AcceptEdit;
        public event EventHandler<PreviewKeyDownEventArgs> TabPressed;

        protected void OnCancelEdit(EventArgs e)
        {
            if (CancelEdit != null) { CancelEdit(this, e); }
        }

        protected void OnAcceptEdit(EventArgs e)
        {
            // AcceptEdit is not raised when editing is not allowed, whereas CancelEdit has no such
            // check.
            if (AcceptEdit != null && MayUserEdit) { AcceptEdit(this, e); }
        }

        protected void OnTabPressed(PreviewKeyDownEventArgs e)
        {
            if (TabPressed != null) { TabPressed(this, e); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Return or Ctrl+Escape match neither case.
            switch (e.KeyData)
            {
                case Keys.Return:
                    OnAcceptEdit(e);
                    e.Handled = true; break;
                case Keys.Escape:
                    OnCancelEdit(e);
                    e.Handled = true; break;
            }
            // Return and Escape are marked handled and never reach the base handler.
            if (!e.Handled) { base.OnKeyDown(e); }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Tab goes only to TabPressed and skips the base preview handling.
            if (e.KeyCode == Keys.Tab)
            {
                OnTabPressed(e);
            }
            else
            {
                base.OnPreviewKeyDown(e);
            }
        }
    }
}
