using System.Windows.Forms;

namespace QCA
{
    /// <summary>
    /// Generic host for Previous-Next linkages.
    /// </summary>
    /// <remarks>
    /// This enables the Forward/Previous hot-keys for boundary-class controls
    /// within Display-Modules (such as the ComboBox, the TextBox, etc.)
    /// </remarks>
    /// <typeparam name="T">Propagating type.  Must inherit, in-whole, Winforms.Control</typeparam>
    public class TabLinkNode<T> where T : Control
    {
        /// <summary>
        /// Previous node in current formulation (vary upon user actions)
        /// </summary>
        public T Previous;

        /// <summary>
        /// Next (following) node in current formulation (vary upon user actions)
        /// </summary>
        public T Next;

        /// <summary>
        /// Either neighbour may be null, in which case no control is linked in that direction.
        /// </summary>
        public TabLinkNode(T prev, T next)
        {
            Previous = prev;
            Next = next;
        }
    }
}
