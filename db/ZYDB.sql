-- ZYDB, the main database of ZyDesk: tables, views, functions and stored procedures, as the
-- program's SQL text and row parsers use them. Plain T-SQL: run it with sqlcmd in an empty
-- database on SQL Server, or let stubs/SqlServer (the stand-in) load it. ZYDB.seed.sql follows.

-- ---------------------------------------------------------------- versions and messages
CREATE TABLE database_info (
    application VARCHAR(32) NOT NULL PRIMARY KEY,
    version INT NULL,
    revision INT NULL,
    major INT NULL,
    minor INT NULL,
    build INT NULL
)
GO
CREATE TABLE modules (
    id INT IDENTITY(1,1) PRIMARY KEY,
    modulename VARCHAR(255) NOT NULL,
    moduleversion VARCHAR(50) NOT NULL
)
GO
CREATE TABLE errorlevels (
    id INT IDENTITY(1,1) PRIMARY KEY,
    errorname VARCHAR(32) NOT NULL
)
GO
CREATE TABLE messages (
    id INT IDENTITY(1,1) PRIMARY KEY,
    moduleid INT NOT NULL,
    shortdescription VARCHAR(10) NULL,
    message VARCHAR(255) NULL,
    timestamp DATETIME NULL,
    expires INT NULL,
    errorlevel INT NULL
)
GO
CREATE TABLE zydesk_misc (
    misc_key VARCHAR(256) NOT NULL PRIMARY KEY,
    misc_value NVARCHAR(MAX) NULL
)
GO

-- ---------------------------------------------------------------- directory
-- usr holds every synchronised directory object (Person, Group, OrganizationGroup, Room,
-- Resource, HuntGroup, ZyCallQueue, Contact); member maps objects to the groups they are in.
CREATE TABLE usr (
    usr_id INT IDENTITY(1,1) PRIMARY KEY,
    dn NVARCHAR(256) NOT NULL,
    display_name NVARCHAR(256) NOT NULL DEFAULT '',
    smtp_address NVARCHAR(256) NULL,
    usr_type_name VARCHAR(32) NOT NULL DEFAULT 'Person',
    system_name VARCHAR(32) NULL,
    orig_system_name VARCHAR(32) NULL,
    pbx_id NVARCHAR(64) NULL,
    usrExtendedID INT NULL,
    usrLyncID INT NULL,
    is_hidden BIT NOT NULL DEFAULT 0,
    alias NVARCHAR(64) NULL,
    initials NVARCHAR(64) NULL,
    name NVARCHAR(128) NULL,
    surname NVARCHAR(128) NULL,
    title NVARCHAR(128) NULL,
    company NVARCHAR(128) NULL,
    department NVARCHAR(128) NULL,
    office NVARCHAR(128) NULL,
    city NVARCHAR(128) NULL,
    country NVARCHAR(64) NULL,
    postal_code NVARCHAR(32) NULL,
    state_province NVARCHAR(64) NULL,
    street_address NVARCHAR(256) NULL,
    nt_account NVARCHAR(64) NULL,
    nt_domain NVARCHAR(64) NULL,
    office_phonenumber NVARCHAR(64) NULL,
    home_phonenumber NVARCHAR(64) NULL,
    mobile_phonenumber NVARCHAR(64) NULL,
    pager_phonenumber NVARCHAR(64) NULL,
    fax_phonenumber NVARCHAR(64) NULL,
    short_phonenumber NVARCHAR(64) NULL,
    lync_phonenumber NVARCHAR(64) NULL,
    phoneType VARCHAR(32) NULL,
    routingPriority INT NULL
)
GO
CREATE TABLE member (
    usr_id INT NOT NULL,
    group_id INT NOT NULL
)
GO
CREATE VIEW usr_workset AS SELECT * FROM usr
GO
CREATE VIEW member_workset AS SELECT * FROM member
GO
CREATE TABLE usr_extended (
    usr_id INT NOT NULL PRIMARY KEY,
    thumbnailPhoto VARBINARY(MAX) NULL,
    keywordImport NVARCHAR(MAX) NULL,
    manager NVARCHAR(256) NULL,
    description NVARCHAR(MAX) NULL,
    info NVARCHAR(MAX) NULL
)
GO
CREATE TABLE usr_custom (
    usr_id INT NOT NULL PRIMARY KEY,
    custom01 NVARCHAR(256) NULL
)
GO
CREATE TABLE xdom_usr (
    usr_id INT NOT NULL PRIMARY KEY,
    mail_server NVARCHAR(256) NULL,
    mail_file NVARCHAR(256) NULL
)
GO
CREATE TABLE ocs_usr (
    usr_id INT NOT NULL PRIMARY KEY,
    sip_uri NVARCHAR(256) NULL,
    ip_phonenumber NVARCHAR(64) NULL,
    exchVMEnabled BIT NULL
)
GO
CREATE TABLE vtm_user (
    user_id NVARCHAR(64) NOT NULL PRIMARY KEY,
    telephone_number NVARCHAR(64) NULL
)
GO
-- The users who may log in to ZyDesk, with their 32-digit ZyDesk user id.
CREATE TABLE zydesk_user (
    user_id VARCHAR(32) NOT NULL PRIMARY KEY,
    usr_dn NVARCHAR(256) NOT NULL
)
GO
-- Custom users and groups kept by ZyDesk itself.
CREATE TABLE zydesk_usr (
    id INT IDENTITY(1,1) PRIMARY KEY,
    dn NVARCHAR(256) NOT NULL,
    displayname NVARCHAR(256) NOT NULL DEFAULT '',
    smtpaddress NVARCHAR(256) NULL,
    owner_dn NVARCHAR(256) NULL,
    showforme BIT NOT NULL DEFAULT 0,
    pbx_id NVARCHAR(64) NULL,
    alias NVARCHAR(64) NULL,
    initials NVARCHAR(64) NULL,
    name NVARCHAR(128) NULL,
    surname NVARCHAR(128) NULL,
    title NVARCHAR(128) NULL,
    company NVARCHAR(128) NULL,
    department NVARCHAR(128) NULL,
    office NVARCHAR(128) NULL,
    city NVARCHAR(128) NULL,
    country NVARCHAR(64) NULL,
    postalcode NVARCHAR(32) NULL,
    stateprovince NVARCHAR(64) NULL,
    streetaddress NVARCHAR(256) NULL,
    ntaccount NVARCHAR(64) NULL,
    ntdomain NVARCHAR(64) NULL,
    officephonenumber NVARCHAR(64) NULL,
    homephonenumber NVARCHAR(64) NULL,
    mobilephonenumber NVARCHAR(64) NULL,
    pagerphonenumber NVARCHAR(64) NULL,
    faxphonenumber NVARCHAR(64) NULL,
    short_phonenumber NVARCHAR(64) NULL,
    lync_phonenumber NVARCHAR(64) NULL
)
GO
CREATE TABLE zydesk_usr_alternative (
    usr_dn NVARCHAR(256) NOT NULL,
    atext NVARCHAR(MAX) NULL,
    akeywords NVARCHAR(MAX) NULL,
    ausr_dn NVARCHAR(256) NULL
)
GO
CREATE TABLE zydesk_usr_availability (
    zydesk_usr_id INT NOT NULL,
    group_dn NVARCHAR(256) NOT NULL
)
GO
CREATE TABLE zydesk_usr_location (
    zydesk_usr_id INT NOT NULL,
    group_dn NVARCHAR(256) NOT NULL
)
GO
CREATE TABLE zydesk_group (
    group_dn NVARCHAR(256) NOT NULL PRIMARY KEY,
    group_name NVARCHAR(256) NOT NULL,
    group_owner NVARCHAR(256) NULL
)
GO
CREATE TABLE zydesk_group_members (
    group_dn NVARCHAR(256) NOT NULL,
    member_dn NVARCHAR(256) NOT NULL
)
GO
CREATE TABLE zydesk_group_locations (
    group_dn NVARCHAR(256) NOT NULL,
    group_type INT NOT NULL,
    parent_group_dn NVARCHAR(256) NULL
)
GO
-- Extended directory fields: names and types of extra columns, and their values per user.
CREATE TABLE zydesk_usr_field_name (
    name_id INT IDENTITY(1,1) PRIMARY KEY,
    name VARCHAR(64) NOT NULL
)
GO
CREATE TABLE zydesk_usr_field_type (
    type_id INT IDENTITY(1,1) PRIMARY KEY,
    type VARCHAR(64) NOT NULL
)
GO
CREATE TABLE zydesk_usr_field_col (
    col_id INT IDENTITY(1,1) PRIMARY KEY,
    name_id INT NOT NULL,
    type_id INT NOT NULL
)
GO
CREATE TABLE zydesk_usr_field_data (
    data_id INT IDENTITY(1,1) PRIMARY KEY,
    col_id INT NOT NULL,
    usr_dn NVARCHAR(256) NOT NULL,
    data NVARCHAR(MAX) NULL
)
GO

