/*
 * A picture box that loads two embedded images when it is constructed and shows one or the other
 * as its checked flag changes. The Checked setter picks which image to show. A click flips the
 * flag only when ToggleOnClick is set. Both images are disposed along with the control.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace QCA
{
    /// <summary>
    /// Picture box that shows an "on" or "off" image depending on its checked state.
    /// 
    /// http://msdn.microsoft.com/en-us/library/vstudio/system.windows.forms.picturebox.aspx
    /// http://stackoverflow.com/questions/2095573/toggle-picturebox-image-on-click
    /// </summary>
    public class CheckImage : PictureBox
    {
        #region Private constants

        /// <summary>
        /// Manifest resource names of the embedded images; they must match the names the assembly
        /// embeds for the lookups in the constructor to find them.
        /// </summary>
        const string IMG_BUTTON_ON = "QCA.Graphics.ImgButtonOn.png";
        const string IMG_BUTTON_OFF = "QCA.Graphics.ImgButtonOff.png";

        #endregion

        #region Private fields
        private bool m_Checked;
        private Image m_ImgChecked;
        private Image m_ImgUnchecked;
        #endregion

        #region Public fields

        /// <summary>
        /// When true, each click inverts Checked before Click handlers run; it starts false, so by
        /// default the owner sets the state itself.
        /// </summary>
        public bool ToggleOnClick;

        #endregion

        #region Constructor

        public CheckImage()
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            m_ImgChecked = Image.FromStream(thisExe.GetManifestResourceStream(IMG_BUTTON_ON));
            m_ImgUnchecked = Image.FromStream(thisExe.GetManifestResourceStream(IMG_BUTTON_OFF));

            // Going through the setter rather than the field makes the off image visible from the
            // start.
            Checked = false;
            Cursor = Cursors.Hand;
            ToggleOnClick = false;
        }

        #endregion

        #region Properties

        public bool Checked
        {
            get
            {
                return m_Checked;
            }
                
            // Swaps the displayed image before storing the flag; assigning the current value again
            // just reassigns the same image.
            set
            {
                if (value)
                {
                    Image = m_ImgChecked;
                } else
                {
                    Image = m_ImgUnchecked;
                }

                m_Checked = value;
            }
        }

        #endregion


        #region Private methods

        #endregion

        #region Protected methods
        protected override void OnClick(System.EventArgs e)
        {
            if (ToggleOnClick)
            {
                Checked = !Checked;
            }

            // Toggling before calling the base means Click handlers already see the new Checked
            // value.
            base.OnClick(e);
        }

        /// <summary>
        /// The two images belong to this control and are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                m_ImgChecked.Dispose();
                m_ImgUnchecked.Dispose();
            }
        }
        #endregion

    }
}
