-- Stand-in for the DotNetNuke host's Users table, with the fixed signed-in user of the stand-in
-- site (stubs/site/Default.aspx).
CREATE TABLE IF NOT EXISTS Users
(
    UserID INT NOT NULL PRIMARY KEY,
    DisplayName VARCHAR(128) NOT NULL
);

REPLACE INTO Users (UserID, DisplayName) VALUES (1, 'Site Administrator');
