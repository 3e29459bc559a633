using System.Drawing;

namespace QCA
{
    /// <summary>
    /// Definition of post-init color scheme for application display.
    /// </summary>
    /// <remarks>
    /// Creators can leverage this object as-is, or extend as they see fit.
    /// </remarks>
    public class StyleSheet
    {
        /// <summary>
        /// Color specification for non-interactive / unchanging text.
        /// </summary>
        public Color StaticLabel;

        /// <summary>
        /// Color specification for monitor text fields.
        /// </summary>
        public Color MonitorLabel;

        /// <summary>
        /// Color specification for interactive / editable text fields.
        /// </summary>
        public Color EditActive;

        /// <summary>
        /// Color specification for currently non-editable / inactive text fields.
        /// </summary>
        public Color EditInactive;

        /// <summary>
        /// Color specification for background / client rectangle of a Panel or Window.
        /// </summary>
        public Color Background;

        /// <summary>
        /// Initiates default values.
        /// </summary>
        public StyleSheet()
        {
            // Every field is set here, so a new sheet is always fully populated before a creator
            // overrides any colour.
            MonitorLabel = Color.Green;
            EditActive = Color.Yellow;
            EditInactive = Color.FromArgb(80, 80, 255);
            // StaticLabel takes the same colour value as EditInactive at construction; changing
            // EditInactive afterwards does not change StaticLabel, since Color is a value type.
            StaticLabel = EditInactive;
            Background = Color.Black;
        }
    }
}