-- ---------------------------------------------------------------- profiles and licence modules
CREATE TABLE zydesk_profile (
    profile_id INT IDENTITY(1,1) PRIMARY KEY,
    profile_name NVARCHAR(256) NOT NULL,
    group_sync_method INT NOT NULL DEFAULT 0,
    clienttimer_id INT NOT NULL DEFAULT 1
)
GO
-- access 1 grants the profile to a user or group dn, access 0 denies it.
CREATE TABLE zydesk_profile_usr_map (
    profile_id INT NOT NULL,
    usr_dn NVARCHAR(256) NOT NULL,
    access BIT NOT NULL DEFAULT 1
)
GO
CREATE TABLE zydesk_profile_sync_group_map (
    profile_id INT NOT NULL,
    dn NVARCHAR(256) NOT NULL
)
GO
CREATE TABLE zydesk_license_module (
    module_name VARCHAR(64) NOT NULL PRIMARY KEY,
    license_name VARCHAR(64) NOT NULL
)
GO
CREATE TABLE zydesk_profile_license_module_map (
    profile_id INT NOT NULL,
    module_name VARCHAR(64) NOT NULL
)
GO

-- ---------------------------------------------------------------- configuration
-- owner_id is a 32-digit user id, the all-zero id for the profile's user defaults, or a profile id.
CREATE TABLE zydesk_config_entries (
    owner_id VARCHAR(32) NOT NULL,
    authlevel INT NOT NULL DEFAULT 0,
    config_key INT NOT NULL,
    config_value NVARCHAR(MAX) NULL
)
GO
CREATE TABLE zydesk_config_endpoints_constrained (
    profile_id INT NOT NULL,
    endpoint_id INT NOT NULL,
    authlevel INT NOT NULL
)
GO
-- The settings of the services and of ZyDesk: one value per configuration, section and key.
CREATE TABLE configuration (
    conf_name NVARCHAR(256) NOT NULL,
    parent_section_name NVARCHAR(256) NULL,
    section_name NVARCHAR(256) NOT NULL,
    conf_key NVARCHAR(256) NOT NULL,
    conf_value NVARCHAR(MAX) NULL
)
GO
CREATE TABLE zydesk_call_action_profile (
    profile_id INT IDENTITY(1,1) PRIMARY KEY,
    profile_name NVARCHAR(256) NOT NULL
)
GO
CREATE TABLE zydesk_call_action_config (
    config_id INT IDENTITY(1,1) PRIMARY KEY,
    parent_id INT NULL,
    config_name VARCHAR(256) NOT NULL,
    profile_id INT NULL,
    owner_id VARCHAR(32) NULL
)
GO
CREATE TABLE zydesk_call_action_config_data (
    config_id INT NOT NULL,
    param VARCHAR(256) NOT NULL,
    value NVARCHAR(MAX) NULL
)
GO

-- ---------------------------------------------------------------- layouts
-- A layout set belongs to a profile and to a user (the all-zero user id marks the profile's own
-- sets); origin_layout_id names the set it was derived from.
CREATE TABLE zydesk_layout (
    layout_id VARCHAR(32) NOT NULL PRIMARY KEY,
    profile_id INT NOT NULL,
    user_id VARCHAR(32) NOT NULL,
    auth_level INT NOT NULL DEFAULT 0,
    layout_name NVARCHAR(256) NOT NULL,
    tag VARCHAR(32) NULL,
    pos INT NOT NULL DEFAULT 0,
    origin_layout_id VARCHAR(32) NULL
)
GO
CREATE TABLE zydesk_layout_items (
    layout_id VARCHAR(32) NOT NULL,
    layout_identifier VARCHAR(256) NOT NULL,
    layout_param NVARCHAR(MAX) NULL
)
GO

