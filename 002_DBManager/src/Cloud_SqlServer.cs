/*
 * Connects to a SQL Server instance, from given parts or from WebSqlPath.xml, and runs commands
 * and queries on one shared connection that each call opens and closes. Its main job is dropping
 * and rebuilding keys. Remov_FK_CONSTRAINT and Remov_PK_CONSTRAINT record keys from
 * INFORMATION_SCHEMA into fields and then drop them. Creat_PK_CONSTRAINT and Creat_FK_CONSTRAINT
 * rebuild the keys from those records, so each Creat_ call needs its Remov_ call first on the same
 * instance. Callers must drop foreign keys before primary keys and add them after, because the
 * server refuses to drop a referenced primary key and a foreign key needs the key it references.
 * Remov_PK_intty and ADD_PK_intty switch IDENTITY_INSERT on and off per recorded table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace DBManager
{
    public class Cloud_SqlServer
    {
        /// <summary>
        /// The connection string built by either ConnectionSqlServer overload. Until one of them
        /// runs, con has no connection string, so every command on it fails when it opens.
        /// </summary>
        public string path = "";
        public SqlConnection con = new SqlConnection();
        public SqlDataAdapter da = new SqlDataAdapter();
        public SqlDataReader dr;
        /// <summary>
        /// Replaced on each Fill_DataTable and Get_One_VAl call, so it holds the latest result. A
        /// table returned earlier is a separate instance and later calls do not change it.
        /// </summary>
        public DataTable DataTable = new DataTable();
        public SqlCommand cmd = new SqlCommand();
        /// <summary>
        /// Records written by the Remov_ methods and read by the matching Creat_ or ADD_ method.
        /// They stay null until the Remov_ call, and each Remov_ call replaces them.
        /// </summary>
        public DataTable dt_FK_CONSTRAINT;
        public DataTable dt_PK_CONSTRAINT;
        public DataTable dt_PK_intty;


        public void ConnectionSqlServer(string PC_IP, string Server_Name, string Database_Name, string Username, string Password)
        {
            // Example: PC1, SQLEXPRESS, Shop, app and pw give
            // "server=PC1\SQLEXPRESS;database=Shop;trusted_connection=False ; User ID = app ;
            // Password= pw ". The connection is created here but not opened; the methods below
            // open it on each call.
            path = "server=" + PC_IP + "\\" + Server_Name +
                ";database=" + Database_Name +
                ";trusted_connection=False ; User ID = " + Username +
                " ; Password= " + Password + " ";

            con = new SqlConnection(path);
        }
        public void ConnectionSqlServer()
        {
            // Any failure is swallowed here, including a missing file, a document without a
            // SharedSV root, bad XML or a failed save, and path and con keep the values they had
            // before the call.
            try
            {
                string PC_IP = "";
                string Server_Name = "";
                string Database_Name = "";
                string Username = "";
                string Password = "";

                XmlDocument myDoc = new XmlDocument();
                myDoc.Load("WebSqlPath.xml");
                // These are the child elements of the first SharedSV element. Unknown names are
                // skipped, a missing element leaves its part empty, and a repeated element keeps
                // its last value.
                XmlNodeList mYlIST = myDoc.SelectNodes("/SharedSV")[0].ChildNodes;

                for (int i = 0; i < mYlIST.Count; i++)
                {
                    if (mYlIST[i].Name == "PC_Name")
                        PC_IP = mYlIST[i].InnerText;
                    else if (mYlIST[i].Name == "Server_Name")
                        Server_Name = mYlIST[i].InnerText;
                    else if (mYlIST[i].Name == "DB_Name")
                        Database_Name = mYlIST[i].InnerText;
                    else if (mYlIST[i].Name == "User_Name")
                        Username = mYlIST[i].InnerText;
                    else if (mYlIST[i].Name == "Passowrd")
                        Password = mYlIST[i].InnerText;
                }
                // The document is written back to the same file before the connection is built, so
                // a file that cannot be written also ends the method through the catch.
                myDoc.Save("WebSqlPath.xml");
                path = "server=" + PC_IP + "\\" + Server_Name +
                   ";database=" + Database_Name +
                   ";trusted_connection=False ; User ID = " + Username +
                   " ; Password= " + Password + " ";

                con = new SqlConnection(path);
            }

            catch
            { }

        }

        /// <summary>
        /// Returns the affected row count; a failed statement throws.
        /// </summary>
        public int dbExcutNunQury(string sql, SqlConnection db_con = null, SqlTransaction tr = null)
        {
            int res = 0;
            try
            {
                // A caller's connection is used as given, with tr, and is neither opened nor
                // closed here, so the caller must open it first.
                if (db_con != null)
                {
                    cmd = new SqlCommand(sql, db_con, tr);
                    res = cmd.ExecuteNonQuery();
                }
                else
                {
                    // Closing first resets a connection left open, for example by an earlier call
                    // whose command threw before reaching the Close below.
                    if (con.State == ConnectionState.Open) con.Close();
                    con.Open();
                    cmd = new SqlCommand(sql, con, tr);
                    res = cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
            // This is ExecuteNonQuery's count: the rows touched by INSERT, UPDATE or DELETE, and
            // -1 for a batch with none of those, such as the ALTER TABLE text below.
            return res;
        }

        /// <summary>
        /// Runs a query on the class connection and returns its rows in a new table. On failure it
        /// closes the connection, disposes the adapter and rethrows.
        /// </summary>
        public DataTable Fill_DataTable(string sql)
        {
            da = new SqlDataAdapter(sql, con);
            DataTable = new DataTable();
            if (con.State == ConnectionState.Open) con.Close();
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
        /// Returns 1 when the first cell of the result converts to true, and 0 otherwise. Every
        /// failure, including a failed query, gives 0 instead of an exception.
        /// </summary>
        public int Get_One_VAl(string sql)
        {
            da = new SqlDataAdapter(sql, con);
            DataTable = new DataTable();
            if (con.State == ConnectionState.Open) con.Close();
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
            // Errors from the fill were swallowed above, so DataTable may be empty here; Rows[0]
            // then throws and the catch returns 0.
            try
            {
                // Convert.ToBoolean treats any nonzero number as true and reads the strings True
                // or False by name. A count of 3 gives 1 and 0 gives 0, while DBNull or the string
                // "1" throws and gives 0.
                if (Convert.ToBoolean(DataTable.Rows[0][0]))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Records each foreign key that references a primary key, one row per column pair: FK
        /// table, FK column, name, referenced key name, referenced column and referenced table. It
        /// then drops each key once. The join keeps only PRIMARY KEY targets, so foreign keys that
        /// point at a unique constraint are neither dropped nor rebuilt. This must run before
        /// Remov_PK_CONSTRAINT.
        /// </summary>
        public bool Remov_FK_CONSTRAINT()
        {
            try
            {
                dt_FK_CONSTRAINT = new DataTable();
                string sql = "select b.TABLE_NAME FK_TABLE_NAME,b.COLUMN_NAME FKC,a.CONSTRAINT_NAME ,a.UNIQUE_CONSTRAINT_NAME,d.COLUMN_NAME,d.TABLE_NAME " +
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
                // If the query fails, Fill_DataTable throws into the catch, so the method returns
                // false with nothing dropped.
                dt_FK_CONSTRAINT = Fill_DataTable(sql);
                foreach (DataRow row in dt_FK_CONSTRAINT.Rows)
                {
                    // A key over several columns has a row for each and is dropped once.
                    if (Local_Main_SqlServer.Key_Columns(dt_FK_CONSTRAINT, row, 1) == null) continue;
                    // SqlCommand sends this text as a single batch, and GO placed after BEGIN
                    // TRANSACTION is read by the server as that transaction's name.
                    sql = "BEGIN TRANSACTION " +
                          "  GO  " +
                          "ALTER TABLE " + row["FK_TABLE_NAME"] + " " +
                          "DROP CONSTRAINT " + row["CONSTRAINT_NAME"] + "  ;   " +
                          "ALTER TABLE " + row["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)   ;   " +
                          "COMMIT ;   BEGIN TRANSACTION   ;  " +
                          "ALTER TABLE " + row["FK_TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)    ;   COMMIT ; ";
                    // Each key is dropped by its own call. A failure partway leaves the earlier
                    // keys dropped, the rest in place, and dt_FK_CONSTRAINT still listing all of
                    // them.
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
        /// Records every primary key column with its table and constraint name, then drops each key
        /// once. A key still referenced by a foreign key fails to drop, so Remov_FK_CONSTRAINT must
        /// run first, or this returns false.
        /// </summary>
        public bool Remov_PK_CONSTRAINT()
        {

            try
            {
                dt_PK_CONSTRAINT = new DataTable();
                // Example: PK_Orders over OrderId then LineNo gives the rows (Orders, OrderId,
                // PK_Orders) and (Orders, LineNo, PK_Orders). Key_Columns returns "OrderId,LineNo"
                // for the first row and null for the second, so the key is dropped once.
                string sql = "select a.TABLE_NAME,a.COLUMN_NAME,a.CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE a,INFORMATION_SCHEMA.TABLE_CONSTRAINTS b " +
                              "where a.TABLE_NAME = b.TABLE_NAME and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME and b.CONSTRAINT_TYPE = 'PRIMARY KEY' order by a.TABLE_NAME, a.ORDINAL_POSITION ";
                dt_PK_CONSTRAINT = Fill_DataTable(sql);
                foreach (DataRow row in dt_PK_CONSTRAINT.Rows)
                {
                    if (Local_Main_SqlServer.Key_Columns(dt_PK_CONSTRAINT, row, 1) == null) continue;
                    sql = "BEGIN TRANSACTION" +
                            " GO" +
                            " ALTER TABLE " + row["TABLE_NAME"] + " DROP CONSTRAINT " + row["CONSTRAINT_NAME"] + " ; " +
                            "ALTER TABLE " + row["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE);   COMMIT; ";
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
        /// Adds back each key recorded by Remov_PK_CONSTRAINT as a clustered primary key on the
        /// PRIMARY filegroup. The record holds no clustering or filegroup, so every key gets these
        /// settings whatever it had before. A null record or the first failed statement makes it
        /// return false.
        /// </summary>
        public bool Creat_PK_CONSTRAINT()
        {
            try
            {
                string sql = "";
                foreach (DataRow row in dt_PK_CONSTRAINT.Rows)
                {
                    string columns = Local_Main_SqlServer.Key_Columns(dt_PK_CONSTRAINT, row, 1);
                    if (columns == null) continue;
                    sql = "BEGIN TRANSACTION " +
                           "GO  " +
                           "ALTER TABLE " + row["TABLE_NAME"] + " ADD CONSTRAINT " +
                           " " + row["CONSTRAINT_NAME"] + " PRIMARY KEY CLUSTERED " +
                           "( " +
                           " " + columns + " " +
                           ") WITH(STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY];  " +
                           "ALTER TABLE " + row["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";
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
        /// Rebuilds each key recorded by Remov_FK_CONSTRAINT, pairing FK columns (index 1) with
        /// referenced columns (index 4) in key order. For example, FK_Lines_Orders gives FOREIGN
        /// KEY ( OrderId,LineNo ) REFERENCES Orders(OrderId,LineNo). Update and delete rules are
        /// always NO ACTION, because the record holds none. The referenced keys must exist again,
        /// so Creat_PK_CONSTRAINT runs first.
        /// </summary>
        public bool Creat_FK_CONSTRAINT()
        {
            try
            {
                string sql = "";
                foreach (DataRow row in dt_FK_CONSTRAINT.Rows)
                {
                    string columns = Local_Main_SqlServer.Key_Columns(dt_FK_CONSTRAINT, row, 1);
                    if (columns == null) continue;
                    sql = "BEGIN TRANSACTION" +
                          " GO" +
                          " ALTER TABLE " + row["TABLE_NAME"] + "" +
                          " SET(LOCK_ESCALATION = TABLE) ;  COMMIT" +
                          "   BEGIN TRANSACTION" +
                          ";" +
                          " ALTER TABLE " + row["FK_TABLE_NAME"] + " ADD CONSTRAINT " + "" + row["CONSTRAINT_NAME"] + "  " +
                          "FOREIGN KEY ( " + columns + " ) " +
                          "REFERENCES " + row["TABLE_NAME"] + "(" + Local_Main_SqlServer.Key_Columns(dt_FK_CONSTRAINT, row, 4) + ") ON UPDATE " +
                          " NO ACTION   " +
                          " ON DELETE " +
                          " NO ACTION " +
                          "" +
                          " ; ALTER TABLE " + row["FK_TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";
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
        /// Sets IDENTITY_INSERT ON for the dbo-schema table named in each recorded row, with one
        /// command per row. ADD_PK_intty later turns it off for the same rows.
        /// </summary>
        public bool Remov_PK_intty()
        {
            try
            {
                dt_PK_intty = new DataTable();
                // Reads every row of KEY_COLUMN_USAGE, so a table can appear several times, and a
                // table without an identity column makes the statement fail and the method return
                // false.
                string sql = "select a.TABLE_NAME,a.COLUMN_NAME,a.CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE a ";
                dt_PK_intty = Fill_DataTable(sql);
                foreach (DataRow row in dt_PK_intty.Rows)
                {
                    sql = "SET IDENTITY_INSERT" +
                          "[dbo].[" + row["TABLE_NAME"] + "] ON\r\n     ";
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
        /// Creates Barnsh_Melrono_TAble with no existence check, so a second run fails and
        /// returns false.
        /// </summary>
        public bool Create_Tables()
        {
            string sql = "";
            try
            {
                // TEXTIMAGE_ON names the filegroup for the nvarchar(max) column's data; the server
                // accepts that clause only because the table has such a column.
                sql = "CREATE TABLE " +
                        "[dbo].[Barnsh_Melrono_TAble](" +
                        "  [Table_Name]" +
                        "[nvarchar](50) NULL," +
                        " [Id_PK_1]" +
                        "[nvarchar](max) NULL," +
                        "  [Branch_No]" +
                        "[int] NULL," +
                        " [IS_ALL]" +
                        "[nvarchar](5) NULL" +
                        " ) ON[PRIMARY] TEXTIMAGE_ON[PRIMARY]" +
                        " ";
                dbExcutNunQury(sql);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns IDENTITY_INSERT off for each table in dt_PK_intty, so it needs Remov_PK_intty
        /// first. A null table or the first failed statement makes it return false.
        /// </summary>
        public bool ADD_PK_intty()
        {
            try
            {
                string sql = "";
                foreach (DataRow row in dt_PK_intty.Rows)
                {
                    sql = "SET IDENTITY_INSERT " +
                          "[dbo].[" + row["TABLE_NAME"] + "] OFF " + "\r\n     ";
                    dbExcutNunQury(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
