/*
 * Declares the UI languages, the keys for UI texts and a table that maps each key to an array of
 * strings. A text is found by looking up the key in TextDictionary.texts and indexing the returned
 * array with the language cast to int; LANG numbers its members 0 to 3 for exactly that use. For
 * example, texts[localeComponent.Btn_Save][(int)LANG.FR] uses index 2 and gives "Enregistrer". The
 * table is filled once, when the class is first used. The dictionary's indexer throws
 * KeyNotFoundException for a key it does not hold.
 */
namespace ID_Office_360.src.Language
{
    /// <summary>
    /// Appending a language needs a fifth string in each array of texts; without it, indexing with
    /// the new language uses index 4 and throws IndexOutOfRangeException. Inserting a language
    /// before ES moves ES to 4, so ES lookups overrun the arrays and the inserted language reads
    /// the Spanish strings.
    /// </summary>
    public enum LANG
    {
        /// <summary>
        /// DE is 0, so default(LANG) and any LANG field not yet assigned select the German strings.
        /// </summary>
        DE,
        EN,
        FR,
        ES
    }

    /// <summary>
    /// Key values count up from 0 in declaration order. The #region and #endregion lines, nested or
    /// not, only fold code in the editor and change neither the values nor the lookups. Inserting a
    /// key renumbers all later keys, which matters only where a key's number is stored or cast.
    /// </summary>
    public enum localeComponent
    {
        #region EncodingConverter Layer
        /// <summary>
        /// This key has value 0 and is therefore default(localeComponent). Its texts ask for one
        /// picture; Txt_RequestExtImg holds the plural form.
        /// </summary>
        OnlinePictureRequest,
        #endregion

        #region Coding Layer
        /// <summary>
        /// Value 1. Its texts pair the mode with the instruction to place the card, joined by a
        /// colon.
        /// </summary>
        EncodeOnly,
        #endregion

        #region Login Layer
        /// <summary>
        /// The login keys run from value 2 to 6. Their texts include a prompt for a user name and
        /// messages for a blocked user and a wrong password.
        /// </summary>
        Login_InsertUser,
        Login_InsertPassword,
        Login_UserDoesntExist,
        Login_UserBlocked,
        Login_WrongPassword,
        #endregion

        #region Settings Layer
        /// <summary>
        /// Value 7. Its texts report that the maximum number of concurrent users has been reached.
        /// </summary>
        Max_Users,
        Txt_Match,
        /// <summary>
        /// Txt_User and Txt_Users share the German text Benutzer, because the German plural has the
        /// same form. They differ in the other three languages.
        /// </summary>
        Txt_User,
        Txt_Password,
        /// <summary>
        /// The Spanish string equals the English one. The Txt_Info texts read Info in German,
        /// English and French, so the same string in several columns is normal in this table.
        /// </summary>
        Txt_Error,
        Txt_Warning,
        Txt_Info,
        /// <summary>
        /// Holds the same four strings as Connection. Editing one key's texts leaves the other
        /// unchanged, so both entries need the same edit to stay alike.
        /// </summary>
        Txt_Connection,
        Txt_RequiredFields,
        /// <summary>
        /// Its texts read data fields, while CustomerFields and Txt_Options both read fields alone.
        /// </summary>
        Txt_CustomerFields,
        Txt_DisplayedFields,
        Txt_UserGroups,
        Txt_Source,
        Txt_Cardtypes,
        Txt_Users,
        Txt_UserGroup,
        Txt_Database,
        Txt_Encoding,
        /// <summary>
        /// Its four strings are the same as those of Import_Cardtype and sys_cardType.
        /// Txt_Cardtypes holds the plural.
        /// </summary>
        Txt_Cardtype,
        /// <summary>
        /// Its texts read master data; Txt_NewCustomerData reads new record.
        /// </summary>
        Txt_CustomerData,
        Txt_NewCustomerData,
        /// <summary>
        /// Shares its English, French and Spanish strings with Context_Protocol and differs only in
        /// German, Logbuch against Protokoll.
        /// </summary>
        Txt_Log,
        Txt_Settings,
        Txt_New,
        Txt_UserName,
        /// <summary>
        /// States that the name must not be empty, whereas NameEmpty asks for a name to be entered.
        /// </summary>
        Txt_NameEmpty,
        Txt_PrinterType,
        /// <summary>
        /// Its texts ask to set up the printer; the plain printer label is Printername.
        /// </summary>
        Txt_Printer,
        /// <summary>
        /// Its texts read fields, the same four strings as CustomerFields.
        /// </summary>
        Txt_Options,
        Txt_History,
        UserGuide,
        /// <summary>
        /// Asks for all required fields to be filled in, whereas Err_FieldsMissing only states that
        /// entries are missing.
        /// </summary>
        EmptyVals,
        SaveChanges,
        UserGroupConnectedToUsers,
        Status_Active,
        Status_Blocked,
        Txt_Status,
        changePW,
        Label_UniC10UserRequired,
        Label_UniC10ResetWarning,
        /// <summary>
        /// Holds the same four strings as Path: Verzeichnis, Folder, Dossier, Carpeta.
        /// </summary>
        Label_Folderpath,
        Label_Language,
        /// <summary>
        /// Says the setting takes effect after a restart, not at once.
        /// </summary>
        Label_SettingSavedAtRestart,
        #endregion

        #region Buttons
        /// <summary>
        /// Its French text Enregistrer is also the French text of Txt_Register.
        /// </summary>
        Btn_Save,
        Btn_Cancel,
        Btn_Reset,
        Btn_Print,
        Btn_Delete,
        #endregion

        #region Cardtype Layer
        CardCatetogy,
        Name,
        Comment,
        NameAlreadyInUse,
        DeleteCategory,
        Msg_DeleteSure,
        /// <summary>
        /// Within this region, its texts alone end with a full stop.
        /// </summary>
        ActionIrreversible,
        Context_Data,
        Context_Edit,
        Context_Copy,
        Context_Protocol,
        /// <summary>
        /// Data_singular and Data_plural are lower case in English, French and Spanish. German
        /// keeps the capital letter that its nouns take.
        /// </summary>
        Data_singular,
        Data_plural,
        /// <summary>
        /// Its texts are a bare preposition: von, of, sur, de.
        /// </summary>
        outOf,
        Err_CardtypesLinked,
        #endregion

        #region Data Layer
        Display_Cards,
        Display_List,
        /// <summary>
        /// Its texts read delete records.
        /// </summary>
        Counter_Data,
        Front,
        /// <summary>
        /// Means the reverse side of a card. Msg_GoBack also reads Back in English but Zurück,
        /// Retour and Atrás in the other languages, so the two keys cannot replace each other.
        /// </summary>
        Back,
        /// <summary>
        /// Its texts are the verb encode; Txt_Encoding holds the noun.
        /// </summary>
        Code,
        AutoNum,
        /// <summary>
        /// From and To read Von/Bis, From/To, De/À and Desde/Hasta. ValidFrom and ValidTo carry the
        /// valid from and valid to forms.
        /// </summary>
        From,
        To,    
        Field,
        Doubleclick,
        NameEmpty,
        LayoutMissing,
        BatchNameMissing,
        Desc_Cardtype,
        Desc_Data,
        /// <summary>
        /// Reads with value, while Without reads only without, so the pair is not word-for-word
        /// symmetric in any language.
        /// </summary>
        With,
        Without,
        Reset,
        Apply,
        SpecificDate,
        #endregion

