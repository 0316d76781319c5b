CREATE TABLE Tab_Item (ID integer PRIMARY KEY AUTOINCREMENT, Tst_VA, Tst_VB, Tst_VC, Tst_Pass, Tst_Tm datetime);
CREATE TABLE Tab_User (ID integer PRIMARY KEY AUTOINCREMENT, UserS, UserH, UserPwd, User_Priv integer);
INSERT INTO Tab_User (UserS, UserH, UserPwd, User_Priv) VALUES ('admin', 'admin', 'admin', 3);
