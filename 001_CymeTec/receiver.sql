-- The log receiver's database: the tables and stored procedures that ReceiverEngine and
-- SLFT1_1IncomingLogManager call. Written for the SQL Server stand-in (stubs/SqlServer), which
-- creates the tables in SQLite and runs each procedure's statements in order; a row a statement
-- returns sets the parameters named by its columns (the procedure's OUTPUT parameters).
-- Status ids are those of IncomingLogStates: 10 RECEIVED, 11 PARSING, 12 PARSED, 13 ERROR,
-- 14 DEPRECATED.

-- The client key pairs: a client's public key hash, the private key that opens its packages
-- (RSA key XML), and whether the key is still valid.
CREATE TABLE KeyManage (
  IDKeyManage INTEGER PRIMARY KEY AUTOINCREMENT,
  nvPublicKeyHash nvarchar(128) NOT NULL UNIQUE,
  nvPrivateKeyXML nvarchar(2000) NOT NULL,
  bValid bit NOT NULL DEFAULT 1
);

-- The list of excluded applications handed to the clients of a key, in base64, with its hash.
CREATE TABLE ClientExcludedApplication (
  nvPublicKeyHash nvarchar(128) NOT NULL PRIMARY KEY REFERENCES KeyManage (nvPublicKeyHash),
  ntExcludedApplication ntext NOT NULL,
  vcExcludedApplicationHash varchar(128) NOT NULL
);

-- The ActiveX controls each client leaves out, in the same form.
CREATE TABLE ClientExcludedActiveX (
  nvPublicKeyHash nvarchar(128) NOT NULL PRIMARY KEY REFERENCES KeyManage (nvPublicKeyHash),
  ntExcludedActiveX ntext NOT NULL,
  vcExcludedActiveXHash varchar(128) NOT NULL
);

-- The received packages, queued for parsing; the package itself is <IncomingFolder>/<hash>.rawlog.
CREATE TABLE IncomingFile (
  IDIncomingFile INTEGER PRIMARY KEY AUTOINCREMENT,
  vcIncomingFileHash varchar(66) NOT NULL,
  IDStatus int NOT NULL,
  IDPriority int NOT NULL,
  nvPublicKeyHash nvarchar(128) NOT NULL,
  vcIncomingFileSenderIP varchar(50),
  inErrorRowNum int NOT NULL DEFAULT 0,
  vcErrorMessage nvarchar(4000),
  dtReceived datetime NOT NULL DEFAULT CURRENT_TIMESTAMP,
  dtStatus datetime NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE INDEX IX_IncomingFile_Hash ON IncomingFile (vcIncomingFileHash);
CREATE INDEX IX_IncomingFile_Queue ON IncomingFile (IDStatus, IDPriority);
GO

-- @p_inReturn: 0 the key is known and valid, 1 unknown, 2 known but no longer valid.
CREATE PROCEDURE prs_KeyManageCheckGet @p_nvPublicKeyHash nvarchar(128), @p_inReturn int OUTPUT
AS
SELECT CASE
         WHEN NOT EXISTS (SELECT 1 FROM KeyManage WHERE nvPublicKeyHash = @p_nvPublicKeyHash) THEN 1
         WHEN EXISTS (SELECT 1 FROM KeyManage WHERE nvPublicKeyHash = @p_nvPublicKeyHash AND bValid = 1) THEN 0
         ELSE 2
       END AS p_inReturn;
GO

CREATE PROCEDURE prs_KeyManagePriGet @p_nvPublicKeyHash nvarchar(128), @p_nvPrivateKeyXML nvarchar(2000) OUTPUT
AS
SELECT nvPrivateKeyXML AS p_nvPrivateKeyXML FROM KeyManage WHERE nvPublicKeyHash = @p_nvPublicKeyHash;
GO

CREATE PROCEDURE prs_ClientExcludedActiveXGet @p_nvPublicKeyHash nvarchar(128)
AS
SELECT ntExcludedActiveX, vcExcludedActiveXHash FROM ClientExcludedActiveX
WHERE nvPublicKeyHash = @p_nvPublicKeyHash;
GO

-- Queues a received package.
CREATE PROCEDURE prs_IncomingFileSet @p_IDStatus int, @p_IDPriority int, @p_nvPublicKeyHash nvarchar(128),
  @p_vcIncomingFileHash varchar(66), @p_vcIncomingFileSenderIP varchar(50)
AS
INSERT INTO IncomingFile (IDStatus, IDPriority, nvPublicKeyHash, vcIncomingFileHash, vcIncomingFileSenderIP)
VALUES (@p_IDStatus, @p_IDPriority, @p_nvPublicKeyHash, @p_vcIncomingFileHash, @p_vcIncomingFileSenderIP);
GO

-- Claims the next received package (highest priority, then oldest) for a parser: it becomes
-- PARSING and its row is returned. No row leaves the outputs empty.
CREATE PROCEDURE prs_IncomingFileGet @p_nvPublicKeyHash nvarchar(128) OUTPUT, @p_vcIncomingFileHash varchar(66) OUTPUT,
  @p_IDIncomingFile int OUTPUT, @p_inErrorRowNum int OUTPUT, @p_IDStatus int OUTPUT
AS
UPDATE IncomingFile SET IDStatus = 11, dtStatus = CURRENT_TIMESTAMP
WHERE IDIncomingFile = (SELECT IDIncomingFile FROM IncomingFile WHERE IDStatus = 10
                        ORDER BY IDPriority DESC, IDIncomingFile LIMIT 1)
RETURNING nvPublicKeyHash AS p_nvPublicKeyHash, vcIncomingFileHash AS p_vcIncomingFileHash,
          IDIncomingFile AS p_IDIncomingFile, inErrorRowNum AS p_inErrorRowNum, IDStatus AS p_IDStatus;
GO

-- Sets a package's state and error; without @p_inErrorRowNum its row number stays.
CREATE PROCEDURE prs_IncomingFileStatusSet @p_IDIncomingFile int, @p_IDStatus int, @p_vcErrorMessage nvarchar(4000) = NULL,
  @p_inErrorRowNum int = NULL
AS
UPDATE IncomingFile
SET IDStatus = @p_IDStatus, vcErrorMessage = @p_vcErrorMessage,
    inErrorRowNum = COALESCE(@p_inErrorRowNum, inErrorRowNum), dtStatus = CURRENT_TIMESTAMP
WHERE IDIncomingFile = @p_IDIncomingFile;
GO

-- Puts back in the queue the packages that a parser claimed and never finished (run while no
-- parser is working, e.g. when the parser starts).
CREATE PROCEDURE prs_IncomingFileSweeper
AS
UPDATE IncomingFile SET IDStatus = 10, dtStatus = CURRENT_TIMESTAMP WHERE IDStatus = 11;
GO

-- The excluded application list for the clients of a key: the list (base64) and its hash.
CREATE PROCEDURE prs_ClientExcludedApplicationGet @p_nvPublicKeyHash nvarchar(128)
AS
SELECT ntExcludedApplication, vcExcludedApplicationHash FROM ClientExcludedApplication
WHERE nvPublicKeyHash = @p_nvPublicKeyHash;
GO