        #region Import Layer
        /// <summary>
        /// The Import_ keys from here to Import_Action have texts for the file, picture folder,
        /// header row, separator, preview, mapping, card type, key field and action.
        /// </summary>
        Import_File,
        Import_PictureDir,
        Import_FirstRowFieldNames,
        Import_Separator,
        Import_Preview,
        /// <summary>
        /// German and English both read Mapping; French and Spanish translate it.
        /// </summary>
        Import_Mapping,
        Import_Cardtype,
        Import_KeyField,
        Import_Action,
        Import,
        /// <summary>
        /// Import and Export keep one word in German and English. Filter does too, but reads
        /// Filtrer and Filtrar, verb forms, in French and Spanish.
        /// </summary>
        Export,
        Filter,
        Btn_Start,
        /// <summary>
        /// States that a file column does not fit its data field. Import_KeyValNotMapped states
        /// that the key field has no column assigned.
        /// </summary>
        Import_ColumnInvalid,
        Import_KeyValNotMapped,
        Success,
        #endregion

        #region SplashDialog
        /// <summary>
        /// The first three splash texts end with three dots. Splash_ErrDatabase is instead two
        /// sentences: it reports that there is no connection and asks for one to be set up.
        /// </summary>
        Splash_LoadConfig,
        Splash_LoadLanguageSettings,
        Splash_DatabaseConnection,
        Splash_ErrDatabase,
        #endregion

        #region Settings
        #region DBSettings
        CustomerDB,
        DBType,
        Connection,
        Server,
        /// <summary>
        /// Reads encrypted connection.
        /// </summary>
        Encrypt,
        SystemDB,
        /// <summary>
        /// Its texts speak of storing system data on another server.
        /// </summary>
        SameConnection,
        DatabaseAndTable,
        Database,
        Table,
        Create,
        Path,
        #endregion

        #region Defaults/Special fields
        ReqMatchingMissing,
        /// <summary>
        /// Holds the same four strings as sys_cardId: Kartennummer, Card number, Numéro de carte,
        /// Número de tarjeta.
        /// </summary>
        CardId,
        Picture,
        CreatedBy,
        CreatedDate,
        Print,
        PrintedBy,
        CustomerFields,
        PresetValues,
        Type,
        OnNewData,
        #endregion

        #region Coding Tab
        /// <summary>
        /// Reads Default in German and English, and Par défaut and Predeterminado in French and
        /// Spanish.
        /// </summary>
        DefaultCardtype,
        #endregion

        #region DisplayFields Settings
        AllFields,
        PrioFields,
        /// <summary>
        /// Each of its four strings contains \r\n, a carriage return and line feed, so the text
        /// shows on two lines. The first line is about editing in the table and the second about
        /// the arrow buttons.
        /// </summary>
        PrioFieldsCaption,
        #endregion

        #region HardwareSettings
        /// <summary>
        /// Reads configuration folder.
        /// </summary>
        Config,
        ComPort,
        Printername,
        EncoderName,
        #endregion

        #region UserSettings
        /// <summary>
        /// GroupsActive reads the verb group, while Groups reads the noun grouping.
        /// </summary>
        GroupsActive,
        Groups,
        Usr_Block,
        Usr_Role,
        InfoRole,
        BlockedFields,
        UserRights,
        Usr_Group,
        Basic,
        /// <summary>
        /// From here to UserEdit, the texts name actions such as edit layouts and manage users.
        /// CreateCardtypes comes before EditCardtypes here, while Col_UserGroup has editCardtype
        /// before createCardtype. Pairing the two enums by position therefore mismatches them.
        /// </summary>
        EditLayouts,
        CreateCardtypes,
        EditCardtypes,
        EditData,
        Multiprint,
        SettingsChange,
        UserEdit,
        #endregion

        #region Printer
        /// <summary>
        /// Reads Test in German and English, and the verbs Tester and Probar in French and Spanish.
        /// </summary>
        Test,
        #endregion

        #region Pictures
        /// <summary>
        /// Holds the same four strings as Text_HasPictures.
        /// </summary>
        Pictures,
        Picture_Extension,
        #endregion

        #region Error texts
        /// <summary>
        /// Err_NoImage reports that no picture was found, and Err_ImageFile reports a picture file
        /// that cannot be read.
        /// </summary>
        Err_NoImage,
        Err_ImageFile,
        Err_ValEmpty,
        Err_FieldsMissing,
        #endregion
        #endregion

        #region Status Layer
        #region Encoding
        Status_Coding,
        Status_CodingOK,
        /// <summary>
        /// Each string ends with a colon and a space, so text appended to it follows directly.
        /// Thread_CodingFail holds the same words without the colon and space.
        /// </summary>
        Status_CodingFAIL,
        #endregion
        #region Printing
        Status_Printing,
        Status_PrintingOK,
        Status_PrintingFAIL,
        #endregion
        #region Feeding/Ejecting
        Status_Ejecting,
        Status_FeedCard,
        #endregion
        #region Printer
        /// <summary>
        /// Holds the same four strings as Thread_PrinterConnectionNOK.
        /// </summary>
        Status_PrinterConnectionFAIL,
        Status_PrinterBusy,
        Status_PrinterErrorHardware,
        #endregion
        #region Encoder
        /// <summary>
        /// Holds the same four strings as Thread_EncoderConnection.
        /// </summary>
        Status_EncoderConnection,
        /// <summary>
        /// Holds the same four strings as Thread_PrepareCodingFail.
        /// </summary>
        Status_PrepareCoding,
        #endregion
        #endregion

        #region Main App

        Txt_ChangeCardtype,
        Txt_Selected,
        Txt_NextCard,
        #region MessageBoxes
        #region Errors
        /// <summary>
        /// Holds the same four strings as Thread_DatabaseError.
        /// </summary>
        ERROR_Database,
        ERROR_Printer,
        ERROR_Encoder,
        ERROR_MultipleCardtypes,
        ERROR_NoCardtype,
        ERROR_NoLayout,
        ERROR_NoCodingFile,
        ERROR_NoEncoderSelected,
        ERROR_NoPrinterSelected,
        /// <summary>
        /// Names UniC10 in each language, while Thread_WebserviceError speaks of a web service
        /// error without it.
        /// </summary>
        ERROR_UniC10Webservice,
        ERROR_Configuration,
        ERROR_UniC10Batch,
        #region Texts for Threads
        /// <summary>
        /// Thread_FeedCard and Thread_EjectCard read as actions in progress: feeding card, ejecting
        /// card.
        /// </summary>
        Thread_FeedCard,
        
        Thread_EncoderConnection,
        Thread_PrepareCodingFail,
        /// <summary>
        /// English reads Encoding, the same as Txt_Encoding. German Codierung läuft and the French
        /// and Spanish texts mark the action as in progress.
        /// </summary>
        Thread_StartCoding,
        Thread_CodingOK,
        Thread_CodingFail,

        Thread_StartPrinting,
        Thread_PrintFail,
        Thread_PrintOK,

        Thread_EjectCard,

        Thread_ConfigError,
        Thread_WebserviceError,
        Thread_DatabaseError,
        Thread_PrinterConnectionNOK,
        #endregion
        #endregion


