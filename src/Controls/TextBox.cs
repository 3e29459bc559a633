using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QCA.Controls
{
    /// <summary>
    /// Extends the System.Windows.Forms.Textbox
    /// with Accept, Revert, and IsDataValid
    /// </summary>
    public class TextBoxPlus : TextBox
    {
        /// <summary>
        /// Construct self
        /// </summary>
        public TextBoxPlus()
        {
            // Starts with no context, so Accept and IsDataValid return false until one is set.
            Context = null;
            IsContextSpecial = false;
        }
        /// <summary>
        /// Adds an AcceptEdit event
        /// </summary>
        public event System.EventHandler<PreviewKeyDownEventArgs> AcceptEdit;
        /// <summary>
        /// Adds a CancelEdit event
        /// </summary>
        public event System.EventHandler<PreviewKeyDownEventArgs> CancelEdit;
        /// <summary>
        /// Adds a TabPressed event
        /// </summary>
        public event System.EventHandler<PreviewKeyDownEventArgs> TabPressed;

        /// <summary>
        /// Invokes the AcceptEdit event
        /// </summary>
        protected virtual void OnAcceptEdit(PreviewKeyDownEventArgs e)
        {
            if (AcceptEdit != null)
                AcceptEdit(this, e);
        }
        /// <summary>
        /// Invokes the CancelEdit event
        /// </summary>
        protected virtual void OnCancelEdit(PreviewKeyDownEventArgs e)
        {
            if (CancelEdit != null)
                CancelEdit(this, e);
        }
        /// <summary>
        /// Invokes the TabPressed event
        /// </summary>
        protected virtual void OnTabPressed(PreviewKeyDownEventArgs e)
        {
            if (TabPressed != null)
                TabPressed(this, e);
        }
        /// <summary>
        /// This override is provided for detecting special editing keys like Return
        /// and Escape, and is used for validation and instant/delayed data entry
        /// </summary>
        /// <param name="e">indicates the key that was pressed and whether it is an Input key to the control or the system (Form)</param>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Setting IsInputKey keeps Return, Tab and Escape with this control instead of letting
            // the form treat them as dialog keys, so the edit events can handle them.
            switch (e.KeyCode)
            {
                case Keys.Return: // Commit the change and cancel the Form's default
                    e.IsInputKey = true;
                    OnAcceptEdit(e);
                    break;
                case Keys.Tab: // Move the focus and cancel the Form's default
                    e.IsInputKey = true;
                    OnTabPressed(e);
                    break;
                case Keys.Escape: // Cancel the change and cancel the Form's default
                    e.IsInputKey = true;
                    OnCancelEdit(e);
                    break;
                default: // Any other key: Ignore the change and continue with the Form's default
                    break;
            }
            // The base call comes after the edit events, so PreviewKeyDown subscribers see the key
            // after Accept, Cancel or Tab handling.
            base.OnPreviewKeyDown(e);
        }
        private CtxBase m_Context;
        /// <summary>
        /// Gets or sets a value indicating whether this TextBox
        /// has a special Context to operate with
        /// </summary>
        /// <remarks>
        /// This flag needs to be reset any time the Context property
        /// is set using the general Context type
        /// </remarks>
        public bool IsContextSpecial
        {
            get { return m_IsContextSpecial; }
            protected set { m_IsContextSpecial = value; }
        }
        private bool m_IsContextSpecial;
        /// <summary>
        /// Gets or sets the general Context associated with this TextBox
        /// </summary>
        public virtual CtxBase Context
        {
            get { return m_Context; }
            set
            {
                // Any assignment through the general property clears the flag; the typed
                // subclasses set it again afterwards.
                IsContextSpecial = false;
                m_Context = value;
                // Binds the context back to this box so it can read Text when validating.
                if (value != null)
                    m_Context.Field = this;
            }
        }
        /// <summary>
        /// Sets the data member of the Context to the value passed, if there is a Context
        /// </summary>
        /// <param name="data">The value to store into Data member in Context</param>
        public virtual void SetData(Object data)
        {
            if (Context == null)
                Text = data.ToString();
            else
            {
                Context.Data = data;
                Text = Context.FormatData(false);
            }
        }
        /// <summary>
        /// Attempt to accept the value in the textbox and store the value in
        /// the data member in the Context
        /// </summary>
        /// <returns>True of the value passed validation, False if the value is out of bounds</returns>
        public virtual bool Accept()
        {
            object data;
            bool B = false;
            if (Context == null) return false;
            // On rejection the box reverts to Original, so the typed text is discarded.
            // FailMessage still explains the rule, because it is built from the bounds and not
            // from the text.
            if (Context.TryParse(out data))
            {
                Context.Data = data;
                Text = Context.FormatData(false);
                B = true;
            }
            else
                Revert();
            return B;
        }
        /// <summary>
        /// Reverts the textbox to the last accepted value
        /// </summary>
        public virtual void Revert()
        {
            if (Context != null)
            {
                // Data is reset to the value last kept in Original, not the previous Data.
                Context.Data = Context.Original;
                Text = Context.FormatData(false);
            }
        }
        /// <summary>
        /// Gets the message that informs the user why a data entry attempt fails
        /// </summary>
        public virtual string FailMessage
        {
            get
            {
                string msg = string.Empty;
                if (Context == null)
                    msg = string.Format("Specified data is not valid for the {0} field.", Tag);
                else
                    msg = Context.FailMessage;
                return msg;
            }
        }

        /// <summary>
        /// Test the data entered in the text box
        /// </summary>
        /// <returns>True if the value falls within the range, False of it falls outside the range</returns>
        public virtual bool IsDataValid()
        {
            if (Context == null)
                return false;

            return Context.IsDataValid();
        }
    }
    /// <summary>
    /// A TextBox that cooperates with a double
    /// </summary>
    public class TextBoxReal : TextBoxPlus
    {
        /// <summary>
        /// Gets cast of Context (set properly by this class)
        /// </summary>
        public CtxReal ContextReal
        {
            get
            {
                // Returns null whenever the context was last set through the base Context
                // property, even if it is a CtxReal.
                if (IsContextSpecial)
                    return (CtxReal)Context;
                else
                    return null;
            }
            set
            {
                Context = value;
                // The flag is set after the base setter, which clears it.
                if (value != null)
                    IsContextSpecial = true;
            }
        }
    }
    /// <summary>
    /// A TextBox that cooperates with a string
    /// </summary>
    public class TextBoxString : TextBoxPlus
    {
        /// <summary>
        /// Gets cast of Context (set properly by this class)
        /// </summary>
        public CtxString ContextString
        {
            get
            {
                // Same rule as TextBoxReal: null unless the context was set through this property.
                if (IsContextSpecial)
                    return (CtxString)Context;
                else
                    return null;
            }
            set
            {
                Context = value;
                if (value != null)
                    IsContextSpecial = true;
            }
        }
    }
}
