/*
 * Holds application-wide settings and action protocol rows as plain field bags, and turns a
 * UserAction into a display label. CommonSettings and ProtocolEntry carry no logic; other code
 * fills and reads their fields. UserActionWrapper.GetDisplayValue first maps the
 * ApplicationLanguage application setting to a Language.LANG value, falling back to DE, then picks
 * the label from a nested switch on action and language. Only German and English texts are written
 * out, so any other language, or any action without a case, yields an empty string rather than
 * null.
 */
using ID_Office_360.src.Database;
using ID_Office_360.src.Encoding;

using System.Numerics;

namespace ID_Office_360.src.DataStructures
{
    /// <summary>
    /// General settings; only the two coding source strings get initial values, and every other
    /// field starts at its type default until assigned.
    /// </summary>
    public class CommonSettings
    {
        /// <summary>
        /// defaultCardtypeId is 0 until set, so a 0 here cannot be told apart from a value that was
        /// never assigned.
        /// </summary>
        public bool useDefaultCardtype;
        public int defaultCardtypeId;
        /// <summary>
        /// Both coding source strings start empty rather than null, so they can be read before
        /// anything is loaded without a null check, as long as nothing assigns null later.
        /// </summary>
        public string codingSourceFolder = "";
        public string codingSourceUniC10 = "";

        /// <summary>
        /// Determines if webservice should be used for UniC10
        /// Only true if DCOM fails cause its deprecated
        /// </summary>
        public bool useUniC10Webservice;

        /// <summary>
        /// Account object from the UniC10Webservice namespace, kept next to uniC10Pw, which is
        /// stored as a plain string field.
        /// </summary>
        public UniC10Webservice.User unic10User;
        public string uniC10Pw;
    }

    /// <summary>
    /// One protocol row as a bag of public fields; nothing here checks or links them, so keeping
    /// cardtype, cardtypeVer and cardtypeName consistent is up to whoever fills the row.
    /// </summary>
    public class ProtocolEntry
    {
        /// <summary>
        /// BigInteger allows ids beyond the range of long; it defaults to zero.
        /// </summary>
        public BigInteger entryId;
        /// <summary>
        /// The logged action; GetDisplayValue below turns this value into a language-dependent
        /// label.
        /// </summary>
        public UserAction userAction;

        /// <summary>
        ///     ActionResult - int
        /// </summary>
        public int result;

        /// <summary>
        /// Typed description; free text goes into additionalDesc further down as a string.
        /// </summary>
        public ProtocolDesc desc;

        /// <summary>
        /// Card type id, version and name are stored as plain values rather than as an
        /// IDO360_CardType reference, so the row keeps the recorded values even if that card type
        /// object changes later.
        /// </summary>
        public int cardtype;
        public int cardtypeVer;
        public string cardtypeName;
        public int customerId;
        /// <summary>
        /// The software version is kept as text, while the database version is an integer.
        /// </summary>
        public string swVersion;
        public int dbVersion;
        public int userId;
        /// <summary>
        /// Fully qualified as System.DateTime because this file has no using for System.
        /// </summary>
        public System.DateTime date;
        public string additionalDesc;

        ///<summary>
        ///Protocol needs automatic generated numbers of every single action
        ///e.g. printing 3 IDs, these 3 IDs have the same mappingId, anyway every row gets
        /// a unique id.
        /// 0 is the default value for all non multi rows entries
        ///</summary>
        public int mappingID;
    }

