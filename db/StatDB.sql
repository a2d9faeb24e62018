-- StatDB, the statistics database of ZyDesk: its version row and the call history of the
-- contact centre. Plain T-SQL, for sqlcmd on SQL Server or for stubs/SqlServer (the stand-in).
CREATE TABLE database_info (
    application VARCHAR(32) NOT NULL PRIMARY KEY,
    version INT NULL,
    revision INT NULL,
    major INT NULL,
    minor INT NULL,
    build INT NULL
)
GO
CREATE TABLE call_history (
    CallId NVARCHAR(64) NOT NULL PRIMARY KEY,
    StartTimeUTC DATETIME NOT NULL,
    Source NVARCHAR(64) NULL,
    Target NVARCHAR(64) NULL,
    Duration INT NOT NULL DEFAULT 0,
    RingTime INT NOT NULL DEFAULT 0,
    AnswerAttempts INT NOT NULL DEFAULT 0,
    AnswerQueueName NVARCHAR(256) NULL,
    AnswerQueueDn NVARCHAR(256) NULL,
    AnswerAgentFullname NVARCHAR(256) NULL,
    AnswerAgentDn NVARCHAR(256) NULL,
    AnswerPlace NVARCHAR(64) NULL,
    FinalQueueName NVARCHAR(256) NULL,
    FinalQueueDn NVARCHAR(256) NULL,
    FinalAgentFullname NVARCHAR(256) NULL,
    HoldAgentDn NVARCHAR(256) NULL,
    HoldAgentFullname NVARCHAR(256) NULL,
    KeySequence NVARCHAR(64) NULL,
    DispositionDetail NVARCHAR(256) NULL,
    MediaTypeName NVARCHAR(64) NULL,
    QueuehandlerName NVARCHAR(64) NULL,
    SocialTypeName NVARCHAR(64) NULL,
    ReceptionistDn NVARCHAR(256) NULL
)
GO
-- The calls a receptionist handled on the listed days ('2024-03-01,2024-03-02'), oldest first.
CREATE PROCEDURE zydesk_callhistory @p_DateList VARCHAR(MAX), @p_Receptionist NVARCHAR(256)
AS
SELECT CallId, StartTimeUTC, Source, Target, Duration, RingTime, AnswerAttempts, AnswerQueueName, AnswerQueueDn,
       AnswerAgentFullname, AnswerAgentDn, AnswerPlace, FinalQueueName, FinalQueueDn, FinalAgentFullname,
       HoldAgentDn, HoldAgentFullname, KeySequence, DispositionDetail, MediaTypeName, QueuehandlerName, SocialTypeName
FROM call_history
WHERE (ReceptionistDn = @p_Receptionist OR AnswerAgentDn = @p_Receptionist)
  AND ',' + @p_DateList + ',' LIKE '%,' + CONVERT(VARCHAR(10), StartTimeUTC, 120) + ',%'
ORDER BY StartTimeUTC
GO