-- ---------------------------------------------------------------- languages
CREATE TABLE zydesk_language (
    language_id VARCHAR(32) NOT NULL PRIMARY KEY,
    language_name NVARCHAR(256) NOT NULL,
    deleted BIT NOT NULL DEFAULT 0,
    modified BIGINT NOT NULL DEFAULT 0
)
GO
CREATE TABLE zydesk_language_items (
    language_id VARCHAR(32) NOT NULL,
    language_identifier VARCHAR(256) NOT NULL,
    language_value NVARCHAR(MAX) NULL
)
GO
CREATE TABLE zydesk_language_identifiers (
    language_identifier VARCHAR(256) NOT NULL PRIMARY KEY
)
GO

-- ---------------------------------------------------------------- calendar and absences
CREATE TABLE system (
    system_id INT NOT NULL PRIMARY KEY,
    name NVARCHAR(64) NOT NULL
)
GO
CREATE TABLE device (
    device_id INT NOT NULL PRIMARY KEY,
    system_id INT NOT NULL
)
GO
CREATE TABLE entry (
    entry_id INT IDENTITY(1,1) PRIMARY KEY,
    usr_id INT NOT NULL,
    device_id INT NOT NULL DEFAULT 1,
    subject NVARCHAR(256) NOT NULL DEFAULT '',
    location NVARCHAR(256) NOT NULL DEFAULT '',
    label SMALLINT NOT NULL DEFAULT 0,
    source NVARCHAR(64) NOT NULL DEFAULT '',
    nwreason INT NULL,
    bookfreetime BIT NOT NULL DEFAULT 0,
    tentative BIT NOT NULL DEFAULT 0,
    vacation BIT NOT NULL DEFAULT 0,
    categories NVARCHAR(256) NULL
)
GO
CREATE TABLE entry_span (
    span_id INT IDENTITY(1,1) PRIMARY KEY,
    entry_id INT NOT NULL,
    startdatetime DATETIME NOT NULL,
    enddatetime DATETIME NOT NULL
)
GO
-- The participants of an appointment: a directory dn, and the name for one outside the directory.
CREATE TABLE entry_participant (
    entry_id INT NOT NULL,
    dn NVARCHAR(256) NOT NULL,
    display_name NVARCHAR(256) NULL
)
GO
CREATE TABLE xdom_entry (
    entry_id INT NOT NULL PRIMARY KEY,
    unid VARBINARY(MAX) NULL
)
GO
CREATE TABLE exch_data (
    exch_data_id INT IDENTITY(1,1) PRIMARY KEY,
    x_eid_long VARBINARY(MAX) NULL
)
GO
CREATE TABLE exch_entry_relation (
    entry_id INT NOT NULL,
    exch_data_id INT NOT NULL
)
GO
CREATE TABLE usr_absence_forward (
    usr_id INT NOT NULL PRIMARY KEY,
    enabled INT NOT NULL DEFAULT 0
)
GO
-- Address (http://host:port) of the calendar gateway that absences are distributed to; without
-- a row, distribution is off and absences stay local.
CREATE TABLE calendar_gateway (
    url NVARCHAR(256) NOT NULL
)
GO

-- ---------------------------------------------------------------- switch and contact centre
-- switch_globals has one row: where the statistics database (StatDB) is, the SIP server the
-- softphones register with, and the switch globals ZyDesk reads (041 SQLGlobalSettings); these
-- start as a fresh installation holds them: no queue manager, trunks or prefixes, no personal
-- queue, SIP trunk mode 1 and no limit on callback postpones (-1).
CREATE TABLE switch_globals (
    statDB_IP NVARCHAR(256) NULL,
    statDB_Port INT NULL,
    statDB_Instance NVARCHAR(64) NULL,
    statDB_Usr NVARCHAR(64) NULL,
    statDB_Pwd NVARCHAR(64) NULL,
    statDB_DbName NVARCHAR(64) NULL,
    SoftphoneServerIP NVARCHAR(256) NULL,
    SoftphoneServerPort INT NULL,
    SoftphoneServerProxy NVARCHAR(256) NULL,
    SoftphoneServerTransport NVARCHAR(16) NULL,
    QueueManagerIP NVARCHAR(256) NOT NULL DEFAULT '',
    QueueManagerPort INT NOT NULL DEFAULT 0,
    InternTrunk NVARCHAR(64) NOT NULL DEFAULT '',
    ExternTrunk NVARCHAR(64) NOT NULL DEFAULT '',
    LyncVmTrunk NVARCHAR(64) NOT NULL DEFAULT '',
    InternPrefix NVARCHAR(16) NOT NULL DEFAULT '',
    ExternPrefix NVARCHAR(16) NOT NULL DEFAULT '',
    InternAlwaysUseANumber BIT NOT NULL DEFAULT 0,
    ExternAlwaysUseANumber BIT NOT NULL DEFAULT 0,
    dialLanguage NVARCHAR(16) NOT NULL DEFAULT '',
    dialMoH NVARCHAR(64) NOT NULL DEFAULT '',
    personalQueueName NVARCHAR(64) NOT NULL DEFAULT '',
    personalQueueNumber NVARCHAR(64) NOT NULL DEFAULT '',
    redirectPersonal BIT NOT NULL DEFAULT 0,
    siptrunkModeID INT NOT NULL DEFAULT 1,
    emailSignature NVARCHAR(MAX) NOT NULL DEFAULT '',
    chatDisplayname NVARCHAR(256) NOT NULL DEFAULT '',
    sms_use_custom BIT NOT NULL DEFAULT 0,
    sms_custom_text NVARCHAR(MAX) NOT NULL DEFAULT '',
    maxCbPostpones INT NOT NULL DEFAULT -1
)
GO
CREATE TABLE switch_clienttimers (
    Clienttimer_Id INT IDENTITY(1,1) PRIMARY KEY,
    Clienttimer_Name NVARCHAR(64) NOT NULL,
    UnavailableTimeout INT NOT NULL DEFAULT 30,
    UnavailableAction_Id INT NOT NULL DEFAULT 2,
    UnavailableAction_Name NVARCHAR(64) NOT NULL DEFAULT 'Disconnect',
    ManualIdleTimeout INT NOT NULL DEFAULT 0,
    CampOnBusyTimeout INT NOT NULL DEFAULT 0,
    AllowCampAbort BIT NOT NULL DEFAULT 1,
    UseInactiveQueueCalls BIT NOT NULL DEFAULT 0,
    CallOfferTimeout INT NOT NULL DEFAULT 22,
    CallbackOfferTimeout INT NOT NULL DEFAULT 15,
    AnswerTimeout INT NOT NULL DEFAULT 30,
    TransferTimeout INT NOT NULL DEFAULT 20,
    DialTimeout INT NOT NULL DEFAULT 30,
    OnHoldTimeout INT NOT NULL DEFAULT 20,
    WarnUnmonitored BIT NOT NULL DEFAULT 0,
    WrapupOutbound INT NOT NULL DEFAULT 2,
    ReasonCodesTimeout INT NOT NULL DEFAULT 0
)
GO
CREATE TABLE switch_phones (
    usr_dn NVARCHAR(256) NOT NULL PRIMARY KEY,
    PhoneTypeID INT NOT NULL DEFAULT 0,
    broadworks_extension NVARCHAR(64) NULL,
    lyncVoice_extension NVARCHAR(64) NULL,
    lyncChat_extension NVARCHAR(64) NULL,
    xmpp_extension NVARCHAR(256) NULL,
    xmpp_password NVARCHAR(256) NULL,
    defaultVoiceHandler INT NOT NULL DEFAULT 0,
    softphone_Usr NVARCHAR(64) NULL,
    softphone_Pwd NVARCHAR(64) NULL,
    switch_siptrunk NVARCHAR(64) NULL,
    switch_extension NVARCHAR(64) NULL,
    zymo_siptrunk NVARCHAR(64) NULL,
    zymo_extension NVARCHAR(64) NULL,
    sip_callernumber NVARCHAR(64) NULL,
    sip_displayname NVARCHAR(256) NULL,
    sip_callernumber_intern NVARCHAR(64) NULL,
    sip_displayname_intern NVARCHAR(256) NULL,
    useNonPrimaryPBXline BIT NOT NULL DEFAULT 0,
    greetingFile NVARCHAR(256) NULL,
    listenGreeting BIT NOT NULL DEFAULT 0,
    doCallOffer BIT NOT NULL DEFAULT 0,
    maxChatsOnIdle INT NOT NULL DEFAULT 6,
    maxChatsOnBusy INT NOT NULL DEFAULT 6
)
GO
CREATE TABLE switch_siptrunk (
    siptrunk_id INT IDENTITY(1,1) PRIMARY KEY,
    name NVARCHAR(64) NOT NULL,
    department NVARCHAR(128) NULL,
    company NVARCHAR(128) NULL
)
GO
CREATE TABLE switch_queue (
    queue_id INT IDENTITY(1,1) PRIMARY KEY,
    name NVARCHAR(256) NOT NULL
)
GO
CREATE TABLE switch_queue_agents (
    queue_id INT NOT NULL,
    usr_dn NVARCHAR(256) NOT NULL
)
GO
CREATE TABLE wallboard_profile (
    id INT IDENTITY(1,1) PRIMARY KEY,
    name NVARCHAR(256) NOT NULL,
    newsDescription NVARCHAR(MAX) NULL
)
GO
CREATE TABLE wallboard_profile_queues (
    wallboardProfileId INT NOT NULL,
    queueId INT NOT NULL
)
GO
CREATE TABLE broadworks_usr_services (
    usr_id INT NOT NULL,
    service_name NVARCHAR(128) NOT NULL
)
GO

-- ---------------------------------------------------------------- chat history (message text is stored encrypted)
CREATE TABLE chat_message (
    id INT IDENTITY(1,1) PRIMARY KEY,
    timestamp DATETIME NOT NULL,
    owner NVARCHAR(256) NOT NULL,
    contact NVARCHAR(256) NOT NULL,
    sender NVARCHAR(256) NOT NULL,
    message NVARCHAR(MAX) NULL
)
GO

-- ================================================================ functions
-- Fields of the extended directory that hold a value for one user.
CREATE FUNCTION zydesk_usr_field_data_from_dn (@dn NVARCHAR(256))
RETURNS TABLE
AS
RETURN (
    SELECT d.data_id, d.usr_dn, d.data, d.col_id, n.name, t.type
    FROM zydesk_usr_field_data d
    INNER JOIN zydesk_usr_field_col c ON d.col_id = c.col_id
    INNER JOIN zydesk_usr_field_name n ON c.name_id = n.name_id
    INNER JOIN zydesk_usr_field_type t ON c.type_id = t.type_id
    WHERE d.usr_dn = @dn
)
GO
-- 1 when the custom user @zid is shown to @usr_dn: it has no availability groups, or @usr_dn is
-- a member of one of them.
CREATE FUNCTION zydeskUsrAvailableInGroup (@usr_dn NVARCHAR(256), @zid INT)
RETURNS INT
AS
BEGIN
    RETURN (SELECT CASE
        WHEN NOT EXISTS (SELECT 1 FROM zydesk_usr_availability a WHERE a.zydesk_usr_id = @zid) THEN 1
        WHEN EXISTS (SELECT 1 FROM zydesk_usr_availability a
                     INNER JOIN usr g ON g.dn = a.group_dn
                     INNER JOIN member m ON m.group_id = g.usr_id
                     INNER JOIN usr u ON u.usr_id = m.usr_id
                     WHERE a.zydesk_usr_id = @zid AND u.dn = @usr_dn) THEN 1
        ELSE 0 END)
END
GO
-- The groups a profile synchronises: every group when group_sync_method is 0, else the groups
-- named in zydesk_profile_sync_group_map.
CREATE FUNCTION zydesk_profile_group_ids_get (@pid INT)
RETURNS TABLE
AS
RETURN (
    SELECT g.usr_id AS id
    FROM usr g
    WHERE g.usr_type_name IN ('Group', 'OrganizationGroup')
      AND (NOT EXISTS (SELECT 1 FROM zydesk_profile p WHERE p.profile_id = @pid AND p.group_sync_method <> 0)
           OR g.dn IN (SELECT m.dn FROM zydesk_profile_sync_group_map m WHERE m.profile_id = @pid))
)
GO
-- The directory objects a user of the profile sees: all of them, or the members of the profile's
-- groups and the groups themselves. @usr_dn, @restrict and @restrict2 are accepted for the callers.
CREATE FUNCTION zydesk_profile_usr_dns_get_ext (@usr_dn NVARCHAR(256), @pid INT, @restrict INT, @restrict2 INT)
RETURNS TABLE
AS
RETURN (
    SELECT u.dn
    FROM usr u
    WHERE NOT EXISTS (SELECT 1 FROM zydesk_profile p WHERE p.profile_id = @pid AND p.group_sync_method <> 0)
       OR u.usr_id IN (SELECT id FROM zydesk_profile_group_ids_get(@pid))
       OR u.usr_id IN (SELECT m.usr_id FROM member m WHERE m.group_id IN (SELECT id FROM zydesk_profile_group_ids_get(@pid)))
)
GO
-- The profile whose settings a profile uses, and the database that holds it.
CREATE FUNCTION zydesk_profile_get_base (@pid INT)
RETURNS TABLE
AS
RETURN (SELECT @pid AS base_pid, DB_NAME() AS catalog)
GO

-- ================================================================ procedures
CREATE PROCEDURE switch_stat_globals
AS
SELECT TOP(1) statDB_IP, statDB_Port, statDB_Instance, statDB_Usr, statDB_Pwd, statDB_DbName FROM switch_globals
GO
-- The same settings in the order the services read them: server, port, database, user, password, instance.
CREATE PROCEDURE switch_adm_statDb
AS
SELECT TOP(1) statDB_IP, statDB_Port, statDB_DbName, statDB_Usr, statDB_Pwd, statDB_Instance FROM switch_globals
GO
-- The globals ZyDesk reads for a user (041 SQLGlobalSettings).
CREATE PROCEDURE switch_zydesk_globals @p_usr_dn NVARCHAR(256)
AS
SELECT TOP(1) SoftphoneServerIP, SoftphoneServerPort, SoftphoneServerProxy, SoftphoneServerTransport,
       QueueManagerIP, QueueManagerPort, InternTrunk, ExternTrunk, LyncVmTrunk, InternPrefix, ExternPrefix,
       InternAlwaysUseANumber, ExternAlwaysUseANumber, dialLanguage, dialMoH, personalQueueName, personalQueueNumber,
       redirectPersonal, siptrunkModeID, emailSignature, chatDisplayname, sms_use_custom, sms_custom_text, maxCbPostpones
FROM switch_globals
GO
CREATE PROCEDURE switch_zydesk_timers @p_profile_id INT
AS
SELECT t.Clienttimer_Id, t.Clienttimer_Name, t.UnavailableTimeout, t.UnavailableAction_Id, t.UnavailableAction_Name,
       t.ManualIdleTimeout, t.CampOnBusyTimeout, t.AllowCampAbort, t.UseInactiveQueueCalls, t.CallOfferTimeout,
       t.CallbackOfferTimeout, t.AnswerTimeout, t.TransferTimeout, t.DialTimeout, t.OnHoldTimeout, t.WarnUnmonitored,
       t.WrapupOutbound, t.ReasonCodesTimeout
FROM switch_clienttimers t
INNER JOIN zydesk_profile p ON p.clienttimer_id = t.Clienttimer_Id
WHERE p.profile_id = @p_profile_id
GO
CREATE PROCEDURE switch_zydesk_phones_6 @p_usr_dn NVARCHAR(256)
AS
SELECT PhoneTypeID, broadworks_extension, lyncVoice_extension, lyncChat_extension, xmpp_extension, xmpp_password,
       defaultVoiceHandler, softphone_Usr, softphone_Pwd, switch_siptrunk, switch_extension, zymo_siptrunk, zymo_extension,
       sip_callernumber, sip_displayname, sip_callernumber_intern, sip_displayname_intern, useNonPrimaryPBXline,
       greetingFile, listenGreeting, doCallOffer, maxChatsOnIdle, maxChatsOnBusy
FROM switch_phones WHERE usr_dn = @p_usr_dn
GO
CREATE PROCEDURE switch_zydesk_settingsUpdate @p_usr_dn NVARCHAR(256)
AS
SELECT sip_callernumber, sip_displayname, sip_callernumber_intern, sip_displayname_intern, doCallOffer
FROM switch_phones WHERE usr_dn = @p_usr_dn
GO
CREATE PROCEDURE switch_zydesk_listenGreeting @p_usr_dn NVARCHAR(256), @p_listenGreeting BIT
AS
UPDATE switch_phones SET listenGreeting = @p_listenGreeting WHERE usr_dn = @p_usr_dn
GO
-- The SIP trunk for a number: the one mapped to the department, else to the company, else none
-- (-1). Always one row.
CREATE PROCEDURE switch_zydesk_getSipTrunk @p_number NVARCHAR(64), @p_department NVARCHAR(128), @p_company NVARCHAR(128)
AS
BEGIN
    DECLARE @id INT
    DECLARE @name NVARCHAR(64)
    DECLARE @reason NVARCHAR(64)
    SELECT TOP(1) @id = siptrunk_id, @name = name FROM switch_siptrunk WHERE department = @p_department AND department <> ''
    SET @reason = 'department'
    IF @id IS NULL
    BEGIN
        SELECT TOP(1) @id = siptrunk_id, @name = name FROM switch_siptrunk WHERE company = @p_company AND company <> ''
        SET @reason = 'company'
    END
    IF @id IS NULL
        SELECT -1 AS siptrunk_id, '' AS name, 'no mapping' AS reason
    ELSE
        SELECT @id AS siptrunk_id, @name AS name, @reason AS reason
END
GO
CREATE PROCEDURE switch_zydesk_users_sharing_queues @p_dn NVARCHAR(256)
AS
SELECT DISTINCT a2.usr_dn
FROM switch_queue_agents a1
INNER JOIN switch_queue_agents a2 ON a1.queue_id = a2.queue_id
WHERE a1.usr_dn = @p_dn
GO
-- Broadworks services per user, for a list of ids written as '0, 5, 7'.
CREATE PROCEDURE zydesk_get_key_value_pair @keys VARCHAR(MAX)
AS
SELECT usr_id, service_name FROM broadworks_usr_services
WHERE ',' + REPLACE(@keys, ' ', '') + ',' LIKE '%,' + CONVERT(VARCHAR(16), usr_id) + ',%'
GO
CREATE PROCEDURE sel_broadworks_mapped_usr_services @usr_id INT
AS
SELECT service_name FROM broadworks_usr_services WHERE usr_id = @usr_id
GO

-- ---------------------------------------------------------------- directory
-- Callers by phone number: office, mobile and home numbers of directory users.
CREATE PROCEDURE sel_user_from_number_2 @number NVARCHAR(64), @exactSearch BIT = 1
AS
BEGIN
    DECLARE @pattern NVARCHAR(66)
    SET @pattern = @number
    IF @exactSearch = 0 SET @pattern = '%' + @number
    SELECT office_phonenumber AS telnr, display_name AS telname, dn AS umbox, surname AS lastname, name AS firstname,
           display_name AS name, office_phonenumber AS ext_number, 'Office' AS ext_type
    FROM usr WHERE office_phonenumber LIKE @pattern
    UNION ALL
    SELECT mobile_phonenumber, display_name, dn, surname, name, display_name, mobile_phonenumber, 'Mobile'
    FROM usr WHERE mobile_phonenumber LIKE @pattern
    UNION ALL
    SELECT home_phonenumber, display_name, dn, surname, name, display_name, home_phonenumber, 'Home'
    FROM usr WHERE home_phonenumber LIKE @pattern
END
GO
CREATE PROCEDURE zydesk_usr_phonevalues @usrdn NVARCHAR(256), @pid INT
AS
SELECT dn, office_phonenumber, pager_phonenumber, pbx_id, display_name, CONVERT(BIT, 0) AS insecuritywith,
       mobile_phonenumber, lync_phonenumber, short_phonenumber
FROM usr
WHERE usr_type_name = 'Person' AND dn IN (SELECT dn FROM zydesk_profile_usr_dns_get_ext(@usrdn, @pid, 1, 1))
GO
CREATE PROCEDURE zydesk_usr_field_col_get
AS
SELECT c.col_id, n.name, t.type
FROM zydesk_usr_field_col c
INNER JOIN zydesk_usr_field_name n ON c.name_id = n.name_id
INNER JOIN zydesk_usr_field_type t ON c.type_id = t.type_id
ORDER BY c.col_id
GO
CREATE PROCEDURE zydesk_usr_field_col_ins @type VARCHAR(64), @name VARCHAR(64)
AS
BEGIN
    IF NOT EXISTS (SELECT 1 FROM zydesk_usr_field_name WHERE name = @name)
        INSERT INTO zydesk_usr_field_name (name) VALUES (@name)
    IF NOT EXISTS (SELECT 1 FROM zydesk_usr_field_type WHERE type = @type)
        INSERT INTO zydesk_usr_field_type (type) VALUES (@type)
    INSERT INTO zydesk_usr_field_col (name_id, type_id)
    SELECT n.name_id, t.type_id FROM zydesk_usr_field_name n, zydesk_usr_field_type t
    WHERE n.name = @name AND t.type = @type
      AND NOT EXISTS (SELECT 1 FROM zydesk_usr_field_col c WHERE c.name_id = n.name_id AND c.type_id = t.type_id)
END
GO
CREATE PROCEDURE zydesk_usr_field_col_del @type VARCHAR(64), @name VARCHAR(64)
AS
BEGIN
    DELETE FROM zydesk_usr_field_data WHERE col_id IN (
        SELECT c.col_id FROM zydesk_usr_field_col c
        INNER JOIN zydesk_usr_field_name n ON c.name_id = n.name_id
        INNER JOIN zydesk_usr_field_type t ON c.type_id = t.type_id
        WHERE n.name = @name AND t.type = @type)
    DELETE FROM zydesk_usr_field_col WHERE col_id IN (
        SELECT c.col_id FROM zydesk_usr_field_col c
        INNER JOIN zydesk_usr_field_name n ON c.name_id = n.name_id
        INNER JOIN zydesk_usr_field_type t ON c.type_id = t.type_id
        WHERE n.name = @name AND t.type = @type)
END
GO

-- ---------------------------------------------------------------- profiles and licence modules
CREATE PROCEDURE zydesk_profile_get_license_modules @pid INT
AS
SELECT m.profile_id, l.module_name, l.license_name
FROM zydesk_profile_license_module_map m
INNER JOIN zydesk_license_module l ON l.module_name = m.module_name
WHERE m.profile_id = @pid
ORDER BY l.module_name
GO
CREATE PROCEDURE zydesk_profile_get_all_license_modules @pid INT
AS
SELECT @pid AS profile_id, module_name, license_name FROM zydesk_license_module ORDER BY module_name
GO

-- ---------------------------------------------------------------- configuration
CREATE PROCEDURE zydesk_config_entries_get @pid INT, @owner_id VARCHAR(32), @authlevel INT
AS
SELECT owner_id, config_key, config_value
FROM zydesk_config_entries
WHERE owner_id = @owner_id AND authlevel = @authlevel
GO
CREATE PROCEDURE zydesk_config_entry_upd @pid INT, @owner_id VARCHAR(32), @authlevel INT, @conf_key INT, @conf_val NVARCHAR(MAX)
AS
BEGIN
    UPDATE zydesk_config_entries SET config_value = @conf_val
    WHERE owner_id = @owner_id AND authlevel = @authlevel AND config_key = @conf_key
    IF @@ROWCOUNT = 0
        INSERT INTO zydesk_config_entries (owner_id, authlevel, config_key, config_value)
        VALUES (@owner_id, @authlevel, @conf_key, @conf_val)
END
GO
CREATE PROCEDURE zydesk_config_endpoints_get @pid INT
AS
SELECT profile_id AS owner_id, endpoint_id, authlevel
FROM zydesk_config_endpoints_constrained
WHERE profile_id = @pid
GO
CREATE PROCEDURE zydesk_config_endpoints_ins @pid INT, @owner_pid INT, @endpoint_id INT, @endpoint_authlevel INT
AS
INSERT INTO zydesk_config_endpoints_constrained (profile_id, endpoint_id, authlevel)
VALUES (@pid, @endpoint_id, @endpoint_authlevel)
GO
CREATE PROCEDURE zydesk_config_endpoints_del @pid INT, @owner_pid INT, @endpoint_id INT, @endpoint_authlevel INT
AS
DELETE FROM zydesk_config_endpoints_constrained
WHERE profile_id = @pid AND endpoint_id = @endpoint_id
GO
CREATE PROCEDURE sel_configuration @config_name NVARCHAR(256)
AS
SELECT conf_name, parent_section_name, section_name, conf_key, conf_value
FROM configuration WHERE conf_name = @config_name
ORDER BY section_name, conf_key
GO
CREATE PROCEDURE ins_upd_configuration @conf_name NVARCHAR(256), @section_name NVARCHAR(256), @conf_key NVARCHAR(256),
    @conf_value NVARCHAR(MAX), @parent_section_name NVARCHAR(256) = NULL
AS
BEGIN
    UPDATE configuration SET conf_value = @conf_value
    WHERE conf_name = @conf_name AND section_name = @section_name AND conf_key = @conf_key
    IF @@ROWCOUNT = 0
        INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value)
        VALUES (@conf_name, @parent_section_name, @section_name, @conf_key, @conf_value)