    /// <summary>
    /// Static helper with no state of its own; each call reads the language setting afresh, so a
    /// change to ApplicationLanguage shows up in the very next label.
    /// </summary>
    public static class UserActionWrapper
    {
        /// <summary>
        /// Returns the label for action in the configured language, or an empty string when no text
        /// exists for that action and language pair; it never returns null.
        /// </summary>
        public static string GetDisplayValue(UserAction action)
        {
            // This empty start value is what the caller gets whenever no inner case assigns a
            // text.
            var res = "";

            // DE is the fallback: a setting outside the four listed codes, including null or
            // lower-case "de", leaves lang at DE.
            var lang = Language.LANG.DE;
            // Matching is exact and case-sensitive: "EN" selects English, while "en" or "EN "
            // keeps the DE fallback and returns German text.
            switch (Properties.Settings.Default.ApplicationLanguage) {
                case "DE":
                    lang = Language.LANG.DE;
                    break;
                case "EN":
                    lang=Language.LANG.EN;
                    break;
                // FR and ES are recognised here, but the action switch below has texts only for DE
                // and EN, so for these two languages res stays empty; for example "FR" with
                // UserAction.PRINT returns an empty string.
                case "FR":
                    lang=Language.LANG.FR;
                    break;
                case "ES":
                    lang=Language.LANG.ES;
                    break;
            }


            // Outer switch picks the action, inner switch the language; each block only assigns
            // res, and the single return at the end hands it back. Worked example: setting "EN"
            // with DELETE_CARDTYPE reaches that block and yields "Delete cardtype"; setting "XX"
            // falls back to DE and yields the German text for the same action.
            switch (action) {
                // Even UNKNOWN gets a text in DE and EN; a value with no case at all, such as an
                // integer cast to UserAction, skips every case and returns empty.
                case UserAction.UNKNOWN:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Unbekannt";
                            break;
                        case Language.LANG.EN:
                            res = "Unknown";
                            break;
                    }
                }
                    // This break, placed after the braced block, ends the outer case; the breaks
                    // inside only leave the language switch, so removing it would not compile in
                    // C#.
                    break;

