-- WEBADMIN database on MariaDB: the tables and procedures that the My Info page reads.
CREATE TABLE IF NOT EXISTS tblUserDetails (
    sUserId VARCHAR(50) NOT NULL, sGroupId VARCHAR(50) NOT NULL,
    SAFName VARCHAR(100), SALName VARCHAR(100), SAPAN VARCHAR(20), SAOccupation VARCHAR(100),
    SADOB VARCHAR(20) COMMENT 'day/month/year',
    sAddress1 VARCHAR(200), sAddress2 VARCHAR(200), sAddress3 VARCHAR(200),
    sCountry VARCHAR(100), sState VARCHAR(100), sCity VARCHAR(100), sPIN VARCHAR(10),
    sPhoneNo VARCHAR(20), sPhoneNoOff VARCHAR(20), sMobile VARCHAR(20),
    sFax VARCHAR(20), sFaxOff VARCHAR(20), sEmail VARCHAR(100),
    sSoleAppId VARCHAR(50), s2ndAppId VARCHAR(50), s3rdAppId VARCHAR(50),
    A2FName VARCHAR(100), A2LName VARCHAR(100), A2PAN VARCHAR(20),
    A3FName VARCHAR(100), A3LName VARCHAR(100), A3PAN VARCHAR(20),
    sGuardianFName VARCHAR(100), sGuardianLName VARCHAR(100), sGuardianPAN VARCHAR(20),
    sGuardianDOB VARCHAR(20), sGuardianAddress VARCHAR(300), sGuardianForm60 CHAR(1),
    s1stAppForm60 CHAR(1), s2ndAppForm60 CHAR(1), s3rdAppForm60 CHAR(1), sKYC CHAR(1),
    sNomineeFName VARCHAR(100), sNomineeLName VARCHAR(100), sNomineeRelation VARCHAR(50),
    sNomineeDOB VARCHAR(20), sNomineeAddress VARCHAR(300),
    sPAYMEC CHAR(1), sPAYMECCode VARCHAR(20), sUSERCAMSPAYMEC VARCHAR(20),
    PRIMARY KEY (sUserId, sGroupId)
);

CREATE TABLE IF NOT EXISTS tblBankDetails (
    sSoleAppId VARCHAR(50) NOT NULL, sBankName VARCHAR(100), sAccountNo VARCHAR(30),
    sAccountType VARCHAR(30), sBranch VARCHAR(100), sCity VARCHAR(100),
    sIFSCCode VARCHAR(20), sMICRCode VARCHAR(20), sDefaultAccount CHAR(1)
);

CREATE TABLE IF NOT EXISTS tblMFContactDetails (
    sUserId VARCHAR(50) NOT NULL, sAMC VARCHAR(100), sFolioNo VARCHAR(30),
    sEmail VARCHAR(100), sMobile VARCHAR(20)
);

DELIMITER //
CREATE OR REPLACE PROCEDURE stp_GetUserDetails(IN p_UserId VARCHAR(50), IN p_GroupId VARCHAR(50))
BEGIN
    SELECT * FROM tblUserDetails WHERE sUserId = p_UserId AND sGroupId = p_GroupId;
END//

CREATE OR REPLACE PROCEDURE stp_GetUserBankDetails(IN p_SoleAppId VARCHAR(50))
BEGIN
    SELECT sBankName, sAccountNo, sAccountType, sBranch, sCity, sIFSCCode, sMICRCode, sDefaultAccount
    FROM tblBankDetails WHERE sSoleAppId = p_SoleAppId;
END//

CREATE OR REPLACE PROCEDURE stp_GetAdditionalContactDetails(IN p_UserId VARCHAR(50))
BEGIN
    SELECT sAMC, sFolioNo, sEmail, sMobile FROM tblMFContactDetails WHERE sUserId = p_UserId;
END//
DELIMITER ;
