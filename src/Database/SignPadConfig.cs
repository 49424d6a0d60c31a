/*
 * Holds signature pad pen settings: a color and a width, which start as black and 6.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace ID_Office_360.src.Database
{
    public class SignPadConfig
    {
        public Color color { get; set; }
        public int penWidth { get; set; }

        public SignPadConfig()
        {
            color = Color.Black;
            penWidth = 6;
        }
    }
}
