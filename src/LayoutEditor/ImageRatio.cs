/*
 * Holds a width and a height as two ints, both 0 by default.
 */
namespace ID_Office_360.src.LayoutEditor
{
    public struct ImageRatio
    {
        public int w;
        public int h;
    }
}
