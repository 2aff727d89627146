-- Test rows: INV1 with every detail, O'Neil\ with little, GHOST with folios but no user row.
DELETE FROM tblUserDetails; DELETE FROM tblBankDetails; DELETE FROM tblMFContactDetails;
INSERT INTO tblUserDetails VALUES ('INV1', 'GRP1', 'Asha', 'Rao', 'ABCDE1234F', 'Engineer', '5/3/1990',
    '12 Lake Road', 'Near Park', 'Block B', 'India', 'Karnataka', 'Bengaluru', '560001',
    '080-111', '080-222', '9800000001', '080-333', '080-444', 'asha@example.com',
    'SA1', 'SA2', 'SA3', 'Ravi', 'Rao', 'PQRST5678K', 'Meera', 'Iyer', 'LMNOP1111Z',
    'Gopal', 'Rao', 'GGGGG2222G', '15/11/1965', '7 Hill View', 'N',
    'Y', 'N', '', 'Y', 'Kiran', 'Rao', 'Son', '1/12/2010', '12 Lake Road', 'N', 'HDFC0001', 'CHEQUE');
INSERT INTO tblUserDetails (sUserId, sGroupId, SAFName, sSoleAppId, sGuardianDOB, sPAYMEC, sUSERCAMSPAYMEC)
    VALUES ('O''Neil\\', 'GRP2', 'Bina', 'SA9', '', 'C', 'AUTO');
INSERT INTO tblBankDetails VALUES ('SA1', 'State Bank', '111222333', 'Savings', '', 'Mumbai', 'SBIN0001', '400002001', 'Y'),
    ('SA1', 'Canara Bank', '444555666', 'Current', 'Fort', 'Pune', 'CNRB0002', '411015002', 'N');
INSERT INTO tblMFContactDetails VALUES ('INV1', 'Alpha Mutual Fund', 'F-1001', 'asha@example.com', '9800000001'),
    ('GHOST', 'Beta Mutual Fund', 'F-2002', 'ghost@example.com', '9800000002');