                // LOGIN and LOGOUT use the same word in both languages, so their output is
                // identical whether lang is DE or EN.
                case UserAction.LOGIN:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Login";
                            break;
                        case Language.LANG.EN:
                            res = "Login";
                            break;
                    }
                }
                    break;

                case UserAction.LOGOUT:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Logout";
                            break;
                        case Language.LANG.EN:
                            res = "Logout";
                            break;
                    }
                }
                    break;
                // USER_SETTINGS, CARDTYPE_SETTINGS, DB_SETTINGS, HARDWARE_SETTINGS,
                // CODING_SETTINGS and SYSTEM_SETTINGS each get their own label in both languages,
                // naming the settings area in the text.
                case UserAction.USER_SETTINGS:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Benutzer Einstellungen";
                            break;
                        case Language.LANG.EN:
                            res = "User settings";
                            break;
                    }
                }
                    break;
                case UserAction.CARDTYPE_SETTINGS:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Ausweistyp Einstellungen";
                            break;
                        case Language.LANG.EN:
                            res = "Cardtype settings";
                            break;
                    }
                }
                    break;
                case UserAction.DB_SETTINGS:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Datenbank-Einstellungen";
                            break;
                        case Language.LANG.EN:
                            res = "Database settings";
                            break;
                    }
                }
                    break;
                case UserAction.HARDWARE_SETTINGS:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Hardware-Einstellungen";
                            break;
                        case Language.LANG.EN:
                            res = "Hardware settings";
                            break;
                    }
                }
                    break;
                case UserAction.CODING_SETTINGS:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Codier-Einstellungen";
                            break;
                        case Language.LANG.EN:
                            res = "Coding settings";
                            break;
                    }
                }
                    break;

                case UserAction.SYSTEM_SETTINGS:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "System-Einstellungen";
                            break;
                        case Language.LANG.EN:
                            res = "System settings";
                            break;
                    }
                }
                    break;

                // CREATE_CARDTYPE, EDIT_CARDTYPE and DELETE_CARDTYPE are separate from the generic
                // CREATE, EDIT and DELETE further down, whose labels carry no card type word.
                case UserAction.CREATE_CARDTYPE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Ausweistyp erstellen";
                            break;
                        case Language.LANG.EN:
                            res = "Create cardtype";
                            break;
                    }
                }
                    break;

                case UserAction.EDIT_CARDTYPE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Ausweistyp bearbeiten";
                            break;
                        case Language.LANG.EN:
                            res = "Edit cardtype";
                            break;
                    }
                }
                    break;

                case UserAction.DELETE_CARDTYPE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Ausweistyp löschen";
                            break;
                        case Language.LANG.EN:
                            res = "Delete cardtype";
                            break;
                    }
                }
                    break;

                // Generic labels: with "EN", CREATE gives "Create", EDIT "Edit" and DELETE
                // "Delete".
                case UserAction.CREATE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Erstellen";
                            break;
                        case Language.LANG.EN:
                            res = "Create";
                            break;
                    }
                }
                    break;

                case UserAction.EDIT:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Bearbeiten";
                            break;
                        case Language.LANG.EN:
                            res = "Edit";
                            break;
                    }
                }
                    break;

                // The English text is phrased as a completed change, "Cardtype changed", unlike
                // the verb-first English labels of the other card type actions.
                case UserAction.CHANGE_CARDTYPE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Ausweistyp ändern";
                            break;
                        case Language.LANG.EN:
                            res = "Cardtype changed";
                            break;
                    }
                }
                    break;

                case UserAction.DELETE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Löschen";
                            break;
                        case Language.LANG.EN:
                            res = "Delete";
                            break;
                    }
                }
                    break;

                // PRINT and CODE are the single-card labels; the auto-number variants further down
                // carry an "Auto-num" prefix in English.
                case UserAction.PRINT:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Drucken";
                            break;
                        case Language.LANG.EN:
                            res = "Print";
                            break;
                    }
                }
                    break;

                case UserAction.CODE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Codieren";
                            break;
                        case Language.LANG.EN:
                            res = "Code";
                            break;
                    }
                }
                    break;

                // USER_CREATE, USER_UPDATE and USER_DELETE put the verb first in English, for
                // example "Create User" for USER_CREATE with setting "EN".
                case UserAction.USER_CREATE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Benutzer erstellen";
                            break;
                        case Language.LANG.EN:
                            res = "Create User";
                            break;
                    }
                }
                    break;

                case UserAction.USER_UPDATE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Benutzer ändern";
                            break;
                        case Language.LANG.EN:
                            res = "Update User";
                            break;
                    }
                }
                    break;

                case UserAction.USER_DELETE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Benutzer löschen";
                            break;
                        case Language.LANG.EN:
                            res = "Delete User";
                            break;
                    }
                }
                    break;

                // Each FAIL label is the matching AUTONUM_PRINT or AUTONUM_CODE label further down
                // with " FAIL" appended, so a failed and a successful row differ only by that
                // suffix; for example "Auto-num Print" against "Auto-num Print FAIL".
                case UserAction.AUTONUM_PRINT_FAIL:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Auto-Num Druck FAIL";
                            break;
                        case Language.LANG.EN:
                            res = "Auto-num Print FAIL";
                            break;
                    }
                }
                    break;

                case UserAction.AUTONUM_CODE_FAIL:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Auto-Num Codieren FAIL";
                            break;
                        case Language.LANG.EN:
                            res = "Auto-num Code FAIL";
                            break;
                    }
                }
                    break;

                // ONLINE_PICTURE and ONLINE_PICTURE_EXTRA share the request wording; the EXTRA
                // variant appends a bracketed qualifier in each language.
                case UserAction.ONLINE_PICTURE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Bildanforderung";
                            break;
                        case Language.LANG.EN:
                            res = "Image Request";
                            break;
                    }
                }
                    break;

                case UserAction.ONLINE_PICTURE_EXTRA:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Bildanforderung (Zuschnitt)";
                            break;
                        case Language.LANG.EN:
                            res = "Image Request (extended)";
                            break;
                    }
                }
                    break;

                // Success labels for the auto-number actions; compare the FAIL variants above.
                case UserAction.AUTONUM_PRINT:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Auto-Num Druck";
                            break;
                        case Language.LANG.EN:
                            res = "Auto-num Print";
                            break;
                    }
                }
                    break;

                case UserAction.AUTONUM_CODE:
                {
                    switch (lang) {
                        case Language.LANG.DE:
                            res = "Auto-Num Codieren";
                            break;
                        case Language.LANG.EN:
                            res = "Auto-num Code";
                            break;
                    }
                }
                    break;
                // Last handled action; any UserAction member without a case in this switch leaves
                // the switch with the empty default label.
                case UserAction.EXT_IMG_INSERT:
                    {
                        switch (lang)
                        {
                            case Language.LANG.DE:
                                res = "Bild (online) eingefügt";
                                break;
                            case Language.LANG.EN:
                                res = "Insert requested image (online)";
                                break;
                        }
                    }
                    break;
                    
            }

            // Single exit point: res holds the chosen label or the empty default, never null.
            return res;
        }
    }
}
