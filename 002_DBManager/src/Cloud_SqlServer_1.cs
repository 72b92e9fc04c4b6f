/*
 * Keeps one shared SQL Server connection and runs statements and queries through it. It also has
 * schema routines that drop all primary and foreign keys and later recreate them. A
 * ConnectionSqlServer overload must run first, because every other method uses con. The Remov_
 * methods save the key lists they read, and the matching create or OFF methods replay those lists,
 * so the order is Remov_FK, Remov_PK, then Creat_PK, then Creat_FK. Each call replaces cmd, da and
 * DataTable, so values held in those fields last only until the next call.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Xml;
using System.Data;

namespace DBManager
{
    public class Cloud_SqlServer_1
    {
        public SqlDataReader dr;
        /// <summary>
        /// Key lists filled by the Remov_ methods and replayed by Creat_PK_CONSTRAINT,
        /// Creat_FK_CONSTRAINT and ADD_PK_intty; each stays null until its Remov_ method runs.
        /// </summary>
        public DataTable dt_FK_CONSTRAINT, dt_PK_CONSTRAINT, dt_PK_intty;

        /// <summary>
        /// Connection string last built by a ConnectionSqlServer overload; empty until one runs.
        /// </summary>
        public string path = "";
        /// <summary>
        /// Used by every method that is not handed another connection; each ConnectionSqlServer
        /// call replaces it with a new, unopened instance.
        /// </summary>
        public SqlConnection con = new SqlConnection();
        public SqlDataAdapter da = new SqlDataAdapter();
        /// <summary>
        /// Result of the latest Fill_DataTable, Get_One_VAl or Get_One_VAlData call; each call
        /// assigns a fresh table.
        /// </summary>
        public DataTable DataTable = new DataTable();
        public SqlCommand cmd = new SqlCommand();
        //*-------------  الاتصال بداتا بيز
        public void ConnectionSqlServer(string PC_IP, string Server_Name, string Database_Name, string Username, string Password)
        {


            // Builds a SQL login string for a named instance; for example, PC_IP PC1 and
            // Server_Name SQLEXPRESS give server=PC1\SQLEXPRESS. The connection is only created
            // here, and the query methods open it on each call.
            path = "server=" + PC_IP + "\\" + Server_Name + ";database=" + Database_Name + ";trusted_connection=False ; User ID = " + Username + " ; Password= " + Password + " ";
            con = new SqlConnection(path);



        }
        /// <summary>
        /// Reads the connection parts from WebSqlPath.xml in the working directory instead of
        /// taking them as arguments.
        /// </summary>
        public void ConnectionSqlServer()
        {
            string PC_Name = "", Server_Name = "", DB_Name = "", User_Name = "", Passowrd = "";

            

                XmlDocument mydocument = new XmlDocument();

                // Throws if the file is missing or is not well-formed XML, before path or con
                // change.
                mydocument.Load("WebSqlPath.xml");

            // Only children of the SharedSV root are read, matched by exact name. Unknown elements
            // are ignored, a missing one leaves its part empty, and a repeated one keeps its last
            // value.
            XmlNodeList nodes = mydocument.SelectNodes("/SharedSV");
            XmlNodeList Node_Ch = nodes[0].ChildNodes;


            for (int i = 0; i < Node_Ch.Count; i++)
            {
                if (Node_Ch[i].Name == "PC_Name")
                    PC_Name = Node_Ch[i].InnerText;
                else if (Node_Ch[i].Name == "Server_Name")
                    Server_Name = Node_Ch[i].InnerText;
                
                else if (Node_Ch[i].Name == "DB_Name")
                    DB_Name = Node_Ch[i].InnerText;
                
                else if (Node_Ch[i].Name == "User_Name")
                    User_Name = Node_Ch[i].InnerText;
                
                else if (Node_Ch[i].Name == "Passowrd")
                    Passowrd = Node_Ch[i].InnerText;

            }

            // Writes the document back as loaded; nothing above modifies it.
            mydocument.Save("WebSqlPath.xml");


            // Appends _1 to the database name, so DB_Name Shop connects to Shop_1; the overload
            // with arguments uses the name as given.
            path = "server=" + PC_Name + "\\" + Server_Name + ";database=" + DB_Name + "_1" + ";trusted_connection=False ; User ID = " + User_Name + " ; Password= " + Passowrd + " ";
            con = new SqlConnection(path);
        }
        //*-------------  الاتصال بداتا بيز



        //*-------------  دوال الجداول
        public int dbExcutNunQury(string sql, SqlConnection db_con = null, SqlTransaction tr = null)
        {
            // Returns ExecuteNonQuery's count of affected rows, which is -1 for statements such as
            // CREATE TABLE and ALTER TABLE.
            int n = 0;

            try
            {
                // With a caller's connection the command runs on it as is. The caller owns that
                // connection and must have it open, tr if given must belong to it, and the
                // connection is left open.
                if (db_con != null)
                {
                    cmd = new SqlCommand(sql, db_con, tr);
                    n = cmd.ExecuteNonQuery();
                }

                else
                {
                    // Closes the shared connection first so Open never meets an already open
                    // connection, then opens and closes it around this one command.
                    if (con.State == ConnectionState.Open)
                        con.Close();

                    con.Open();



                    cmd = new SqlCommand(sql, con, tr);
                    n = cmd.ExecuteNonQuery();

                    con.Close();

                }
            }
            catch (Exception)

            {
                // Rethrows unchanged; callers such as Create_Tables turn the error into a false
                // return.
                throw;
            }

            return n;
        }
        /// <summary>
        /// Runs a query on the shared connection and returns its rows in a new table, also stored
        /// in the DataTable field; on error it closes the connection and rethrows.
        /// </summary>
        public DataTable Fill_DataTable(string sql)
        {
            da = new SqlDataAdapter(sql, con);
            DataTable = new DataTable();
            if (con.State == ConnectionState.Open)
                con.Close();

            try
            {  
                con.Open();
                da.Fill(DataTable);
           
                con.Close();
                da.Dispose();
            }
            catch (Exception)
            {
                con.Close();
                da.Dispose();
                throw;
            }
            return DataTable;

        }
        /// <summary>
        /// Returns 1 when the first cell of the first row converts to true and 0 otherwise; a count
        /// of 3 gives 1 and 0 gives 0. A query error, no rows, a NULL cell or text such as abc that
        /// Convert.ToBoolean rejects also gives 0, so failure and false look the same.
        /// </summary>
        public int Get_One_VAl(string sql)
        {
            da = new SqlDataAdapter(sql, con);
            DataTable = new DataTable();
            if (con.State == ConnectionState.Open)
                con.Close();

            // Query errors are swallowed; DataTable then stays empty and the read below falls into
            // its catch.
            try
            {
                con.Open();
                da.Fill(DataTable);
                
                con.Close();
                da.Dispose();
            }
            catch (Exception)
            {
            }

            try
            {
                if (Convert.ToBoolean(DataTable.Rows[0][0]))
                {
                    return 1;
                }
                else
                    return 0;
            }
            catch
            {
                return 0;
            }

        }
        /// <summary>
        /// Returns the first cell of the first row as text. A NULL cell, no rows or a failed query
        /// all give an empty string, so that result does not tell them apart.
        /// </summary>
        public string Get_One_VAlData(string sql)
        {
            da = new SqlDataAdapter(sql, con);
            DataTable = new DataTable();
            if (con.State == ConnectionState.Open)
                con.Close();

            try
            {
                con.Open();
                da.Fill(DataTable);
                
                con.Close();
                da.Dispose();
            }
            catch (Exception)
            {
            }

            try
            {
                if (DataTable.Rows[0][0] != DBNull.Value)
                {
                    return Convert.ToString(DataTable.Rows[0][0]);
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }

        }





        /// <summary>
        /// Creates three bookkeeping tables in order and stops at the first failure, so if the
        /// first already exists the call returns false and the other two are not attempted.
        /// </summary>
        public Boolean Create_Tables()
        {
            String sql = "";

            try
            {

                sql = "CREATE TABLE [dbo].[melrono_T_Server](   [Is_Open][bit] NULL,  [Branch_no][int] NULL  ) ON[PRIMARY] ";
                dbExcutNunQury(sql);
            }
            catch
            {
                return false;
            }


            try
            {
                sql = "CREATE TABLE [dbo].[Barnsh_Melrono_TAble]( [Table_Name][nvarchar](50) NULL, [Id_PK_1][nvarchar](50) NULL, [Branch_No][int] NULL, [IS_ALL][nvarchar](5) NULL ) ON[PRIMARY]  ";
                dbExcutNunQury(sql);
            }
            catch
            {
                return false;
            }

            try
            {
                sql = "CREATE TABLE [dbo].[Barnsh_Request]( [Branch_no][int] NULL, [state][bit] NULL ) ON[PRIMARY]";
                dbExcutNunQury(sql);
            }
            catch
            {
                return false;
            }


            return true;
        }
        /// <summary>
        /// Must run before Remov_PK_CONSTRAINT, since SQL Server refuses to drop a primary key that
        /// a foreign key still references.
        /// </summary>
        public Boolean Remov_FK_CONSTRAINT()
        {
            try
            {

                dt_FK_CONSTRAINT = new DataTable();
                // Lists each foreign key column with the primary key column it references, paired
                // by ORDINAL_POSITION through the d subquery. Ordering keeps each constraint's
                // rows together. In this select list, position 1 is the referencing column FKC and
                // position 4 is the referenced COLUMN_NAME.
                String sql = "select b.TABLE_NAME FK_TABLE_NAME,b.COLUMN_NAME FKC,a.CONSTRAINT_NAME ,a.UNIQUE_CONSTRAINT_NAME,d.COLUMN_NAME,d.TABLE_NAME " +
                            "from INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS a,INFORMATION_SCHEMA.KEY_COLUMN_USAGE b, " +
                            "(select b.COLUMN_NAME, a.TABLE_NAME, b.CONSTRAINT_NAME, b.ORDINAL_POSITION " +
                            "from INFORMATION_SCHEMA.TABLE_CONSTRAINTS a," +
                            "INFORMATION_SCHEMA.KEY_COLUMN_USAGE b " +
                            "where a.TABLE_CATALOG = b.TABLE_CATALOG " +
                           "and a.TABLE_NAME = b.TABLE_NAME " +
                            "and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME " +
                           "and a.CONSTRAINT_TYPE = 'PRIMARY KEY' ) d " +
                            "where a.CONSTRAINT_NAME = b.CONSTRAINT_NAME " +
                            "and a.UNIQUE_CONSTRAINT_NAME = d.CONSTRAINT_NAME " +
                            "and b.ORDINAL_POSITION = d.ORDINAL_POSITION order by b.TABLE_NAME, a.CONSTRAINT_NAME, b.ORDINAL_POSITION ";
                dt_FK_CONSTRAINT = Fill_DataTable(sql);



                // The loop sits in one try, so the first failing drop ends it with false; earlier
                // constraints stay dropped and dt_FK_CONSTRAINT stays filled for
                // Creat_FK_CONSTRAINT.
                foreach (DataRow r in dt_FK_CONSTRAINT.Rows)
                {
                    // A key over several columns has a row for each and is dropped once.
                    if (Local_Main_SqlServer.Key_Columns(dt_FK_CONSTRAINT, r, 1) == null) continue;
                    // Drops the constraint from the referencing table and sets lock escalation on
                    // both tables, each change in its own explicit transaction.
                    sql = "BEGIN TRANSACTION   " +
                    "GO  " +
                    "ALTER TABLE " + r["FK_TABLE_NAME"] + " " +
                    "DROP CONSTRAINT " + r["CONSTRAINT_NAME"] + "  ;   " +
                    "ALTER TABLE " + r["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)   ;   " +
                    "COMMIT ;   " +
                    "BEGIN TRANSACTION   ;  " +
                    "ALTER TABLE " + r["FK_TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)    ;   " +
                    "COMMIT ; ";
                    dbExcutNunQury(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Saves the primary key list before dropping, so Creat_PK_CONSTRAINT can rebuild the same
        /// keys under the same names.
        /// </summary>
        public Boolean Remov_PK_CONSTRAINT()
        {
            try
            {
                dt_PK_CONSTRAINT = new DataTable();

                // One row per primary key column, ordered by table and ORDINAL_POSITION so a
                // composite key's columns are adjacent and in key order.
                String sql = "select a.TABLE_NAME,a.COLUMN_NAME,a.CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE a,INFORMATION_SCHEMA.TABLE_CONSTRAINTS b " +
                            "where a.TABLE_NAME = b.TABLE_NAME and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME and b.CONSTRAINT_TYPE = 'PRIMARY KEY' order by a.TABLE_NAME, a.ORDINAL_POSITION ";
                dt_PK_CONSTRAINT = Fill_DataTable(sql);
                foreach (DataRow r in dt_PK_CONSTRAINT.Rows)
                {
                    if (Local_Main_SqlServer.Key_Columns(dt_PK_CONSTRAINT, r, 1) == null) continue;
                    sql = "BEGIN TRANSACTION " +
                            "GO " +
                            "ALTER TABLE " + r["TABLE_NAME"] + " " +
                            "DROP CONSTRAINT " + r["CONSTRAINT_NAME"] + " ; " +
                            "ALTER TABLE " + r["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE);   COMMIT; ";
                    dbExcutNunQury(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replays dt_PK_CONSTRAINT as saved by Remov_PK_CONSTRAINT; if that has not run, the table
        /// is null, the loop throws and the call returns false.
        /// </summary>
        public Boolean Creat_PK_CONSTRAINT()
        {
            try
            {
                String sql = "";
                foreach (DataRow r in dt_PK_CONSTRAINT.Rows)
                {
                    // The returned list goes inside the PRIMARY KEY parentheses; a null return
                    // skips the row, as in the drop loops.
                    String columns = Local_Main_SqlServer.Key_Columns(dt_PK_CONSTRAINT, r, 1);
                    if (columns == null) continue;
                    // Every key is recreated as CLUSTERED, whatever kind it was before the drop.
                    sql = "BEGIN TRANSACTION " +
                       "GO  " +
                       "ALTER TABLE " + r["TABLE_NAME"] + " " +
                       "ADD CONSTRAINT " +
                       " " + r["CONSTRAINT_NAME"] + " PRIMARY KEY CLUSTERED " +
                       "( " +
                       " " + columns + " " +
                       ") WITH(STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY];  " +
                       "ALTER TABLE " + r["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";

                    dbExcutNunQury(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Must run after Creat_PK_CONSTRAINT, since a foreign key can only reference a primary key
        /// or unique constraint that exists.
        /// </summary>
        public Boolean Creat_FK_CONSTRAINT()
        {
            try
            {
                String sql = "";
                foreach (DataRow r in dt_FK_CONSTRAINT.Rows)
                {
                    String columns = Local_Main_SqlServer.Key_Columns(dt_FK_CONSTRAINT, r, 1);
                    if (columns == null) continue;

                    // The Key_Columns call with 1 fills the FOREIGN KEY column list and the call
                    // with 4 fills the REFERENCES list.
                    sql = "BEGIN TRANSACTION " +
                    "GO " +
                    "ALTER TABLE " + r["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE) ; " +
                    " COMMIT   BEGIN TRANSACTION; " +
                    "ALTER TABLE " + r["FK_TABLE_NAME"] + " " +
                    "ADD CONSTRAINT " +
                    "" + r["CONSTRAINT_NAME"] + "  FOREIGN KEY ( " + columns + " ) " +
                    "REFERENCES " + r["TABLE_NAME"] + "(" + Local_Main_SqlServer.Key_Columns(dt_FK_CONSTRAINT, r, 4) + ") ON UPDATE  NO ACTION    ON DELETE  NO ACTION ";

                    // Recreates the constraint with NO ACTION on update and delete, whatever rules
                    // it had before.
                    sql = sql + " ; ALTER TABLE " + r["FK_TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";
                    dbExcutNunQury(sql);

                }

            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns IDENTITY_INSERT on for each table listed in KEY_COLUMN_USAGE and keeps that list
        /// for ADD_PK_intty.
        /// </summary>
        public Boolean Remov_PK_intty()
        {
            try
            {
                dt_PK_intty = new DataTable();
                // The query has no filter, so it returns a row per column of every key constraint,
                // and a table with several key columns is handled once per row.
                String sql = "select a.TABLE_NAME,a.COLUMN_NAME,a.CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE a ";
                dt_PK_intty = Fill_DataTable(sql);
                foreach (DataRow r in dt_PK_intty.Rows)
                {
                    sql = "SET IDENTITY_INSERT" +
                           @"[dbo].[" + r["TABLE_NAME"] + "] ON" +
                           "\r\n     ";

                    // SQL Server rejects IDENTITY_INSERT on a table without an identity column,
                    // and such a failure ends the loop with false.
                    dbExcutNunQury(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replays dt_PK_intty from Remov_PK_intty to switch IDENTITY_INSERT off again; without
        /// that earlier call the list is null and the result is false.
        /// </summary>
        public Boolean ADD_PK_intty()
        {
            try
            {
                String sql = "";
                foreach (DataRow r in dt_PK_intty.Rows)
                {
                    sql = "SET IDENTITY_INSERT " +
                       @"[dbo].[" + r["TABLE_NAME"] + "] OFF " +
                       "\r\n     ";

                    dbExcutNunQury(sql);

                }


            }
            catch
            {
                return false;
            }
            return true;
        }
        //*-------------  دوال الجداول
    }
}