END
GO

-- ---------------------------------------------------------------- layouts
-- Columns in the order the layout parser builds a Layoutset from them.
CREATE PROCEDURE zydesk_layout_get_sets @pid INT, @user_id VARCHAR(32), @admin_level INT
AS
SELECT layout_id, profile_id, user_id, auth_level, layout_name, tag, pos, origin_layout_id
FROM zydesk_layout
WHERE profile_id = @pid AND (user_id = @user_id OR user_id = '00000000000000000000000000000000')
ORDER BY pos, layout_name
GO
CREATE PROCEDURE zydesk_layout_get_items @pid INT, @layoutid VARCHAR(32), @is_admin_set INT
AS
SELECT layout_identifier, layout_param FROM zydesk_layout_items WHERE layout_id = @layoutid
GO
CREATE PROCEDURE zydesk_layout_create @profile_id INT, @user_id VARCHAR(32), @auth_level INT, @layout_id VARCHAR(32),
    @layout_name NVARCHAR(256), @tag VARCHAR(32), @pos INT, @original_layout_id VARCHAR(32)
AS
INSERT INTO zydesk_layout (layout_id, profile_id, user_id, auth_level, layout_name, tag, pos, origin_layout_id)
VALUES (@layout_id, @profile_id, @user_id, @auth_level, @layout_name, @tag, @pos, @original_layout_id)
GO
CREATE PROCEDURE zydesk_layout_update_pos @pid INT, @lid VARCHAR(32), @pos INT, @auth_level INT
AS
UPDATE zydesk_layout SET pos = @pos WHERE profile_id = @pid AND layout_id = @lid
GO
CREATE PROCEDURE zydesk_layout_rename @pid INT, @lid VARCHAR(32), @name NVARCHAR(256), @auth_level INT
AS
UPDATE zydesk_layout SET layout_name = @name WHERE profile_id = @pid AND layout_id = @lid
GO
CREATE PROCEDURE zydesk_layout_del @pid INT, @lid VARCHAR(32), @auth_level INT
AS
BEGIN
    DELETE FROM zydesk_layout_items WHERE layout_id = @lid
    DELETE FROM zydesk_layout WHERE profile_id = @pid AND layout_id = @lid
