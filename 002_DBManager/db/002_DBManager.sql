-- MariaDB dialect (sql_mode=MSSQL), loaded by stubs/start.sh for the SQL Server stand-in.
-- DBManager's databases: LocalSqlPath.xml names MINEMEX_default_1 (Local_Main_SqlServer),
-- Local_SqlServer always opens DBPROERP_default, WebSqlPath.xml names MINEMEX_Cloud
-- (Cloud_SqlServer) and Cloud_SqlServer_1 adds "_1". Other parts' scripts may add their own
-- tables to these databases, so they are created if absent and only 002's own tables are rebuilt here.
-- DBManager_Keys is 002's alone: the key jobs (drop and rebuild every PK and FK, identity insert)
-- run there, away from the tables other parts' jobs read at the same time.
CREATE DATABASE IF NOT EXISTS MINEMEX_default_1;
CREATE DATABASE IF NOT EXISTS DBPROERP_default;
CREATE DATABASE IF NOT EXISTS MINEMEX_Cloud;
CREATE DATABASE IF NOT EXISTS MINEMEX_Cloud_1;

USE MINEMEX_default_1;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('MINEMEX_default_1', 1);
-- trigger key rows read by Cloud_MineMex
CREATE TABLE IF NOT EXISTS T_Triger_pk1 (Table_name nvarchar(50) NULL, id_pk1 nvarchar(50) NULL, Op_Type nvarchar(20) NULL);

USE DBPROERP_default;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('DBPROERP_default', 1);