        #region Finish
        Thead_Finished,
        Thread_FailedEntries,
        /// <summary>
        /// Asks for the printer to be restarted and the step retried.
        /// </summary>
        Tip_RestartPrinter,
        #endregion

        #region License
        /// <summary>
        /// English spells the word Licence here and in the other texts that use it.
        /// </summary>
        Txt_License,
        Txt_LicenseInvalid,
        #endregion

        #region Warnings
        Err_CustomerDataNotSaved,
        Err_SavingData,
        Msg_ChangeAdminPassword,
        Msg_EnterNewPassword,
        Msg_RepeatNewPassword,
        /// <summary>
        /// Covers two cases in one text: the passwords are empty, or they do not match.
        /// </summary>
        Msg_PasswordNoOK,
        /// <summary>
        /// Reports that the print queue is not empty.
        /// </summary>
        Err_PrintQueue,
        Msg_SaveSettings,
        Msg_GoBack,
        Err_Layout,
        Info_License,
        Info_LayoutLimit,
        Info_EntriesLimit,
        /// <summary>
        /// Each string ends with a colon and a space, ready for text to be appended.
        /// </summary>
        Info_ProduceCards,
        /// <summary>
        /// A single sentence ending with a full stop in each language.
        /// </summary>
        Info_Demo,
        Msg_ExitApplication,
        /// <summary>
        /// Reports that no free card number is left in the number range.
        /// </summary>
        Info_AutoNumFailed,
        #endregion

        #region PictureDisclaimerDialog
        Text_HasPictures,
        /// <summary>
        /// Holds the same four strings as Import_PictureDir.
        /// </summary>
        Text_PictureDir,
        Txt_PictureExplain,
        #endregion
        Txt_SelectAll,
        #endregion
        #endregion

        #region Tray Menu
        /// <summary>
        /// Says the program is already running.
        /// </summary>
        IDO_running,
        Show,
        #endregion

        #region Register

        Txt_Register,
        /// <summary>
        /// Reads Kommission and Commission in German and English, but Commande and Pedido, meaning
        /// an order, in French and Spanish.
        /// </summary>
        Txt_LicenseCommission,
        Txt_RegKey,
        Txt_RegOnline,
        Txt_RegOffline,
        Txt_LicenseInfo,
        /// <summary>
        /// Explains in one sentence that privacy mode shows personal data only as far as the work
        /// requires.
        /// </summary>
        Txt_PrivacyInfo,
        Txt_Privacy,
        Txt_Reg,
        Txt_DeleteReg,
        /// <summary>
        /// ValidFrom and ValidTo read valid from and valid to.
        /// </summary>
        ValidFrom,
        ValidTo,
        #endregion

        #region IDO53 Features
        ChangeDBSettings,
        ReactivationOverdue,
        #region DuplicateIDs
        /// <summary>
        /// Reads allow duplicate card numbers. DuplicateCardId says a card number is already in
        /// use, worded in English and German like NameAlreadyInUse is for names.
        /// </summary>
        AllowDuplicates,
        DuplicateCardId,
        #region RetryFails
        /// <summary>
        /// Reads retry failed cards. MaxRetryFails reports that the maximum number of retries has
        /// been reached.
        /// </summary>
        Txt_RetryOption,
        MaxRetryFails,
        #region AutoNum
        /// <summary>
        /// Reports that the highest card number has been reached. Err_NumRangeConflict reports a
        /// range that overlaps another card type, and Err_CardIdNotInRange a number outside the
        /// range.
        /// </summary>
        MaxCardID,
        Err_NumRangeConflict,
        Err_CardIdNotInRange,
        CustomerTableReadOnly,
        /// <summary>
        /// Reads key value, while Import_KeyField reads key field.
        /// </summary>
        CustomerPrimaryKey,
        #endregion
        #endregion
        #endregion
        #endregion

        #region Default names
        /// <summary>
        /// The sys_ keys have the same names, in the same order, as ESystemField's members.
        /// Enum.Parse(typeof(localeComponent), field.ToString()) therefore turns a system field
        /// into its key. Casting the number does not work, because ESystemField.sys_cardId is 0
        /// while this key is far higher.
        /// </summary>
        sys_cardId,
        sys_cardType,
        sys_picture,
        sys_createdByUser,
        sys_createdDate,
        sys_uid1,
        sys_uid2,
        sys_printedByUser,
        sys_printedDate,
        sys_emailAddr,
        /// <summary>
        /// Holds the same four strings as Signpad.
        /// </summary>
        sys_signature,
        #endregion

        #region IDO 8.2 Features
        #region Filter Tab
        Msg_UpdateFilter,
        #endregion
        #region Picture Filter Dialog
        /// <summary>
        /// Reads main folder.
        /// </summary>
        Txt_MainPath,
        Txt_UseColumn,
        Txt_UseFiles,
        Txt_MatchPictureName,
        Txt_SavePicture,
        Txt_DeleteImage,
        #endregion
        /// <summary>
        /// Generate_Data reads generate records, and Generate_Counter reads number.
        /// </summary>
        Generate_Data,
        Generate_Counter,
        Txt_Length,
        /// <summary>
        /// Reads fill character; Txt_Length reads length.
        /// </summary>
        Txt_Filler,
        /// <summary>
        /// French and Spanish use feminine plural forms, Demandées and Solicitadas, as Txt_Ignored
        /// does with Ignorées and Ignoradas.
        /// </summary>
        Txt_Requested,
        Txt_Available,
        Txt_RequestExtImg,
        Txt_Ignored,
        /// <summary>
        /// Reads signature pad, while Signpad reads only signature.
        /// </summary>
        Signpad_type,
        Signpad,
        /// <summary>
        /// The record limit it states is written as digits inside each of the four strings, so
        /// changing the limit means editing all four.
        /// </summary>
        Info_AccessLimit,
        /// <summary>
        /// This is the last key. The label after the #endregion that follows is allowed in C# and
        /// has no effect.
        /// </summary>
        Error_VarData,
        #endregion IDO 8.2 Features
    }

