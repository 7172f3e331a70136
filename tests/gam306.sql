-- A GAM 3.0.6 database on PostgreSQL, schema gam: the tables and columns that the
-- reorganization to 4.0 and the two AppPrmName redundancy procedures read, with their keys.
CREATE SCHEMA gam;

CREATE TABLE gam.Session (RepId integer NOT NULL , SesToken CHAR(120) NOT NULL , SesURL VARCHAR(1000) , SesLastURL VARCHAR(1000) , SesOauthScope VARCHAR(1000) , PRIMARY KEY(RepId, SesToken));

CREATE TABLE gam.SessionHistory (RepId integer NOT NULL , SesHisToken CHAR(120) NOT NULL , SesHisURL VARCHAR(1000) , SesHisLastURL VARCHAR(1000) , SesHisOauthScope VARCHAR(1000) , PRIMARY KEY(RepId, SesHisToken));

CREATE TABLE gam.Auditory (RepId integer NOT NULL , AudId integer NOT NULL , AudSesRepId integer NOT NULL , AudSesToken CHAR(120) NOT NULL , AudDate timestamp without time zone NOT NULL , AudActId bigint NOT NULL , AudPgmName CHAR(254) NOT NULL , AudActKey1 bigint , AudActKey2 bigint , AudActKey3 bigint , AudActKey4 bigint , AudActPreDet VARCHAR(2048) , AudActCurDet VARCHAR(2048) , PRIMARY KEY(RepId, AudId));
CREATE INDEX IAUDITORY1 ON gam.Auditory (AudActId );

CREATE TABLE gam.Application (RepId integer NOT NULL , AppId bigint NOT NULL , AppName CHAR(254) NOT NULL , AppCliLocalLoginURL VARCHAR(1000) , AppCliSiteDomain VARCHAR(1000) , AppCliSiteURL VARCHAR(1000) , AppCliImageURL VARCHAR(1000) , PRIMARY KEY(RepId, AppId));

CREATE TABLE gam."User" (UserGUID CHAR(40) NOT NULL , UserNameSpace CHAR(60) NOT NULL , UserAutTypeName CHAR(60) NOT NULL , UserName VARCHAR(100) NOT NULL , UserEMail VARCHAR(100) NOT NULL , UserExtId VARCHAR(100) , UserPwd CHAR(254) NOT NULL , UserFirstName CHAR(60) , UserLastName CHAR(60) , UserBirthday date , UserGender CHAR(1) NOT NULL , UserPhone CHAR(254) , UserAddress CHAR(254) , UserAddress2 CHAR(254) , UserCity CHAR(254) , UserState CHAR(254) , CountryId CHAR(9) , UserPostCode CHAR(60) , UserLng CHAR(3) , UserTimeZone CHAR(60) , UserPhoto BYTEA , UserNotRcvInf BOOLEAN NOT NULL , UserIsBlk BOOLEAN NOT NULL , UserBlkLastDate timestamp without time zone , UserIsAct BOOLEAN NOT NULL , UserActKey CHAR(254) , UserActDate timestamp without time zone , UserNotChgPwd BOOLEAN NOT NULL , UserChgPwdNexLog BOOLEAN NOT NULL , UserPwdNevExp BOOLEAN NOT NULL , UserRecPwdKey CHAR(254) , UserRecPwdKeyExp timestamp without time zone , UserDateLastChgPwd timestamp without time zone , UserIsDlt BOOLEAN NOT NULL , UserDateLastAuth timestamp without time zone , UserCreDate timestamp without time zone , UserCreUser VARCHAR(250) , UserUpdDate timestamp without time zone , UserUpdUser VARCHAR(250) , UserURLImage VARCHAR(1000) , UserURLProf VARCHAR(1000) , UserDataReqComplete BOOLEAN NOT NULL , UserDataReqCompleteKey CHAR(254) , UserIsDevice BOOLEAN NOT NULL , PRIMARY KEY(UserGUID));
CREATE INDEX UUSERLOGIN ON gam."User" (UserNameSpace ,UserAutTypeName ,UserName ,UserIsDlt );
CREATE INDEX IUSERCOUNTRY ON gam."User" (CountryId );
CREATE INDEX UUSEREMAIL ON gam."User" (UserNameSpace ,UserAutTypeName ,UserEMail ,UserIsDlt );

CREATE TABLE gam.AppAuthReq (RepId integer NOT NULL , AppAuthReqId CHAR(40) NOT NULL , AppAuthReqRedirURL VARCHAR(1000) , PRIMARY KEY(RepId, AppAuthReqId));

CREATE TABLE gam.AppMenuOption (RepId integer NOT NULL , AppId bigint NOT NULL , AppMnuId bigint NOT NULL , AppMnuOptId bigint NOT NULL , AppMnuOptOrder smallint NOT NULL , PRIMARY KEY(RepId, AppId, AppMnuId, AppMnuOptId));

CREATE TABLE gam.AppPrm (RepId integer NOT NULL , AppId bigint NOT NULL , AppPrmGUID CHAR(40) NOT NULL , AppPrmName CHAR(254) NOT NULL , PRIMARY KEY(RepId, AppId, AppPrmGUID));

CREATE TABLE gam.RoleAppPrm (RepId integer , RoleId bigint , AppId bigint , AppPrmGUID CHAR(40) , RoleAppPrmToken CHAR(40) , AppPrmName CHAR(254) );

CREATE TABLE gam.UserAppPrm (RepId integer , UserGUID CHAR(40) , AppId bigint , AppPrmGUID CHAR(40) , UserAppPrmToken CHAR(40) , AppPrmName CHAR(254) );