END
GO
-- A user removes a set inherited from the profile: a hidden copy under the new id remembers it.
CREATE PROCEDURE zydesk_layout_del_inherited_set @pid INT, @auth_level INT, @orig_lid VARCHAR(32), @new_lid VARCHAR(32)
AS
INSERT INTO zydesk_layout (layout_id, profile_id, user_id, auth_level, layout_name, tag, pos, origin_layout_id)
SELECT @new_lid, profile_id, user_id, @auth_level, '_HIDDEN_' + layout_name, tag, pos, @orig_lid
FROM zydesk_layout WHERE profile_id = @pid AND layout_id = @orig_lid
GO
CREATE PROCEDURE zydesk_layout_del_user_inherited_set @pid INT, @userid VARCHAR(32)
AS
DELETE FROM zydesk_layout WHERE profile_id = @pid AND user_id = @userid AND CHARINDEX('_HIDDEN_', layout_name) > 0
GO
-- Removes items whose set no longer exists.
CREATE PROCEDURE zydesk_layout_cleanup @pid INT, @userid VARCHAR(32)
AS
DELETE FROM zydesk_layout_items WHERE layout_id NOT IN (SELECT layout_id FROM zydesk_layout)
GO

-- ---------------------------------------------------------------- languages
CREATE PROCEDURE zydesk_language_sel_languages
AS
SELECT language_id, language_name, modified, deleted FROM zydesk_language ORDER BY language_name
GO
CREATE PROCEDURE zydesk_language_sel_items @languageId VARCHAR(32)
AS
SELECT language_id, language_identifier, language_value FROM zydesk_language_items
WHERE language_id = @languageId ORDER BY language_identifier
GO
CREATE PROCEDURE zydesk_language_sel_identifiers
AS
SELECT language_identifier FROM zydesk_language_identifiers ORDER BY language_identifier
GO
CREATE PROCEDURE zydesk_language_ins_identifier @identifierId VARCHAR(256)
AS
IF NOT EXISTS (SELECT 1 FROM zydesk_language_identifiers WHERE language_identifier = @identifierId)
    INSERT INTO zydesk_language_identifiers (language_identifier) VALUES (@identifierId)
