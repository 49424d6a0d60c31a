using System;
using System.Drawing;

namespace ID_Office_360.src.Language
{
    /// <summary>
    /// The texts and fonts of the user interface in the language of the user setting
    /// ApplicationLanguage (DE, EN, FR, ES; DE where it is unset or unknown).
    /// </summary>
    public static class LocaleWrapper
    {
        #region Methods

        /// <summary>
        /// The current language, read from the user setting on every call.
        /// </summary>
        public static LANG GetLanguage()
        {
            LANG lang;
            return Enum.TryParse(Properties.Settings.Default.ApplicationLanguage, out lang) && Enum.IsDefined(typeof(LANG), lang) ? lang : LANG.DE;
        }

        /// <summary>
        /// The text of a key in the current language; a missing text falls back to EN, then DE.
        /// </summary>
        public static string GetMsg(localeComponent key)
        {
            return GetMsg(key, GetLanguage());
        }

        public static string GetMsg(localeComponent key, LANG lang)
        {
            string[] texts;
            if (!TextDictionary.texts.TryGetValue(key, out texts))
                return key.ToString();

            string text = texts[(int)lang];
            if (string.IsNullOrEmpty(text))
                text = texts[(int)LANG.EN];
            if (string.IsNullOrEmpty(text))
                text = texts[(int)LANG.DE];
            return text;
        }

        /// <summary>
        /// Font of the main navigation buttons.
        /// </summary>
        public static Font GetLabelFont()
        {
            return new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        /// Font of the text buttons.
        /// </summary>
        public static Font GetButtonFont()
        {
            return new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point);
        }

        /// <summary>
        /// Width of the panel whose label length differs by language.
        /// </summary>
        public static int GetPanelSize()
        {
            return 155;
        }

        #endregion
    }
}
