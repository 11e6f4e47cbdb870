-- pbdatabase: the reporting console's database, its tables and columns as PBReports reads and
-- writes them (DBLoader's inserts, the LINQ to SQL classes of EventDataClassDataContext).
-- Columns without a name in an INSERT are given in the order the inserts list their values.
CREATE TABLE [EventId] (
    [EventGuid] uniqueidentifier NOT NULL PRIMARY KEY,
    [EventId] int NOT NULL,
    [Message] nvarchar(max) NULL
)
GO
CREATE TABLE [PBRule] (
    [RuleId] uniqueidentifier NOT NULL PRIMARY KEY,
    [RuleType] nvarchar(255) NULL,
    [RuleName] nvarchar(max) NULL,
    [RuleGuid] nvarchar(255) NULL,
    [Justification] nvarchar(max) NULL,
    [GPOName] nvarchar(max) NULL,
    [GPOGuid] nvarchar(255) NULL,
    [PrivilegesGranted] nvarchar(max) NULL
)
GO
CREATE TABLE [Application] (
    [AppId] uniqueidentifier NOT NULL PRIMARY KEY,
    [Application] nvarchar(max) NULL,
    [Version] nvarchar(255) NULL,
    [Hash] nvarchar(255) NULL,
    [Vendor] nvarchar(max) NULL,
    [ProductName] nvarchar(max) NULL,
    [Publisher] nvarchar(max) NULL,
    [OriginalFilename] nvarchar(max) NULL
)
GO
CREATE TABLE [PBUser] (
    [UserId] uniqueidentifier NOT NULL PRIMARY KEY,
    [UserName] nvarchar(255) NULL,
    [UserType] nvarchar(255) NULL,
    [UserSid] nvarchar(255) NULL
)
GO
CREATE TABLE [ActiveX] (
    [ActiveXId] uniqueidentifier NOT NULL PRIMARY KEY,
    [SourceURL] nvarchar(max) NULL,
    [Control] nvarchar(max) NULL,
    [CLSIDMIME] nvarchar(max) NULL,
    [Version] nvarchar(255) NULL
)
GO
CREATE TABLE [Events] (
    [EventUId] uniqueidentifier NOT NULL PRIMARY KEY,
    [EventGuid] uniqueidentifier NULL REFERENCES [EventId] ([EventGuid]),
    [UserId] uniqueidentifier NULL REFERENCES [PBUser] ([UserId]),
    [AppId] uniqueidentifier NULL REFERENCES [Application] ([AppId]),
    [TimeCreated] datetime NOT NULL,
    [Computer] nvarchar(255) NULL,
    [RuleId] uniqueidentifier NULL REFERENCES [PBRule] ([RuleId]),
    [Privilege] nvarchar(max) NULL,
    [EventRecordId] int NOT NULL,
    [Path] nvarchar(max) NULL,
    [Arguments] nvarchar(max) NULL,
    [ActiveXId] uniqueidentifier NULL REFERENCES [ActiveX] ([ActiveXId]),
    [Response] nvarchar(255) NULL,
    [Account] nvarchar(255) NULL
)
GO
CREATE TABLE [Exclusions] (
    [ExclusionId] uniqueidentifier NOT NULL PRIMARY KEY,
    [Application] nvarchar(max) NULL,
    [Publisher] nvarchar(max) NULL,
    [Flagged] nvarchar(max) NULL
)
GO
CREATE TABLE [LocalUsers] (
    [UserSid] nvarchar(255) NOT NULL,
    [Computer] nvarchar(255) NOT NULL,
    [UserName] nvarchar(255) NULL,
    [Domain] nvarchar(255) NULL,
    [AdminGroupMember] bit NULL,
    [LastUpdate] datetime NULL,
    PRIMARY KEY ([UserSid], [Computer])
)
GO
