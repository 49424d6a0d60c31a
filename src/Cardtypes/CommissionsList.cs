/*
 * Maps a numeric commission state to a text color and an image index, and a non-empty link ID
 * replaces the state icon with the chain image.
 */
using System.Windows.Forms;
namespace ID_Office_360.src.Cardtypes
{
    internal class CommissionsList
    {
        /// <summary>
        /// Icon positions returned by GetImageIndexFromState, which only ever returns one of these
        /// four values.
        /// </summary>
        private static int ImgIndex_DEFAULT = 0;
        private static int ImgIndex_CONSTRUCTION = 1;
        private static int ImgIndex_WARNING = 2;
        private static int ImgIndex_CHAIN = 3;

        public static System.Drawing.Color GetTextColorFromState(uint state)
        {
            System.Drawing.Color result = System.Drawing.Color.Black;

            switch (state)
            {
                case 0: //01_Default
                    result = System.Drawing.Color.Black;
                    break;
                case 1: //02_Construction
                    result = System.Drawing.Color.Red;
                    break;
                case 2: //03_Warning
                    result = System.Drawing.Color.Orange;
                    break;
                // State 3 gets light gray text, but GetImageIndexFromState has no case for 3.
                case 3:
                    result = System.Drawing.Color.LightGray;
                    break;
                // Unknown states fall back to black, the same as state 0.
                default:
                    result = System.Drawing.Color.Black;
                    break;
            }
            return result;
        }

        public static int GetImageIndexFromState(uint state, string linkID)
        {
            int result = 0;

            // A linked entry shows the chain icon whatever its state. For example, state 1 with a
            // link ID returns 3, not 1. A null or empty link falls through to the switch.
            if (!string.IsNullOrEmpty(linkID))
            {
                result = ImgIndex_CHAIN;
                return result;
            }

            switch (state)
            {
                case 0: //01_Default
                    result = ImgIndex_DEFAULT;
                    break;
                case 1: //02_Construction
                    result = ImgIndex_CONSTRUCTION;
                    break;
                case 2: //03_Warning
                    result = ImgIndex_WARNING;
                    break;
                // State 3 and any unknown state get index 0 when no link ID is set.
                default:
                    result = ImgIndex_DEFAULT;
                    break;
            }
            return result;
        }
    }
}
