-- The membership store: stands in for SQL Server's aspnetdb, which can't be had here.
-- Mono's System.Web.Security.SqliteMembershipProvider reads and writes this table; it creates none.
CREATE TABLE Users (
    pId CHAR(36) NOT NULL PRIMARY KEY,
    Username VARCHAR(255) NOT NULL,
    ApplicationName VARCHAR(255) NOT NULL,
    Email VARCHAR(128),
    Comment VARCHAR(128),
    Password VARCHAR(255) NOT NULL,
    PasswordQuestion VARCHAR(255),
    PasswordAnswer VARCHAR(255),
    IsApproved BOOLEAN,
    IsLockedOut BOOLEAN,
    CreationDate DATETIME,
    LastLoginDate DATETIME,
    LastActivityDate DATETIME,
    LastPasswordChangedDate DATETIME,
    LastLockedOutDate DATETIME,
    FailedPasswordAttemptCount INTEGER,
    FailedPasswordAttemptWindowStart DATETIME,
    FailedPasswordAnswerAttemptCount INTEGER,
    FailedPasswordAnswerAttemptWindowStart DATETIME,
    UNIQUE (Username, ApplicationName)
);
