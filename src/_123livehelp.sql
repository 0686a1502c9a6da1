-- The 123livehelp module's table and stored procedures (MariaDB). CreatedByUserName comes from
-- the host's Users table.
CREATE TABLE IF NOT EXISTS YourCompany_123livehelp
(
    ItemId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ModuleId INT NOT NULL,
    Content LONGTEXT NOT NULL,
    CreatedByUser INT NOT NULL,
    CreatedDate DATETIME NOT NULL,
    INDEX IX_YourCompany_123livehelp_ModuleId (ModuleId)
);

DELIMITER //

CREATE OR REPLACE PROCEDURE Get_123livehelps(IN pModuleId INT)
BEGIN
    SELECT t.ModuleId, t.ItemId, t.Content, t.CreatedByUser, t.CreatedDate, u.DisplayName AS CreatedByUserName
    FROM YourCompany_123livehelp t
    LEFT JOIN Users u ON u.UserID = t.CreatedByUser
    WHERE t.ModuleId = pModuleId
    ORDER BY t.ItemId;
END //

CREATE OR REPLACE PROCEDURE Get_123livehelp(IN pModuleId INT, IN pItemId INT)
BEGIN
    SELECT t.ModuleId, t.ItemId, t.Content, t.CreatedByUser, t.CreatedDate, u.DisplayName AS CreatedByUserName
    FROM YourCompany_123livehelp t
    LEFT JOIN Users u ON u.UserID = t.CreatedByUser
    WHERE t.ModuleId = pModuleId AND t.ItemId = pItemId;
END //

CREATE OR REPLACE PROCEDURE Add_123livehelp(IN pModuleId INT, IN pContent LONGTEXT, IN pUserId INT)
BEGIN
    INSERT INTO YourCompany_123livehelp (ModuleId, Content, CreatedByUser, CreatedDate)
    VALUES (pModuleId, pContent, pUserId, NOW());
END //

CREATE OR REPLACE PROCEDURE Update_123livehelp(IN pModuleId INT, IN pItemId INT, IN pContent LONGTEXT, IN pUserId INT)
BEGIN
    UPDATE YourCompany_123livehelp
    SET Content = pContent, CreatedByUser = pUserId, CreatedDate = NOW()
    WHERE ModuleId = pModuleId AND ItemId = pItemId;
END //

CREATE OR REPLACE PROCEDURE Delete_123livehelp(IN pModuleId INT, IN pItemId INT)
BEGIN
    DELETE FROM YourCompany_123livehelp WHERE ModuleId = pModuleId AND ItemId = pItemId;
END //

DELIMITER ;
