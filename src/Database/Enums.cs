/*
 * Gives the database its named constants: configuration tags, table and column names, the two
 * database kinds, customer table fields, system fields and column data types. No member here sets
 * an explicit value, so each member's number is its position counted from 0. Inserting or
 * reordering a member renumbers the members after it wherever a number is stored or cast. ToString
 * gives each member's name exactly as it is written.
 */
namespace ID_Office_360.src.Database
{
    #region IDO360_Configuration
    /// <summary>
    /// Names the two fields of a configuration entry: config_tag is 0 and config_value is 1.
    /// </summary>
    public enum ConfigTable
    {
        config_tag,
        config_value
    }

    /// <summary>
    /// Holds 21 setting tags, useCategory at 0 through activeDirectoryConfig at 20. Renaming a
    /// member also changes the text that ToString returns for it.
    /// </summary>
    public enum ConfigTag
    {
        useCategory,
        useDefaultCardtype,
        defaultCardtypeId,
        useUniC10Webservice,
        codingSourceFolder,
        unic10WebserviceAddr,
        unic10User,
        unic10Password,
        imageDir,
        privacyActive,
        splashScreenFile,
        globalAutoNum,
        globalAutoNumTrigger,
        globalAutoFrom,
        globalAutoTo,
        globalAutoNumCol,
        allowDuplicateIds,
        retryFails,
        pictureConfig,
        signPadConfig,
        activeDirectoryConfig
    }
    #endregion

    #region DB_Tables
    /// <summary>
    /// ToString gives each name as written, so two members start with IDO_ and not IDO360_. A name
    /// built from this enum carries that prefix unchanged.
    /// </summary>
    public enum DB_Tables
    {
        IDO360_DBVersion,
        IDO360_License,
        IDO360_CardCategory,
        IDO360_CardType,
        IDO360_CardTypeVersion,
        IDO360_CardtypeCodingFile,
        IDO360_CodingfileVardata,
        IDO360_CardtypeUniC10Commission,
        IDO360_CardtypeUniC10Vardata,
        IDO360_User,
        IDO360_UserGroup,
        IDO360_UsergroupCardtype,
        IDO360_UserAction,
        IDO360_Protocol,
        IDO360_RequiredField,
        IDO360_CustomerPreDefValue,
        IDO360_PrioDisplayField,
        IDO360_UserSettings,
        IDO360_Configuration,
        IDO_ClientLock,
        IDO360_CustomerTableMapping,
        IDO360_CustomerTableReference,
        IDO360_SavedFilter,
        IDO_ColumnConfiguration
    }
    #endregion

    #region DB_ColumnNames
    /// <summary>
    /// Names such as id and name recur in other enums in this namespace. Each enum scopes its own
    /// members, so DB_ColumnNames.id and CustomerPreDefField.id are distinct values of distinct
    /// types, even though both are 0.
    /// </summary>
    public enum DB_ColumnNames
    {
        id,
        versionId,
        versionNumber,
        cardTypeId,
        catId,
        name,
        layoutFront,
        layoutBack,
        printFront,
        printBack,
        codeCard,
        readCard,
        prePrintDialog,
        autoNum,
        autoNumFrom,
        autoNumTo,
        autoNumCol,
        accessId,
        magnetEnc,
        userId,
        codingFileId,
        codingInfoId,
        codingFile,
        filePath,
        isRdx,
        roleId,
        loginName,
        loginPassword,
        active,
        uidLoginActive,
        uidLoginData,
        protocolId,
        dataId,
        cardNum,
        userActionId,
        protocolDate,
        result,
        shortDesc,
        softwareVersion,
        uidId,
        rightId,
        archiveId,
        customerId,
        customerCardtypeId,
        blocked
    }
    #endregion

    /// <summary>
    /// ACCESS is 0, so a DB_TYPE field that is never assigned reads as ACCESS.
    /// </summary>
    public enum DB_TYPE
    {
        ACCESS,
        MS_SQL
    }

    #region Fields
    #region IDO360_CustomerTableMapping
    public enum CustomerTableMapping
    {
        mappingID,
        customerTableName,
        customerPrimaryKey,
        isReadOnly,
        extraConfigJSON
    }
    public enum DefaultCustomerField
    {
        firstName,
        lastName,
        sirOrMadam
    }
    public enum CustomerPreDefField
    {
        id,
        customerColumnName,
        val
    }
    /// <summary>
    /// Puts primaryKeyColumn at 0 and then the same fields that ESystemField lists, each one number
    /// higher. cardId is 1 here, but sys_cardId is 0 in ESystemField, so casting a value across
    /// does not match the fields.
    /// </summary>
    public enum RequiredCustomerFields
    {
        primaryKeyColumn,
        cardId,
        cardType,
        picture,
        createdByUser,
        createdDate,
        uid1,
        uid2,
        printedByUser,
        printedDate,
        emailAddr,
        signature
    }
    #endregion

    #region IDO360_RequiredField
    public enum RequiredFieldMatch
    {
        id,
        customerFieldName,
        fieldType,
        requiredFieldName
    }
    #endregion

    #region IDO360_CustomerTableReference
    public enum CustomerTableReference
    {
        referenceID,
        customerID,
        mappingID
    }
    #endregion

    #region IDO360_UserSettings
    public enum UserSettingsColumns
    {
        settingsId,
        userId,
        savedDataColumns
    }
    #endregion

    #region IDO360_License
    public enum LicenseTable
    {
        licenseId,
        hardwareid,
        license,
        date_reg,
        date_update,
        licenseSNR,
        commissionName
    }
    #endregion
    #endregion

    #region IDO360_SavedFilter
    public enum SavedFilterColumns
    {
        filterID,
        filterName,
        userID,
        isActive,
        filterJSON
    }
    #endregion

    #region IDO360_CardtypeCodingFile
    public enum ECardtypeSettings
    {
        cardTypeId,
        name,
        catId,
        settingsJSON
    }

    /// <summary>
    /// The member names match localeComponent's sys_ keys one for one. Enum.Parse on ToString
    /// crosses between the two enums, but their numbers differ.
    /// </summary>
    public enum ESystemField
    {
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
        sys_signature
    }
    #endregion

    #region IDO360_ColumnConfiguration
    public enum TableColumnConfiguration
    {
        columnConfigId,
        columnName,
        columnJSON
    }
    #endregion

    /// <summary>
    /// INT_PRIMARY_KEY is 0 and so the default. NVARCHAR sits at 9 after BLOB, not next to VARCHAR
    /// at 5.
    /// </summary>
    public enum DB_DataType
    {
        INT_PRIMARY_KEY,
        BIGINT_PRIMARY_KEY,
        INT,
        TINYINT,
        BIGINT,
        VARCHAR,
        VARCHAR_MAX,
        DATETIME,
        BLOB,
        NVARCHAR,
        NVARCHAR_MAX,
        BIT
    }

}