USE MINEMEX_Cloud;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('MINEMEX_Cloud', 1);
-- made by Cloud_SqlServer.Create_Tables, so each run starts without it
DROP TABLE IF EXISTS Barnsh_Melrono_TAble;
-- the branch tables the branch sync (001's Melrono_Tabuls) copies here: the branch's columns, then Branch_no
DROP TABLE IF EXISTS T_Unit, T_Items;
CREATE TABLE T_Unit (Unit_ID int NOT NULL, Arb_Des nvarchar(100) NULL, Branch_no int NOT NULL, PRIMARY KEY (Unit_ID, Branch_no));
CREATE TABLE T_Items (Itm_No nvarchar(50) NOT NULL, Vat_Types_Symbol nvarchar(5) NULL, Branch_no int NOT NULL, PRIMARY KEY (Itm_No, Branch_no));

USE MINEMEX_Cloud_1;
DROP TABLE IF EXISTS T_DBInfo;
CREATE TABLE T_DBInfo (Id int AUTO_INCREMENT PRIMARY KEY, DB_Name nvarchar(50) NOT NULL, Is_Open bit NULL);
INSERT INTO T_DBInfo (DB_Name, Is_Open) VALUES ('MINEMEX_Cloud_1', 0);
-- made by Cloud_SqlServer_1.Create_Tables, so each run starts without them
DROP TABLE IF EXISTS Barnsh_Melrono_TAble, melrono_T_Server, Barnsh_Request;

DROP DATABASE IF EXISTS DBManager_Keys;
CREATE DATABASE DBManager_Keys CHARACTER SET utf8mb4;
USE DBManager_Keys;
CREATE TABLE T_Unit (Unit_ID int NOT NULL AUTO_INCREMENT, Arb_Des nvarchar(100) NULL,
  CONSTRAINT PK_T_Unit PRIMARY KEY (Unit_ID));
CREATE TABLE T_CATEGORY (CAT_ID int NOT NULL AUTO_INCREMENT, Arb_Des nvarchar(100) NULL,
  CONSTRAINT PK_T_CATEGORY PRIMARY KEY (CAT_ID));
-- the columns Cls_Select_Table.T_items reads; Itm_ID is an identity column outside the key
-- (MariaDB needs an index on it)
CREATE TABLE T_Items (Itm_ID int NOT NULL AUTO_INCREMENT, Itm_No nvarchar(50) NOT NULL, ItmCat int NULL,
  Arb_Des nvarchar(200) NULL, Eng_Des nvarchar(200) NULL, StartCost double NULL, AvrageCost double NULL, LastCost double NULL,
  Price1 double NULL, Price2 double NULL, Price3 double NULL, Price4 double NULL, Price5 double NULL, Price6 double NULL,
  Unit1 int NULL, UntPri1 double NULL, Pack1 double NULL, Unit2 int NULL, UntPri2 double NULL, Pack2 double NULL,
  Unit3 int NULL, UntPri3 double NULL, Pack3 double NULL, Unit4 int NULL, UntPri4 double NULL, Pack4 double NULL,
  Unit5 int NULL, UntPri5 double NULL, Pack5 double NULL, DefultUnit int NULL, DefultVendor nvarchar(50) NULL,
  OpenQty double NULL, QtyLvl double NULL, ItmLoc nvarchar(50) NULL, BarCod1 nvarchar(50) NULL, BarCod2 nvarchar(50) NULL,
  BarCod3 nvarchar(50) NULL, BarCod4 nvarchar(50) NULL, BarCod5 nvarchar(50) NULL, Lot int NULL, QtyMax double NULL,
  LrnExp int NULL, DMY int NULL, ItmTyp int NULL, DefPack int NULL, InvSaleStoped bit NULL, InvSaleReturnStoped bit NULL,
  InvPaymentStoped bit NULL, InvPaymentReturnStoped bit NULL, CompanyID int NULL, FirstCost double NULL,
  SerialKey nvarchar(50) NULL, ItemComm double NULL, TaxSales double NULL, TaxPurchas double NULL, InvEnterStoped bit NULL,
  InvOutStoped bit NULL, ItemDis double NULL, SecriptCeramicCombo int NULL, SecriptCeramic nvarchar(100) NULL,
  IsBalance bit NULL, IsPoints bit NULL, vSize1 double NULL, vSize2 double NULL, vSize3 double NULL, vSize4 double NULL,
  vSize5 double NULL, vSize6 double NULL, ProductionDate datetime NULL, ExpirationDate datetime NULL,
  KEY (Itm_ID), CONSTRAINT PK_T_Items PRIMARY KEY (Itm_No),
  CONSTRAINT FK_T_Items_T_CATERY FOREIGN KEY (ItmCat) REFERENCES T_CATEGORY (CAT_ID),
  CONSTRAINT FK_T_Items_T_Unit FOREIGN KEY (Unit1) REFERENCES T_Unit (Unit_ID),
  CONSTRAINT FK_T_Items_T_Unit1 FOREIGN KEY (Unit2) REFERENCES T_Unit (Unit_ID));
INSERT INTO T_Unit (Arb_Des) VALUES ('piece'), ('box');
INSERT INTO T_CATEGORY (Arb_Des) VALUES ('tools');
INSERT INTO T_Items (Itm_No, ItmCat, Arb_Des, Price1, Unit1, Pack1, Unit2, Pack2)
  VALUES ('A-1', 1, 'hammer', 12.5, 1, 1, 2, 10), ('A-2', 1, 'saw', 30, 1, 1, NULL, NULL);
-- a primary key over two columns, a unique constraint, and a foreign key over both key columns
-- (its columns named otherwise, so the rebuild must pair them by position)
CREATE TABLE T_ItemUnit (Itm_No nvarchar(50) NOT NULL, Unit_ID int NOT NULL, BarCode nvarchar(50) NULL,
  CONSTRAINT PK_T_ItemUnit PRIMARY KEY (Itm_No, Unit_ID), CONSTRAINT UQ_T_ItemUnit_BarCode UNIQUE (BarCode));
CREATE TABLE T_ItemPrice (Price_ID int NOT NULL, Item_No nvarchar(50) NOT NULL, Unit_No int NOT NULL, Price double NULL,
  CONSTRAINT PK_T_ItemPrice PRIMARY KEY (Price_ID),
  CONSTRAINT FK_T_ItemPrice_T_ItemUnit FOREIGN KEY (Item_No, Unit_No) REFERENCES T_ItemUnit (Itm_No, Unit_ID));
INSERT INTO T_ItemUnit VALUES ('A-1', 1, '6280001'), ('A-1', 2, '6280002');
INSERT INTO T_ItemPrice VALUES (1, 'A-1', 2, 120);
