-- MariaDB dialect (sql_mode=MSSQL), loaded by stubs/start.sh for the SQL Server stand-in.
-- DBManager's databases: LocalSqlPath.xml names MINEMEX_default_1 (Local_Main_SqlServer),
-- Local_SqlServer always opens DBPROERP_default, WebSqlPath.xml names MINEMEX_Cloud
-- (Cloud_SqlServer) and Cloud_SqlServer_1 adds "_1". Other parts' scripts may add their own
-- tables to these databases, so they are created if absent and only T_DBInfo is rebuilt here.
CREATE DATABASE IF NOT EXISTS MINEMEX_default_1;
CREATE DATABASE IF NOT EXISTS DBPROERP_default;
CREATE DATABASE IF NOT EXISTS MINEMEX_Cloud;
CREATE DATABASE IF NOT EXISTS MINEMEX_Cloud_1;

USE MINEMEX_default_1;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('MINEMEX_default_1', 1);

USE DBPROERP_default;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('DBPROERP_default', 1);

USE MINEMEX_Cloud;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('MINEMEX_Cloud', 1);

USE MINEMEX_Cloud_1;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('MINEMEX_Cloud_1', 0);
