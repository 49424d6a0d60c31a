namespace ID_Office_360.src.Language
{
    /// <summary>
    /// Supported interface languages; matches the four name_ columns of IDO360_UserAction.
    /// </summary>
    public enum LANG
    {
        DE,
        EN,
        FR,
        ES
    }

    /// <summary>
    /// Keys into the text dictionary; each member needs an entry for all four languages.
    /// </summary>
    public enum localeComponent
    {
        #region EncodingConverter Layer
        OnlinePictureRequest,
        #endregion

        #region Coding Layer
        EncodeOnly,
        #endregion

        #region Login Layer
        Login_InsertUser,
        Login_InsertPassword,
        Login_UserDoesntExist,
        Login_UserBlocked,
        Login_WrongPassword,
        #endregion

        #region Settings Layer
        Max_Users,
        Txt_Match,
        Txt_User,
        Txt_Password,
        Txt_Error,
        Txt_Warning,
        Txt_Info,
        Txt_Connection,
        Txt_RequiredFields,
        Txt_CustomerFields,
        Txt_DisplayedFields,
        Txt_UserGroups,
        Txt_Source,
        Txt_Cardtypes,
        Txt_Users,
        Txt_UserGroup,
        Txt_Database,
        Txt_Encoding,
        Txt_Cardtype,
        Txt_CustomerData,
        Txt_NewCustomerData,
        Txt_Log,
        Txt_Settings,
        Txt_New,
        Txt_UserName,
        Txt_NameEmpty,
        Txt_PrinterType,
        Txt_Printer,
        Txt_Options,
        Txt_History,
        UserGuide,
        EmptyVals,
        SaveChanges,
        UserGroupConnectedToUsers,
        Status_Active,
        Status_Blocked,
        Txt_Status,
        changePW,
        Label_UniC10UserRequired,
        Label_UniC10ResetWarning,
        Label_Folderpath,
        Label_Language,
        Label_SettingSavedAtRestart,
        #endregion

        #region Buttons
        Btn_Save,
        Btn_Cancel,
        Btn_Reset,
        Btn_Print,
        Btn_Delete,
        #endregion

        #region Cardtype Layer
        /// <summary>
        /// Member names are keys, so spellings such as this one must be kept as they are.
        /// </summary>
        CardCatetogy,
        Name,
        Comment,
        NameAlreadyInUse,
        DeleteCategory,
        Msg_DeleteSure,
        ActionIrreversible,
        Context_Data,
        Context_Edit,
        Context_Copy,
        Context_Protocol,
        Data_singular,
        Data_plural,
        outOf,
        Err_CardtypesLinked,
        #endregion

        #region Data Layer
        Display_Cards,
        Display_List,
        Counter_Data,
        Front,
        Back,
        Code,
        AutoNum,
        From,
        To,    
        Field,
        Doubleclick,
        NameEmpty,
        LayoutMissing,
        BatchNameMissing,
        Desc_Cardtype,
        Desc_Data,
        With,
        Without,
        Reset,
        Apply,
        SpecificDate,
        #endregion

        #region Import Layer
        Import_File,
        Import_PictureDir,
        Import_FirstRowFieldNames,
        Import_Separator,
        Import_Preview,
        Import_Mapping,
        Import_Cardtype,
        Import_KeyField,
        Import_Action,
        Import,
        Btn_Start,
        Import_ColumnInvalid,
        Import_KeyValNotMapped,
        Success,
        #endregion

        #region SplashDialog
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
        Encrypt,
        SystemDB,
        SameConnection,
        DatabaseAndTable,
        Database,
        Table,
        Create,
        Path,
        #endregion

        #region Defaults/Special fields
        ReqMatchingMissing,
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
        DefaultCardtype,
        #endregion

        #region DisplayFields Settings
        AllFields,
        PrioFields,
        PrioFieldsCaption,
        #endregion

        #region HardwareSettings
        Config,
        ComPort,
        Printername,
        EncoderName,
        #endregion

        #region UserSettings
        GroupsActive,
        Groups,
        Usr_Block,
        Usr_Role,
        InfoRole,
        BlockedFields,
        UserRights,
        Usr_Group,
        Basic,
        EditLayouts,
        CreateCardtypes,
        EditCardtypes,
        EditData,
        Multiprint,
        SettingsChange,
        UserEdit,
        #endregion

        #region Printer
        Test,
        #endregion

        #region Pictures
        Pictures,
        Picture_Extension,
        #endregion

        #region Error texts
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
        Status_PrinterConnectionFAIL,
        Status_PrinterBusy,
        Status_PrinterErrorHardware,
        #endregion
        #region Encoder
        Status_EncoderConnection,
        Status_PrepareCoding,
        #endregion
        #endregion

        #region Main App

        Txt_ChangeCardtype,
        Txt_Selected,
        Txt_NextCard,
        #region MessageBoxes
        #region Errors
        ERROR_Database,
        ERROR_Printer,
        ERROR_Encoder,
        ERROR_MultipleCardtypes,
        ERROR_NoCardtype,
        ERROR_NoLayout,
        ERROR_NoCodingFile,
        ERROR_NoEncoderSelected,
        ERROR_NoPrinterSelected,
        ERROR_UniC10Webservice,
        ERROR_Configuration,
        ERROR_UniC10Batch,
        #region Texts for Threads
        Thread_FeedCard,
        
        Thread_EncoderConnection,
        Thread_PrepareCodingFail,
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
        /// <summary>
        /// Spelled Thead, not Thread; the key must be used exactly as written.
        /// </summary>
        Thead_Finished,
        Thread_FailedEntries,
        Tip_RestartPrinter,
        #endregion

        #region License
        Txt_License,
        Txt_LicenseInvalid,
        #endregion

        #region Warnings
        Err_CustomerDataNotSaved,
        Err_SavingData,
        Msg_ChangeAdminPassword,
        Msg_EnterNewPassword,
        Msg_RepeatNewPassword,
        Msg_PasswordNoOK,
        Err_PrintQueue,
        Msg_SaveSettings,
        Msg_GoBack,
        Err_Layout,
        Info_License,
        Info_LayoutLimit,
        Info_EntriesLimit,
        Info_ProduceCards,
        Info_Demo,
        Msg_ExitApplication,
        Info_AutoNumFailed,
        #endregion

        #region PictureDisclaimerDialog
        Text_HasPictures,
        Text_PictureDir,
        Txt_PictureExplain,
        #endregion
        Txt_SelectAll,
        #endregion
        #endregion

        #region Tray Menu
        IDO_running,
        Show,
        #endregion

        #region Register

        Txt_Register,
        Txt_LicenseCommission,
        Txt_RegKey,
        Txt_RegOnline,
        Txt_RegOffline,
        Txt_LicenseInfo,
        Txt_PrivacyInfo,
        Txt_Privacy,
        Txt_Reg,
        Txt_DeleteReg,
        ValidFrom,
        ValidTo,
        #endregion

        #region IDO53 Features
        ChangeDBSettings,
        ReactivationOverdue,
        #region DuplicateIDs
        AllowDuplicates,
        DuplicateCardId,
        #region RetryFails
        Txt_RetryOption,
        MaxRetryFails,
        #region AutoNum
        MaxCardID,
        Err_NumRangeConflict,
        Err_CardIdNotInRange,
        CustomerTableReadOnly,
        CustomerPrimaryKey,
        #endregion
        #endregion
        #endregion
        #endregion

        #region Default names
        /// <summary>
        /// Display text keys for the system fields, named like ESystemField members so one name can
        /// look up both.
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
        sys_signature,
        #endregion

        #region IDO 8.2 Features
        #region Filter Tab
        Msg_UpdateFilter,
        #endregion
        #region Picture Filter Dialog
        Txt_MainPath,
        Txt_UseColumn,
        Txt_UseFiles,
        Txt_MatchPictureName,
        Txt_SavePicture,
        Txt_DeleteImage,
        #endregion
        Generate_Data,
        Generate_Counter,
        Txt_Length,
        Txt_Filler,
        Txt_Requested,
        Txt_Available,
        Txt_RequestExtImg,
        Txt_Ignored,
        Signpad_type,
        Signpad,
        Info_AccessLimit,
        Error_VarData,
        #endregion IDO 8.2 Features
    }
}
