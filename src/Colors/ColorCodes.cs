/*
 * Static Color fields hold the shared palette, parsed from ARGB hex strings, and InitBrandingCode
 * lets the brand in frmMainApp.softwareBrand override Primary. For QUANEDEX it replaces Primary
 * with an opaque orange, and for TORRINIA it keeps the default. Color is a value type, so any copy
 * taken from Primary before InitBrandingCode runs keeps the default blue.
 */
using ID_Office_360.src.Colors;
using System;
using System.Drawing;

namespace ID_Office_360.src.Colors
{
    public static class ColorCodes
    {
        public static void InitBrandingCode()
        {
            // Change Colors depending on the branding
            switch (frmMainApp.softwareBrand.brand)
            {
                // No fields are overridden for this brand, so it uses the defaults declared below.
                case BRAND.TORRINIA:
                    break;
                case BRAND.QUANEDEX:
                    // The three-argument FromArgb gives alpha 255, so the override is always fully
                    // opaque.
                    Primary = Color.FromArgb(255, 153, 51);
                    break;
            }
        }

        /// <summary>
        /// The '#' is stripped and the remaining 8 hex digits are parsed as AARRGGBB. Values at or
        /// above 0x80000000 parse to a negative int, which FromArgb still reads bit for bit:
        /// "#FF1E88E5" gives alpha 255, red 30, green 136 and blue 229.
        /// </summary>
        public static  Color Primary = Color.FromArgb(int.Parse("#FF1E88E5".Replace("#", ""), System.Globalization.NumberStyles.HexNumber)); // Primary Color for our Brand Symbol
        public static Color P_Light = Color.FromArgb(int.Parse("#FF6AB7FF".Replace("#", ""), System.Globalization.NumberStyles.HexNumber));  // Primary Color Light
        public static Color P_Dark = Color.FromArgb(int.Parse("#FF005CB2".Replace("#", ""), System.Globalization.NumberStyles.HexNumber)); // Primary Color Dark
        public static Color Secondary = Color.FromArgb(int.Parse("#FFE91E63".Replace("#", ""), System.Globalization.NumberStyles.HexNumber)); // Secondary Color
        public static Color S_Light = Color.FromArgb(int.Parse("#FFFF6090".Replace("#", ""), System.Globalization.NumberStyles.HexNumber));  // Secondary Color Light
        public static Color S_Dark = Color.FromArgb(int.Parse("#FFB0003A".Replace("#", ""), System.Globalization.NumberStyles.HexNumber)); // Secondary Color Dark
        public static Color Surface = Color.FromArgb(int.Parse("#FFFFFFFF".Replace("#", ""), System.Globalization.NumberStyles.HexNumber)); // Surface Color
        /// <summary>
        /// Emphasis levels are black with falling alpha: 0xDE here is 222 of 255, while
        /// Medium_Emphasis has 0x99 (153) and Disabled has 0x61 (97).
        /// </summary>
        public static Color Hight_Emphasis = Color.FromArgb(int.Parse("#DE000000".Replace("#", ""), System.Globalization.NumberStyles.HexNumber)); // Text Color Hight Emphasis
        public static Color Medium_Emphasis = Color.FromArgb(int.Parse("#99000000".Replace("#", ""), System.Globalization.NumberStyles.HexNumber));  // Text Color  Medium Emphasis
        public static Color Disabled = Color.FromArgb(int.Parse("#61000000".Replace("#", ""), System.Globalization.NumberStyles.HexNumber));  // Disabled
        public static Color Outline = Color.FromArgb(int.Parse("#1F000000".Replace("#", ""), System.Globalization.NumberStyles.HexNumber));   // Outline Color

        public static Color Error = Color.FromArgb(198, 0, 0);
        public static Color Black = Color.Black;
        public static Color Green = Color.FromArgb(19, 165, 56);
    }
}