GO
CREATE PROCEDURE zydesk_language_del_identifier @identifierId VARCHAR(256)
AS
BEGIN
    DELETE FROM zydesk_language_items WHERE language_identifier = @identifierId
    DELETE FROM zydesk_language_identifiers WHERE language_identifier = @identifierId
END
GO
CREATE PROCEDURE zydesk_language_ins_language @languageId VARCHAR(256), @languageName NVARCHAR(256), @deleted BIT, @modified BIGINT
AS
INSERT INTO zydesk_language (language_id, language_name, deleted, modified) VALUES (@languageId, @languageName, @deleted, @modified)
GO
CREATE PROCEDURE zydesk_language_upd_language @languageId VARCHAR(256), @languageName NVARCHAR(256), @deleted BIT, @modified BIGINT
AS
UPDATE zydesk_language SET language_name = @languageName, deleted = @deleted, modified = @modified WHERE language_id = @languageId
GO
CREATE PROCEDURE zydesk_language_del_items @languageId VARCHAR(256)
AS
DELETE FROM zydesk_language_items WHERE language_id = @languageId
GO
CREATE PROCEDURE zydesk_language_ins_item @languageId VARCHAR(32), @identifier VARCHAR(256), @languageValue NVARCHAR(MAX)
AS
INSERT INTO zydesk_language_items (language_id, language_identifier, language_value) VALUES (@languageId, @identifier, @languageValue)
GO

