-- FrameworkData: the small database the Framework.Data example and tests query.
-- MariaDB dialect, for the SQL Server stand-in (stubs/SqlServer), which loads it with stubs/start.sh.
DROP DATABASE IF EXISTS FrameworkData;
CREATE DATABASE FrameworkData;
USE FrameworkData;

CREATE TABLE T_ITEM (
  ITEM_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ITEM_NAME VARCHAR(100) NOT NULL
);
INSERT INTO T_ITEM (ITEM_NAME) VALUES ('Paracetamol 500 mg'), ('Ibuprofen 400 mg');

DELIMITER //
CREATE PROCEDURE S_T_ITEM_INSERT(OUT ITEM_ID INT, IN ITEM_NAME VARCHAR(100))
BEGIN
  INSERT INTO T_ITEM (ITEM_NAME) VALUES (ITEM_NAME);
  SET ITEM_ID = LAST_INSERT_ID();
END //
DELIMITER ;
