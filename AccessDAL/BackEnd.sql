-- 数据库结构与初始数据
CREATE TABLE zz_UserRoles (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserRolesId INTEGER, UserRolesName TEXT);
CREATE TABLE zz_UserStates (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserStateId INTEGER, UserStateName TEXT);
CREATE TABLE zz_Users (ID INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, UserPwd TEXT, UserRolesId INTEGER, UserLogid TEXT,
    UserStateId INTEGER, LastLoginTime DATETIME, LastLoginIP TEXT, LoginTimes INTEGER, RegTime DATETIME, RegIP TEXT,
    Golds INTEGER, MessageCount INTEGER, Question TEXT, Answer TEXT, Experience INTEGER DEFAULT 0);
CREATE TABLE zz_ActivatCode (ID INTEGER PRIMARY KEY AUTOINCREMENT, ToUsersCode TEXT, ActivatCode TEXT, IssuanceTime DATETIME, IsAlive INTEGER);
CREATE TABLE zz_AdminStates (ID INTEGER PRIMARY KEY AUTOINCREMENT, AdminStatesId INTEGER, AdminStatesName TEXT);
CREATE TABLE zz_Admin (ID INTEGER PRIMARY KEY AUTOINCREMENT, AdminName TEXT, AdminLogId TEXT, AdminPwd TEXT, AdminStateId INTEGER,
    LastLoginTime DATETIME, LastLoginIP TEXT, LoginTimes INTEGER);
CREATE TABLE zz_ServersType (ID INTEGER PRIMARY KEY AUTOINCREMENT, ServersTypeId INTEGER, ServersName TEXT);
CREATE TABLE zz_ServersVer (ID INTEGER PRIMARY KEY AUTOINCREMENT, ServersVerId INTEGER, ServersVerName TEXT);
CREATE TABLE zz_MessageStates (Id INTEGER PRIMARY KEY AUTOINCREMENT, MessageStates INTEGER, MessageStateName TEXT);
CREATE TABLE zz_Message (ID INTEGER PRIMARY KEY AUTOINCREMENT, UID TEXT, ServersTypeId INTEGER, ServersVerId INTEGER, ServersName TEXT,
    ServersStartTime TEXT, ServersDescription TEXT, ServersQQ TEXT, IssuanceTime DATETIME, IssuanceIp TEXT, Url TEXT,
    MessageStates INTEGER DEFAULT 0);
CREATE TABLE zz_WebConfig (WebID TEXT, SiteName TEXT, ServersQQ TEXT, ServersPhone TEXT, WebDomain TEXT, url TEXT,
    isAllowReg INTEGER, isGiveGold INTEGER, golds INTEGER, experienceToGolds INTEGER, ratio INTEGER, isNeedConfirm INTEGER,
    notice TEXT, siteAdminTitle TEXT, isAllowAddMessage INTEGER, addMessageCount INTEGER, mainNotice TEXT);
CREATE TABLE zz_Email (WebID TEXT, MailHost TEXT, MailPort INTEGER, MailCome TEXT, UserName TEXT, MailPassWord TEXT, MailEnablessl INTEGER);

INSERT INTO zz_UserRoles (UserRolesId, UserRolesName) VALUES (1, '普通会员');
INSERT INTO zz_UserStates (UserStateId, UserStateName) VALUES (1, '正常'), (2, '封停'), (3, '未激活');
INSERT INTO zz_AdminStates (AdminStatesId, AdminStatesName) VALUES (1, '正常');
INSERT INTO zz_ServersType (ServersTypeId, ServersName) VALUES (1, '角色扮演'), (2, '动作'), (3, '策略');
INSERT INTO zz_ServersVer (ServersVerId, ServersVerName) VALUES (1, '1.0 版'), (2, '2.0 版'), (3, '3.0 版');
INSERT INTO zz_MessageStates (MessageStates, MessageStateName) VALUES (1, '普通'), (2, '置顶'), (3, '固定');
INSERT INTO zz_WebConfig VALUES ('1', '开服网', '', '', 'localhost', 'http://localhost', 1, 0, 0, 0, 0, 1, '', '开服网后台', 1, 10, '');
-- 邮件经本机的 SMTP 服务器发送
INSERT INTO zz_Email VALUES ('1', 'localhost', 2525, 'noreply@localhost', '', '', 0);
