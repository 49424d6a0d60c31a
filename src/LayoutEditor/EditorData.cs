/*
 * Names the two page orientations, with portrait first at 0 and so the default, and four ways an
 * image fills its area.
 */
using System.Windows.Forms;

namespace ID_Office_360.src.LayoutEditor
{
    public enum PageOrientation
    {
        portrait,
        landscape
    }

    public enum TImageFillType
    {
        IF_FILL,
        IF_FILL_WIDTH,
        IF_FILL_HEIGHT,
        IF_ORIGINAL
    }
}