-- ---------------------------------------------------------------- absences (device 1 is ZyDesk's own calendar)
CREATE PROCEDURE absence_add @usr_id INT, @subject VARCHAR(256), @startdatetime DATETIME, @enddatetime DATETIME, @nwreason INT,
    @entry_id INT OUTPUT, @msg VARCHAR(256) OUTPUT
AS
BEGIN
    IF @enddatetime <= @startdatetime
    BEGIN
        SET @entry_id = 0
        SET @msg = 'Error: end before start'
        RETURN 1
    END
    INSERT INTO entry (usr_id, device_id, subject, source, nwreason) VALUES (@usr_id, 1, @subject, 'ZyDesk', @nwreason)
    SET @entry_id = SCOPE_IDENTITY()
    INSERT INTO entry_span (entry_id, startdatetime, enddatetime) VALUES (@entry_id, @startdatetime, @enddatetime)
    SET @msg = 'OK'
END
GO
-- With a calendar gateway the URL that creates the absence there comes back (the caller then
-- stores it with absence_add_entry); without one the absence is kept locally and 'OK' comes back.
CREATE PROCEDURE absence_add_url @usr_id INT, @subject NVARCHAR(256), @startdatetime DATETIME, @enddatetime DATETIME, @categories NVARCHAR(256)
AS
BEGIN
    DECLARE @gateway NVARCHAR(256)
    SELECT @gateway = url FROM calendar_gateway
    IF @gateway IS NOT NULL
    BEGIN
        SELECT CONCAT(@gateway, '/tgi-bin/absence/create?usr_id=', @usr_id, '&subject=', @subject,
            '&start=', CONVERT(VARCHAR(19), @startdatetime, 120), '&end=', CONVERT(VARCHAR(19), @enddatetime, 120), '&categories=', @categories) AS url
        RETURN
    END
    DECLARE @id INT
    INSERT INTO entry (usr_id, device_id, subject, source, nwreason, categories) VALUES (@usr_id, 1, @subject, 'ZyDesk', 0, @categories)
    SET @id = SCOPE_IDENTITY()
    INSERT INTO entry_span (entry_id, startdatetime, enddatetime) VALUES (@id, @startdatetime, @enddatetime)
    SELECT 'OK' AS url
END
GO
CREATE PROCEDURE absence_add_entry @usr_id INT, @subject NVARCHAR(256), @startdatetime DATETIME, @enddatetime DATETIME,
    @categories NVARCHAR(256), @unid NVARCHAR(256)
AS
BEGIN
    DECLARE @id INT
    INSERT INTO entry (usr_id, device_id, subject, source, nwreason, categories) VALUES (@usr_id, 1, @subject, 'ZyDesk', 0, @categories)
    SET @id = SCOPE_IDENTITY()
    INSERT INTO entry_span (entry_id, startdatetime, enddatetime) VALUES (@id, @startdatetime, @enddatetime)
    INSERT INTO xdom_entry (entry_id, unid) VALUES (@id, CONVERT(VARBINARY(MAX), @unid))
END
GO
CREATE PROCEDURE absence_get_usr_absence @usr_id INT, @limit INT, @offset INT, @begin DATETIME, @end DATETIME
AS
SELECT TOP(@limit) e.entry_id, e.subject, s.startdatetime, s.enddatetime
FROM entry e
INNER JOIN entry_span s ON e.entry_id = s.entry_id
WHERE e.usr_id = @usr_id AND e.nwreason IS NOT NULL AND s.enddatetime > @begin AND s.startdatetime < @end
ORDER BY s.startdatetime
GO
CREATE PROCEDURE absence_del @entry_id INT, @msg VARCHAR(256) OUTPUT
AS
BEGIN
    DELETE FROM entry_span WHERE entry_id = @entry_id
    DELETE FROM xdom_entry WHERE entry_id = @entry_id
    DELETE FROM entry WHERE entry_id = @entry_id
    SET @msg = 'OK'
END
GO
CREATE PROCEDURE absence_del_url @entry_id INT
AS
BEGIN
    DECLARE @gateway NVARCHAR(256), @unid NVARCHAR(256)
    SELECT @gateway = url FROM calendar_gateway
    SELECT @unid = CONVERT(NVARCHAR(256), unid) FROM xdom_entry WHERE entry_id = @entry_id
    IF @gateway IS NOT NULL AND @unid IS NOT NULL
    BEGIN
        SELECT CONCAT(@gateway, '/tgi-bin/absence/delete?unid=', @unid) AS url
        RETURN
    END
    DELETE FROM entry_span WHERE entry_id = @entry_id
    DELETE FROM xdom_entry WHERE entry_id = @entry_id
    DELETE FROM entry WHERE entry_id = @entry_id
    SELECT 'OK' AS url
END
GO
CREATE PROCEDURE absence_del_entry @usr_id INT, @entry_id INT
AS
BEGIN
    DELETE FROM entry_span WHERE entry_id IN (SELECT entry_id FROM entry WHERE entry_id = @entry_id AND usr_id = @usr_id)
    DELETE FROM xdom_entry WHERE entry_id IN (SELECT entry_id FROM entry WHERE entry_id = @entry_id AND usr_id = @usr_id)
    DELETE FROM entry WHERE entry_id = @entry_id AND usr_id = @usr_id
END
GO
-- Absences of the listed users (ids written as '0, 4, 9') between @from and @to.
CREATE PROCEDURE zydesk_select_available_from_ms @usr_ids VARCHAR(MAX), @from DATETIME, @to DATETIME
AS
SELECT e.usr_id, s.startdatetime, s.enddatetime
FROM entry e
INNER JOIN entry_span s ON e.entry_id = s.entry_id
WHERE e.nwreason IS NOT NULL AND s.enddatetime > @from AND s.startdatetime < @to
  AND ',' + REPLACE(@usr_ids, ' ', '') + ',' LIKE '%,' + CONVERT(VARCHAR(16), e.usr_id) + ',%'
ORDER BY e.usr_id, s.startdatetime
GO
CREATE PROCEDURE zydesk_usr_absence_calendar_forward_enabled @usr_id INT
AS
SELECT ISNULL((SELECT enabled FROM usr_absence_forward WHERE usr_id = @usr_id), 0) AS enabled
GO

-- ---------------------------------------------------------------- chat history
-- The messages of one owner from @from on, oldest first: timestamp, owner, contact, sender, text.
CREATE PROCEDURE chat_sel_messages @owner NVARCHAR(256), @from DATETIME
AS
SELECT timestamp, owner, contact, sender, message
FROM chat_message WHERE owner = @owner AND timestamp >= @from
ORDER BY timestamp, id
GO
CREATE PROCEDURE chat_add_message @timestamp DATETIME, @owner NVARCHAR(256), @contact NVARCHAR(256), @sender NVARCHAR(256), @message NVARCHAR(MAX)
AS
INSERT INTO chat_message (timestamp, owner, contact, sender, message) VALUES (@timestamp, @owner, @contact, @sender, @message)
GO