    /// <summary>
    /// The texts of the user interface: for each key its text in DE, EN, FR and ES (the order of LANG).
    /// </summary>
    internal static class TextDictionary
    {
        /// <summary>
        /// readonly stops the field from being reassigned, not the dictionary from being changed.
        /// The initializer calls Add for each entry during type initialisation, so a key listed
        /// twice throws ArgumentException, which reaches callers as TypeInitializationException on
        /// first use of TextDictionary. TryGetValue returns false for an absent key instead of
        /// throwing. An index outside 0 to 3 on a returned array throws IndexOutOfRangeException.
        /// </summary>
        internal static readonly System.Collections.Generic.Dictionary<localeComponent, string[]> texts =
            new System.Collections.Generic.Dictionary<localeComponent, string[]>
        {
            { localeComponent.OnlinePictureRequest, new[] { "Bild anfordern", "Request picture", "Demander une photo", "Solicitar foto" } },
            { localeComponent.EncodeOnly, new[] { "Nur codieren: Karte auflegen", "Encode only: place the card", "Encoder seulement : posez la carte", "Solo codificar: coloque la tarjeta" } },
            { localeComponent.Login_InsertUser, new[] { "Bitte Benutzernamen eingeben", "Please enter a user name", "Veuillez saisir un nom d'utilisateur", "Introduzca un nombre de usuario" } },
            { localeComponent.Login_UserBlocked, new[] { "Der Benutzer ist gesperrt", "The user is blocked", "L'utilisateur est bloqué", "El usuario está bloqueado" } },
            { localeComponent.Login_WrongPassword, new[] { "Passwort falsch", "Wrong password", "Mot de passe incorrect", "Contraseña incorrecta" } },
            { localeComponent.Max_Users, new[] { "Die maximale Anzahl gleichzeitiger Benutzer ist erreicht", "The maximum number of concurrent users has been reached", "Le nombre maximal d'utilisateurs simultanés est atteint", "Se ha alcanzado el número máximo de usuarios simultáneos" } },
            { localeComponent.Txt_Match, new[] { "Zuordnen", "Match", "Associer", "Asignar" } },
            { localeComponent.Txt_User, new[] { "Benutzer", "User", "Utilisateur", "Usuario" } },
            { localeComponent.Txt_Password, new[] { "Passwort", "Password", "Mot de passe", "Contraseña" } },
            { localeComponent.Txt_Error, new[] { "Fehler", "Error", "Erreur", "Error" } },
            { localeComponent.Txt_Info, new[] { "Info", "Info", "Info", "Información" } },
            { localeComponent.Txt_Connection, new[] { "Verbindung", "Connection", "Connexion", "Conexión" } },
            { localeComponent.Txt_CustomerFields, new[] { "Datenfelder", "Data fields", "Champs de données", "Campos de datos" } },
            { localeComponent.Txt_UserGroups, new[] { "Benutzergruppen", "User groups", "Groupes d'utilisateurs", "Grupos de usuarios" } },
            { localeComponent.Txt_Cardtypes, new[] { "Ausweistypen", "Card types", "Types de carte", "Tipos de tarjeta" } },
            { localeComponent.Txt_Users, new[] { "Benutzer", "Users", "Utilisateurs", "Usuarios" } },
            { localeComponent.Txt_UserGroup, new[] { "Benutzergruppe", "User group", "Groupe d'utilisateurs", "Grupo de usuarios" } },
            { localeComponent.Txt_Encoding, new[] { "Codierung", "Encoding", "Encodage", "Codificación" } },
            { localeComponent.Txt_Cardtype, new[] { "Ausweistyp", "Card type", "Type de carte", "Tipo de tarjeta" } },
            { localeComponent.Txt_CustomerData, new[] { "Stammdaten", "Master data", "Données de base", "Datos maestros" } },
            { localeComponent.Txt_NewCustomerData, new[] { "Neuer Datensatz", "New record", "Nouvel enregistrement", "Nuevo registro" } },
            { localeComponent.Txt_Log, new[] { "Logbuch", "Log", "Journal", "Registro" } },
            { localeComponent.Txt_Settings, new[] { "Einstellungen", "Settings", "Paramètres", "Ajustes" } },
            { localeComponent.Txt_New, new[] { "Neu", "New", "Nouveau", "Nuevo" } },
            { localeComponent.Txt_UserName, new[] { "Benutzername", "User name", "Nom d'utilisateur", "Nombre de usuario" } },
            { localeComponent.Txt_NameEmpty, new[] { "Der Name darf nicht leer sein", "The name must not be empty", "Le nom ne doit pas être vide", "El nombre no puede estar vacío" } },
            { localeComponent.Txt_PrinterType, new[] { "Druckertyp", "Printer type", "Type d'imprimante", "Tipo de impresora" } },
            { localeComponent.Txt_Printer, new[] { "Drucker einstellen", "Set up printer", "Configurer l'imprimante", "Configurar impresora" } },
            { localeComponent.Txt_Options, new[] { "Felder", "Fields", "Champs", "Campos" } },
            { localeComponent.Txt_History, new[] { "Historie", "History", "Historique", "Historial" } },
            { localeComponent.UserGuide, new[] { "Benutzerhandbuch", "User guide", "Guide de l'utilisateur", "Guía del usuario" } },
            { localeComponent.EmptyVals, new[] { "Bitte alle Pflichtfelder ausfüllen", "Please fill in all required fields", "Veuillez remplir tous les champs obligatoires", "Rellene todos los campos obligatorios" } },
            { localeComponent.SaveChanges, new[] { "Änderungen übernehmen", "Apply changes", "Appliquer les modifications", "Aplicar cambios" } },
            { localeComponent.UserGroupConnectedToUsers, new[] { "Die Benutzergruppe ist noch Benutzern zugeordnet", "The user group is still assigned to users", "Le groupe est encore attribué à des utilisateurs", "El grupo sigue asignado a usuarios" } },
            { localeComponent.Status_Active, new[] { "Aktiv", "Active", "Actif", "Activo" } },
            { localeComponent.Status_Blocked, new[] { "Gesperrt", "Blocked", "Bloqué", "Bloqueado" } },
            { localeComponent.Txt_Status, new[] { "Status", "Status", "Statut", "Estado" } },
            { localeComponent.changePW, new[] { "Passwort ändern", "Change password", "Changer le mot de passe", "Cambiar contraseña" } },
            { localeComponent.Label_Folderpath, new[] { "Verzeichnis", "Folder", "Dossier", "Carpeta" } },
            { localeComponent.Label_Language, new[] { "Sprache", "Language", "Langue", "Idioma" } },
            { localeComponent.Label_SettingSavedAtRestart, new[] { "Die Einstellung wird nach einem Neustart wirksam", "The setting takes effect after a restart", "Le paramètre prendra effet après un redémarrage", "El ajuste se aplicará tras reiniciar" } },
            { localeComponent.Btn_Save, new[] { "Speichern", "Save", "Enregistrer", "Guardar" } },
            { localeComponent.Btn_Cancel, new[] { "Abbrechen", "Cancel", "Annuler", "Cancelar" } },
            { localeComponent.Btn_Print, new[] { "Drucken", "Print", "Imprimer", "Imprimir" } },
            { localeComponent.Btn_Delete, new[] { "Löschen", "Delete", "Supprimer", "Eliminar" } },
            { localeComponent.Name, new[] { "Name", "Name", "Nom", "Nombre" } },
            { localeComponent.NameAlreadyInUse, new[] { "Der Name ist bereits vergeben", "The name is already in use", "Ce nom est déjà utilisé", "El nombre ya está en uso" } },
            { localeComponent.ActionIrreversible, new[] { "Diese Aktion kann nicht rückgängig gemacht werden.", "This action cannot be undone.", "Cette action est irréversible.", "Esta acción no se puede deshacer." } },
            { localeComponent.Context_Data, new[] { "Datensätze", "Records", "Enregistrements", "Registros" } },
            { localeComponent.Context_Edit, new[] { "Bearbeiten", "Edit", "Modifier", "Editar" } },
            { localeComponent.Context_Copy, new[] { "Kopieren", "Copy", "Copier", "Copiar" } },
            { localeComponent.Context_Protocol, new[] { "Protokoll", "Log", "Journal", "Registro" } },
            { localeComponent.Data_singular, new[] { "Datensatz", "record", "enregistrement", "registro" } },
            { localeComponent.Data_plural, new[] { "Datensätze", "records", "enregistrements", "registros" } },
            { localeComponent.outOf, new[] { "von", "of", "sur", "de" } },
            { localeComponent.Err_CardtypesLinked, new[] { "Dem Ausweistyp sind noch Datensätze zugeordnet", "Records are still linked to this card type", "Des enregistrements sont encore liés à ce type de carte", "Aún hay registros vinculados a este tipo de tarjeta" } },
            { localeComponent.Display_List, new[] { "In Liste anzeigen", "Show in list", "Afficher dans la liste", "Mostrar en la lista" } },
            { localeComponent.Counter_Data, new[] { "Datensätze löschen", "Delete records", "Supprimer les enregistrements", "Eliminar registros" } },
            { localeComponent.Front, new[] { "Vorderseite", "Front", "Recto", "Anverso" } },
            { localeComponent.Back, new[] { "Rückseite", "Back", "Verso", "Reverso" } },
            { localeComponent.Code, new[] { "Codieren", "Encode", "Encoder", "Codificar" } },
            { localeComponent.AutoNum, new[] { "Auto Nummerierung", "Auto numbering", "Numérotation auto", "Numeración automática" } },
            { localeComponent.From, new[] { "Von", "From", "De", "Desde" } },
            { localeComponent.To, new[] { "Bis", "To", "À", "Hasta" } },
            { localeComponent.Field, new[] { "Feld", "Field", "Champ", "Campo" } },
            { localeComponent.Doubleclick, new[] { "Hinzufügen durch Doppelklick", "Add by double-click", "Ajouter par double-clic", "Añadir con doble clic" } },
            { localeComponent.NameEmpty, new[] { "Bitte einen Namen eingeben", "Please enter a name", "Veuillez saisir un nom", "Introduzca un nombre" } },
            { localeComponent.BatchNameMissing, new[] { "Bitte einen Codier-Batch wählen", "Please choose a coding batch", "Veuillez choisir un lot d'encodage", "Elija un lote de codificación" } },
            { localeComponent.Desc_Cardtype, new[] { "Ausweisdaten", "Card data", "Données de la carte", "Datos de la tarjeta" } },
            { localeComponent.Desc_Data, new[] { "Daten", "Data", "Données", "Datos" } },
            { localeComponent.With, new[] { "Mit Wert", "With value", "Avec valeur", "Con valor" } },
            { localeComponent.Without, new[] { "Ohne", "Without", "Sans", "Sin" } },
            { localeComponent.Reset, new[] { "Zurücksetzen", "Reset", "Réinitialiser", "Restablecer" } },
            { localeComponent.Apply, new[] { "Anwenden", "Apply", "Appliquer", "Aplicar" } },
            { localeComponent.SpecificDate, new[] { "Bestimmtes Datum", "Specific date", "Date précise", "Fecha concreta" } },
            { localeComponent.Import_File, new[] { "Import-Datei", "Import file", "Fichier d'import", "Archivo de importación" } },
            { localeComponent.Import_PictureDir, new[] { "Bildverzeichnis", "Picture folder", "Dossier des photos", "Carpeta de fotos" } },
            { localeComponent.Import_FirstRowFieldNames, new[] { "Erste Zeile enthält Feldnamen", "First row holds the field names", "La première ligne contient les noms des champs", "La primera fila contiene los nombres de campo" } },
            { localeComponent.Import_Separator, new[] { "Trennzeichen", "Separator", "Séparateur", "Separador" } },
            { localeComponent.Import_Preview, new[] { "Inhalt Vorschau", "Content preview", "Aperçu du contenu", "Vista previa del contenido" } },
            { localeComponent.Import_Mapping, new[] { "Mapping", "Mapping", "Correspondance", "Asignación" } },
            { localeComponent.Import_Cardtype, new[] { "Ausweistyp", "Card type", "Type de carte", "Tipo de tarjeta" } },
            { localeComponent.Import_KeyField, new[] { "Schlüsselfeld", "Key field", "Champ clé", "Campo clave" } },
            { localeComponent.Import_Action, new[] { "Aktion", "Action", "Action", "Acción" } },
            { localeComponent.Import, new[] { "Import", "Import", "Importer", "Importar" } },
            { localeComponent.Export, new[] { "Export", "Export", "Exporter", "Exportar" } },
            { localeComponent.Filter, new[] { "Filter", "Filter", "Filtrer", "Filtrar" } },
            { localeComponent.Btn_Start, new[] { "Start", "Start", "Démarrer", "Iniciar" } },
            { localeComponent.Import_ColumnInvalid, new[] { "Eine Spalte der Datei passt nicht zum Datenfeld", "A column of the file does not fit its data field", "Une colonne du fichier ne correspond pas à son champ", "Una columna del archivo no encaja con su campo" } },
            { localeComponent.Import_KeyValNotMapped, new[] { "Das Schlüsselfeld ist keiner Spalte zugeordnet", "The key field is not mapped to a column", "Le champ clé n'est associé à aucune colonne", "El campo clave no está asignado a ninguna columna" } },
            { localeComponent.Splash_LoadConfig, new[] { "Konfiguration wird geladen...", "Loading the configuration...", "Chargement de la configuration...", "Cargando la configuración..." } },
            { localeComponent.Splash_LoadLanguageSettings, new[] { "Spracheinstellungen werden geladen...", "Loading the language settings...", "Chargement des paramètres de langue...", "Cargando los ajustes de idioma..." } },
            { localeComponent.Splash_DatabaseConnection, new[] { "Verbindung zur Datenbank...", "Connecting to the database...", "Connexion à la base de données...", "Conectando con la base de datos..." } },
            { localeComponent.Splash_ErrDatabase, new[] { "Keine Verbindung zur Datenbank. Bitte die Verbindung einstellen.", "No connection to the database. Please set up the connection.", "Pas de connexion à la base de données. Veuillez configurer la connexion.", "Sin conexión con la base de datos. Configure la conexión." } },
            { localeComponent.CustomerDB, new[] { "Kundendatenbank", "Customer database", "Base de données clients", "Base de datos de clientes" } },
            { localeComponent.Connection, new[] { "Verbindung", "Connection", "Connexion", "Conexión" } },
            { localeComponent.Encrypt, new[] { "Verschlüsselte Verbindung", "Encrypted connection", "Connexion chiffrée", "Conexión cifrada" } },
            { localeComponent.SystemDB, new[] { "System", "System", "Système", "Sistema" } },
            { localeComponent.SameConnection, new[] { "Systemdaten auf anderem Server speichern", "Store system data on another server", "Enregistrer les données système sur un autre serveur", "Guardar los datos del sistema en otro servidor" } },
            { localeComponent.Database, new[] { "Datenbank", "Database", "Base de données", "Base de datos" } },
            { localeComponent.Table, new[] { "Tabelle", "Table", "Table", "Tabla" } },
            { localeComponent.Create, new[] { "Anlegen", "Create", "Créer", "Crear" } },
            { localeComponent.Path, new[] { "Verzeichnis", "Folder", "Dossier", "Carpeta" } },
            { localeComponent.CardId, new[] { "Kartennummer", "Card number", "Numéro de carte", "Número de tarjeta" } },
            { localeComponent.CustomerFields, new[] { "Felder", "Fields", "Champs", "Campos" } },
            { localeComponent.Type, new[] { "Typ", "Type", "Type", "Tipo" } },
            { localeComponent.OnNewData, new[] { "Bei neuen Datensätzen", "For new records", "Pour les nouveaux enregistrements", "Para registros nuevos" } },
            { localeComponent.DefaultCardtype, new[] { "Default", "Default", "Par défaut", "Predeterminado" } },
            { localeComponent.PrioFieldsCaption, new[] { "Feldname und -typ in Tabelle editierbar.\r\nReihenfolge durch Pfeilbuttons anpassen.", "Field name and type can be edited in the table.\r\nChange the order with the arrow buttons.", "Nom et type du champ modifiables dans le tableau.\r\nChangez l'ordre avec les flèches.", "Nombre y tipo del campo editables en la tabla.\r\nCambie el orden con las flechas." } },
            { localeComponent.Config, new[] { "Konfigurationsverzeichnis", "Configuration folder", "Dossier de configuration", "Carpeta de configuración" } },
            { localeComponent.ComPort, new[] { "COM-Port", "COM port", "Port COM", "Puerto COM" } },
            { localeComponent.Printername, new[] { "Drucker", "Printer", "Imprimante", "Impresora" } },
            { localeComponent.EncoderName, new[] { "Codiermodul", "Encoder", "Encodeur", "Codificador" } },
            { localeComponent.GroupsActive, new[] { "Gruppieren", "Group", "Grouper", "Agrupar" } },
            { localeComponent.Groups, new[] { "Gruppierung", "Grouping", "Regroupement", "Agrupación" } },
            { localeComponent.Usr_Block, new[] { "User blockieren", "Block user", "Bloquer l'utilisateur", "Bloquear usuario" } },
            { localeComponent.InfoRole, new[] { "Info Rolle", "Role info", "Info rôle", "Info del rol" } },
            { localeComponent.BlockedFields, new[] { "Gesperrte Felder", "Blocked fields", "Champs bloqués", "Campos bloqueados" } },
            { localeComponent.UserRights, new[] { "Berechtigungen", "Rights", "Droits", "Permisos" } },
            { localeComponent.Basic, new[] { "Allgemein", "General", "Général", "General" } },
            { localeComponent.EditLayouts, new[] { "Layouts bearbeiten", "Edit layouts", "Modifier les mises en page", "Editar diseños" } },
            { localeComponent.CreateCardtypes, new[] { "Ausweistypen anlegen", "Create card types", "Créer des types de carte", "Crear tipos de tarjeta" } },
            { localeComponent.EditCardtypes, new[] { "Ausweistypen bearbeiten", "Edit card types", "Modifier les types de carte", "Editar tipos de tarjeta" } },
            { localeComponent.EditData, new[] { "Daten editieren", "Edit data", "Modifier les données", "Editar datos" } },
            { localeComponent.Multiprint, new[] { "Mehrfachdruck", "Multiple printing", "Impression multiple", "Impresión múltiple" } },
            { localeComponent.SettingsChange, new[] { "Einstellungen ändern", "Change settings", "Modifier les paramètres", "Cambiar ajustes" } },
            { localeComponent.UserEdit, new[] { "Benutzer verwalten", "Manage users", "Gérer les utilisateurs", "Gestionar usuarios" } },
            { localeComponent.Test, new[] { "Test", "Test", "Tester", "Probar" } },
            { localeComponent.Pictures, new[] { "Bilder", "Pictures", "Photos", "Fotos" } },
            { localeComponent.Picture_Extension, new[] { "Dateiendung", "File extension", "Extension de fichier", "Extensión de archivo" } },
            { localeComponent.Err_NoImage, new[] { "Kein Bild vorhanden", "No picture found", "Aucune photo trouvée", "No hay foto" } },
            { localeComponent.Err_ImageFile, new[] { "Die Bilddatei kann nicht gelesen werden", "The picture file cannot be read", "Le fichier image est illisible", "No se puede leer el archivo de imagen" } },
            { localeComponent.Err_FieldsMissing, new[] { "Es fehlen Angaben", "Some entries are missing", "Des informations manquent", "Faltan datos" } },
            { localeComponent.Status_CodingOK, new[] { "Codierung OK", "Encoding OK", "Encodage OK", "Codificación OK" } },
            { localeComponent.Status_CodingFAIL, new[] { "Codierung fehlgeschlagen: ", "Encoding failed: ", "Échec de l'encodage : ", "Error de codificación: " } },
            { localeComponent.Status_PrinterConnectionFAIL, new[] { "Keine Verbindung zum Drucker", "No connection to the printer", "Pas de connexion à l'imprimante", "Sin conexión con la impresora" } },
            { localeComponent.Status_EncoderConnection, new[] { "Keine Verbindung zum Codiermodul", "No connection to the encoder", "Pas de connexion à l'encodeur", "Sin conexión con el codificador" } },
            { localeComponent.Status_PrepareCoding, new[] { "Codierung konnte nicht vorbereitet werden", "Encoding could not be prepared", "L'encodage n'a pas pu être préparé", "No se pudo preparar la codificación" } },
            { localeComponent.Txt_ChangeCardtype, new[] { "Ausweistyp ändern", "Change card type", "Changer le type de carte", "Cambiar tipo de tarjeta" } },
            { localeComponent.Txt_Selected, new[] { "Ausgewählt", "Selected", "Sélectionnés", "Seleccionados" } },
            { localeComponent.Txt_NextCard, new[] { "Nächste Karte", "Next card", "Carte suivante", "Siguiente tarjeta" } },
            { localeComponent.ERROR_Database, new[] { "Datenbankfehler", "Database error", "Erreur de base de données", "Error de base de datos" } },
            { localeComponent.ERROR_Encoder, new[] { "Fehler des Codiermoduls", "Encoder error", "Erreur de l'encodeur", "Error del codificador" } },
            { localeComponent.ERROR_NoLayout, new[] { "Kein Layout vorhanden", "No layout available", "Aucune mise en page", "No hay diseño" } },
            { localeComponent.ERROR_NoCodingFile, new[] { "Keine Codierdatei vorhanden", "No coding file available", "Aucun fichier d'encodage", "No hay archivo de codificación" } },
            { localeComponent.ERROR_NoEncoderSelected, new[] { "Kein Codiermodul ausgewählt", "No encoder selected", "Aucun encodeur sélectionné", "Ningún codificador seleccionado" } },
            { localeComponent.ERROR_NoPrinterSelected, new[] { "Kein Drucker ausgewählt", "No printer selected", "Aucune imprimante sélectionnée", "Ninguna impresora seleccionada" } },
            { localeComponent.ERROR_UniC10Webservice, new[] { "Fehler beim UniC10 Webservice", "UniC10 web service error", "Erreur du service web UniC10", "Error del servicio web UniC10" } },
            { localeComponent.ERROR_UniC10Batch, new[] { "Kein UniC10 Codier-Batch vorhanden", "No UniC10 coding batch available", "Aucun lot d'encodage UniC10", "No hay lote de codificación UniC10" } },
            { localeComponent.Thread_FeedCard, new[] { "Karte wird eingezogen", "Feeding card", "Insertion de la carte", "Introduciendo tarjeta" } },
            { localeComponent.Thread_EncoderConnection, new[] { "Keine Verbindung zum Codiermodul", "No connection to the encoder", "Pas de connexion à l'encodeur", "Sin conexión con el codificador" } },
            { localeComponent.Thread_PrepareCodingFail, new[] { "Codierung konnte nicht vorbereitet werden", "Encoding could not be prepared", "L'encodage n'a pas pu être préparé", "No se pudo preparar la codificación" } },
            { localeComponent.Thread_StartCoding, new[] { "Codierung läuft", "Encoding", "Encodage en cours", "Codificando" } },
            { localeComponent.Thread_CodingFail, new[] { "Codierung fehlgeschlagen", "Encoding failed", "Échec de l'encodage", "Error de codificación" } },
            { localeComponent.Thread_StartPrinting, new[] { "Druck läuft", "Printing", "Impression en cours", "Imprimiendo" } },
            { localeComponent.Thread_PrintFail, new[] { "Druck fehlgeschlagen", "Printing failed", "Échec de l'impression", "Error de impresión" } },
            { localeComponent.Thread_PrintOK, new[] { "Druck OK", "Printing OK", "Impression OK", "Impresión OK" } },
            { localeComponent.Thread_EjectCard, new[] { "Karte wird ausgegeben", "Ejecting card", "Éjection de la carte", "Expulsando tarjeta" } },
            { localeComponent.Thread_ConfigError, new[] { "Konfigurationsfehler", "Configuration error", "Erreur de configuration", "Error de configuración" } },
            { localeComponent.Thread_WebserviceError, new[] { "Fehler beim Webservice", "Web service error", "Erreur du service web", "Error del servicio web" } },
            { localeComponent.Thread_DatabaseError, new[] { "Datenbankfehler", "Database error", "Erreur de base de données", "Error de base de datos" } },
            { localeComponent.Thread_PrinterConnectionNOK, new[] { "Keine Verbindung zum Drucker", "No connection to the printer", "Pas de connexion à l'imprimante", "Sin conexión con la impresora" } },
            { localeComponent.Tip_RestartPrinter, new[] { "Bitte den Drucker neu starten und wiederholen", "Please restart the printer and retry", "Veuillez redémarrer l'imprimante et réessayer", "Reinicie la impresora y vuelva a intentarlo" } },
            { localeComponent.Txt_License, new[] { "Lizenz", "Licence", "Licence", "Licencia" } },
            { localeComponent.Txt_LicenseInvalid, new[] { "Die Lizenz ist ungültig", "The licence is invalid", "La licence n'est pas valide", "La licencia no es válida" } },
            { localeComponent.Err_CustomerDataNotSaved, new[] { "Der Datensatz wurde nicht gespeichert", "The record was not saved", "L'enregistrement n'a pas été sauvegardé", "El registro no se ha guardado" } },
            { localeComponent.Err_SavingData, new[] { "Fehler beim Speichern", "Error while saving", "Erreur lors de l'enregistrement", "Error al guardar" } },
            { localeComponent.Msg_ChangeAdminPassword, new[] { "Bitte das Passwort des Administrators ändern", "Please change the administrator's password", "Veuillez changer le mot de passe de l'administrateur", "Cambie la contraseña del administrador" } },
            { localeComponent.Msg_EnterNewPassword, new[] { "Neues Passwort", "New password", "Nouveau mot de passe", "Nueva contraseña" } },
            { localeComponent.Msg_RepeatNewPassword, new[] { "Neues Passwort wiederholen", "Repeat the new password", "Répéter le nouveau mot de passe", "Repita la nueva contraseña" } },
            { localeComponent.Msg_PasswordNoOK, new[] { "Die Passwörter sind leer oder stimmen nicht überein", "The passwords are empty or do not match", "Les mots de passe sont vides ou différents", "Las contraseñas están vacías o no coinciden" } },
            { localeComponent.Err_PrintQueue, new[] { "Die Druckwarteschlange ist nicht leer", "The print queue is not empty", "La file d'impression n'est pas vide", "La cola de impresión no está vacía" } },
            { localeComponent.Msg_SaveSettings, new[] { "Änderungen speichern?", "Save the changes?", "Enregistrer les modifications ?", "¿Guardar los cambios?" } },
            { localeComponent.Msg_GoBack, new[] { "Zurück", "Back", "Retour", "Atrás" } },
            { localeComponent.Err_Layout, new[] { "Layout fehlerhaft", "Faulty layout", "Mise en page erronée", "Diseño erróneo" } },
            { localeComponent.Info_License, new[] { "Lizenz aktivieren", "Activate licence", "Activer la licence", "Activar licencia" } },
            { localeComponent.Info_LayoutLimit, new[] { "Die Demo-Version erlaubt keine weiteren Ausweistypen", "The demo version allows no more card types", "La version de démonstration n'autorise pas d'autres types de carte", "La versión de demostración no permite más tipos de tarjeta" } },
            { localeComponent.Info_EntriesLimit, new[] { "Die Demo-Version erlaubt keine weiteren Datensätze", "The demo version allows no more records", "La version de démonstration n'autorise pas d'autres enregistrements", "La versión de demostración no permite más registros" } },
            { localeComponent.Info_ProduceCards, new[] { "Karten produzieren: ", "Produce cards: ", "Produire les cartes : ", "Producir tarjetas: " } },
            { localeComponent.Info_Demo, new[] { "Sie verwenden eine Demo-Version.", "You are using a demo version.", "Vous utilisez une version de démonstration.", "Está usando una versión de demostración." } },
            { localeComponent.Info_AutoNumFailed, new[] { "Keine freie Kartennummer im Nummernbereich", "No free card number left in the number range", "Plus de numéro de carte libre dans la plage", "No queda ningún número de tarjeta libre en el rango" } },
            { localeComponent.Text_HasPictures, new[] { "Bilder", "Pictures", "Photos", "Fotos" } },
            { localeComponent.Text_PictureDir, new[] { "Bildverzeichnis", "Picture folder", "Dossier des photos", "Carpeta de fotos" } },
            { localeComponent.Txt_SelectAll, new[] { "Alle auswählen", "Select all", "Tout sélectionner", "Seleccionar todo" } },
            { localeComponent.IDO_running, new[] { "Das Programm läuft bereits", "The program is already running", "Le programme est déjà en cours d'exécution", "El programa ya se está ejecutando" } },
            { localeComponent.Show, new[] { "Anzeigen", "Show", "Afficher", "Mostrar" } },
            { localeComponent.Txt_Register, new[] { "Registrieren", "Register", "Enregistrer", "Registrar" } },
            { localeComponent.Txt_LicenseCommission, new[] { "Kommission", "Commission", "Commande", "Pedido" } },
            { localeComponent.Txt_RegKey, new[] { "Registrierungsschlüssel", "Registration key", "Clé d'enregistrement", "Clave de registro" } },
            { localeComponent.Txt_LicenseInfo, new[] { "Lizenzinformationen", "Licence information", "Informations de licence", "Información de licencia" } },
            { localeComponent.Txt_DeleteReg, new[] { "Lizenz löschen", "Delete licence", "Supprimer la licence", "Eliminar licencia" } },
            { localeComponent.Txt_Privacy, new[] { "Datenschutz", "Privacy", "Confidentialité", "Privacidad" } },
            { localeComponent.Txt_PrivacyInfo, new[] { "Im Datenschutzmodus werden personenbezogene Daten nur so weit angezeigt, wie es die Arbeit erfordert.", "In privacy mode, personal data is shown only as far as the work requires.", "En mode confidentialité, les données personnelles ne sont affichées que dans la mesure nécessaire.", "En modo de privacidad, los datos personales solo se muestran en la medida necesaria." } },
            { localeComponent.ValidFrom, new[] { "Gültig ab", "Valid from", "Valable du", "Válida desde" } },
            { localeComponent.ValidTo, new[] { "Gültig bis", "Valid to", "Valable jusqu'au", "Válida hasta" } },
            { localeComponent.ChangeDBSettings, new[] { "Datenbankverbindung ändern", "Change the database connection", "Modifier la connexion à la base", "Cambiar la conexión de la base de datos" } },
            { localeComponent.ReactivationOverdue, new[] { "Die Reaktivierung der Lizenz ist überfällig", "The licence reactivation is overdue", "La réactivation de la licence est en retard", "La reactivación de la licencia está vencida" } },
            { localeComponent.AllowDuplicates, new[] { "Doppelte Kartennummern erlauben", "Allow duplicate card numbers", "Autoriser les numéros de carte en double", "Permitir números de tarjeta duplicados" } },
            { localeComponent.DuplicateCardId, new[] { "Die Kartennummer ist bereits vergeben", "The card number is already in use", "Ce numéro de carte est déjà utilisé", "El número de tarjeta ya está en uso" } },
            { localeComponent.Txt_RetryOption, new[] { "Fehlgeschlagene Karten wiederholen", "Retry failed cards", "Réessayer les cartes en échec", "Reintentar tarjetas fallidas" } },
            { localeComponent.MaxRetryFails, new[] { "Die maximale Anzahl an Wiederholungen ist erreicht", "The maximum number of retries has been reached", "Le nombre maximal de tentatives est atteint", "Se ha alcanzado el número máximo de reintentos" } },
            { localeComponent.MaxCardID, new[] { "Die höchste Kartennummer ist erreicht", "The highest card number has been reached", "Le numéro de carte maximal est atteint", "Se ha alcanzado el número de tarjeta máximo" } },
            { localeComponent.Err_NumRangeConflict, new[] { "Der Nummernbereich überschneidet sich mit einem anderen Ausweistyp", "The number range overlaps another card type", "La plage de numéros chevauche un autre type de carte", "El rango de números se solapa con otro tipo de tarjeta" } },
            { localeComponent.Err_CardIdNotInRange, new[] { "Die Kartennummer liegt nicht im Nummernbereich", "The card number is outside the number range", "Le numéro de carte est hors de la plage", "El número de tarjeta está fuera del rango" } },
            { localeComponent.CustomerTableReadOnly, new[] { "Tabelle schreibgeschützt", "Table read-only", "Table en lecture seule", "Tabla de solo lectura" } },
            { localeComponent.CustomerPrimaryKey, new[] { "Schlüsselwert", "Key value", "Valeur clé", "Valor clave" } },
            { localeComponent.sys_cardId, new[] { "Kartennummer", "Card number", "Numéro de carte", "Número de tarjeta" } },
            { localeComponent.sys_cardType, new[] { "Ausweistyp", "Card type", "Type de carte", "Tipo de tarjeta" } },
            { localeComponent.sys_picture, new[] { "Bild", "Picture", "Photo", "Foto" } },
            { localeComponent.sys_createdByUser, new[] { "Erstellt von", "Created by", "Créé par", "Creado por" } },
            { localeComponent.sys_createdDate, new[] { "Erstellt am", "Created on", "Créé le", "Creado el" } },
            { localeComponent.sys_uid1, new[] { "UID 1", "UID 1", "UID 1", "UID 1" } },
            { localeComponent.sys_uid2, new[] { "UID 2", "UID 2", "UID 2", "UID 2" } },
            { localeComponent.sys_printedByUser, new[] { "Gedruckt von", "Printed by", "Imprimé par", "Impreso por" } },
            { localeComponent.sys_printedDate, new[] { "Gedruckt am", "Printed on", "Imprimé le", "Impreso el" } },
            { localeComponent.sys_emailAddr, new[] { "E-Mail-Adresse", "E-mail address", "Adresse e-mail", "Correo electrónico" } },
            { localeComponent.sys_signature, new[] { "Unterschrift", "Signature", "Signature", "Firma" } },
            { localeComponent.Txt_MainPath, new[] { "Hauptverzeichnis", "Main folder", "Dossier principal", "Carpeta principal" } },
            { localeComponent.Txt_UseColumn, new[] { "Bildname im Feld abgelegt", "Picture name stored in a field", "Nom de la photo stocké dans un champ", "Nombre de la foto guardado en un campo" } },
            { localeComponent.Txt_UseFiles, new[] { "Bilder in Verzeichnis", "Pictures in a folder", "Photos dans un dossier", "Fotos en una carpeta" } },
            { localeComponent.Txt_MatchPictureName, new[] { "Bildname zusammensetzen", "Compose the picture name", "Composer le nom de la photo", "Componer el nombre de la foto" } },
            { localeComponent.Txt_SavePicture, new[] { "Bildname beim Speichern", "Picture name when saving", "Nom de la photo à l'enregistrement", "Nombre de la foto al guardar" } },
            { localeComponent.Txt_DeleteImage, new[] { "Bild löschen erlauben", "Allow deleting pictures", "Autoriser la suppression des photos", "Permitir eliminar fotos" } },
            { localeComponent.Generate_Data, new[] { "Datensätze generieren", "Generate records", "Générer des enregistrements", "Generar registros" } },
            { localeComponent.Generate_Counter, new[] { "Anzahl", "Number", "Nombre", "Cantidad" } },
            { localeComponent.Txt_Length, new[] { "Länge", "Length", "Longueur", "Longitud" } },
            { localeComponent.Txt_Filler, new[] { "Füllzeichen", "Fill character", "Caractère de remplissage", "Carácter de relleno" } },
            { localeComponent.Txt_Requested, new[] { "Angefordert", "Requested", "Demandées", "Solicitadas" } },
            { localeComponent.Txt_Available, new[] { "Verfügbar", "Available", "Disponibles", "Disponibles" } },
            { localeComponent.Txt_RequestExtImg, new[] { "Bilder anfordern", "Request pictures", "Demander des photos", "Solicitar fotos" } },
            { localeComponent.Txt_Ignored, new[] { "Ignoriert", "Ignored", "Ignorées", "Ignoradas" } },
            { localeComponent.Signpad_type, new[] { "Unterschriftenpad", "Signature pad", "Tablette de signature", "Tableta de firma" } },
            { localeComponent.Signpad, new[] { "Unterschrift", "Signature", "Signature", "Firma" } },
            { localeComponent.Info_AccessLimit, new[] { "Eine Access-Datenbank erlaubt höchstens 2500 Datensätze", "An Access database allows at most 2500 records", "Une base Access autorise au plus 2500 enregistrements", "Una base de datos Access admite como máximo 2500 registros" } },
            { localeComponent.Error_VarData, new[] { "Die variablen Daten sind unvollständig", "The variable data is incomplete", "Les données variables sont incomplètes", "Los datos variables están incompletos" } },
        };
    }
}
