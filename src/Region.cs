/*
 * Holds an origin and a size, both kept as Point values and set only through the constructors.
 */
using System.Windows.Forms;
using System.Drawing;

namespace QCA
{
    class Region
    {
        Point Origin;
        Point Size;

        public Region(int ox, int oy, int sx, int sy)
        {
            Origin = new Point(ox, oy);
            Size = new Point(sx, sy);
        }

        public Region(Point o, Point s)
        {
            Origin = o;
            Size = s;
        }
    }
}
