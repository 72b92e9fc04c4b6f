/*
 * Connects to a SQL Server instance, from given parts or from LocalSqlPath.xml, keeps those parts
 * in fields, and runs commands and queries on one shared connection that each call opens and
 * closes. Remov_FK_CONSTRAINT and Remov_PK_CONSTRAINT record keys from INFORMATION_SCHEMA and drop
 * them, and Creat_PK_CONSTRAINT and Creat_FK_CONSTRAINT rebuild from those records. The required
 * order is FK removal, PK removal, PK creation, then FK creation. Get_FK_CONSTRAINT and
 * GET_PK_CONSTRAINT take the same records without dropping anything and write them to text files.
 * The _Temp creators rebuild keys from a passed table, read by position, and Key_Columns merges a
 * key's several rows into one column list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml;

namespace DBManager
{
    public class Local_Main_SqlServer
    {
        public string path = "";
        public SqlConnection con = new SqlConnection();
        public SqlDataAdapter da = new SqlDataAdapter();
        public SqlDataReader dr;
        public DataTable DataTable = new DataTable();
        public SqlCommand cmd = new SqlCommand();
        /// <summary>
        /// Records shared between the Remov_ and Creat_ methods. They stay null until the Remov_
        /// call, and each Remov_ call replaces them.
        /// </summary>
        public DataTable dt_FK_CONSTRAINT;
        public DataTable dt_PK_CONSTRAINT;
        /// <summary>
        /// The last results of Get_FK_CONSTRAINT and GET_PK_CONSTRAINT. The _Temp creators take
        /// their table as a parameter with the same name and do not read these fields.
        /// </summary>
        public DataTable dt_FK_CONSTRAINT_Temp;
        public DataTable dt_PK_CONSTRAINT_Temp;
        /// <summary>
        /// Set by both ConnectionSqlServer overloads, so callers can read back the parts the
        /// connection string was built from.
        /// </summary>
        public string PC_IP = "";
        public string Server_Name = "";
        public string Database_Name = "";
        public string Username = "";
        public string Password = "";

        public void ConnectionSqlServer(string PC_IP, string Server_Name, string Database_Name, string Username, string Password)
        {
            this.PC_IP = PC_IP;
            this.Server_Name = Server_Name;
            this.Database_Name = Database_Name;
            this.Username = Username;
            this.Password = Password;

            path = "server=" + PC_IP + "\\" + Server_Name +
                ";database=" + Database_Name +
                ";trusted_connection=False ; User ID = " + Username +
                " ; Password= " + Password + " ";

            con = new SqlConnection(path);
        }
        /// <summary>
        /// Resets the part fields to empty, then reads them from the first SharedSV element of
        /// LocalSqlPath.xml. There is no catch, so a missing file or root throws to the caller with
        /// the fields already emptied but path and con unchanged.
        /// </summary>
        public void ConnectionSqlServer()
        {
            PC_IP = "";
            Server_Name = "";
            Database_Name = "";
            Username = "";
            Password = "";

            XmlDocument myDoc = new XmlDocument();
            myDoc.Load("LocalSqlPath.xml");
            XmlNodeList mYlIST = myDoc.SelectNodes("/SharedSV")[0].ChildNodes;

            // Other element names are ignored, and a repeated element keeps its last value. The
            // file is only read here, never saved back.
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
            path = "server=" + PC_IP + "\\" + Server_Name +
               ";database=" + Database_Name +
               ";trusted_connection=False ; User ID = " + Username +
               " ; Password= " + Password + " ";

            con = new SqlConnection(path);
        }

        /// <summary>
        /// Runs a non-query and returns the affected row count; a failed command throws.
        /// </summary>
        public int OprationDB(string sql, SqlConnection db_con = null, SqlTransaction tr = null)
        {
            int res = 0;
            try
            {
                // tr is used only with a caller's connection, which is neither opened nor closed
                // here. The command on the class connection below is built without tr.
                if (db_con != null)
                {
                    cmd = new SqlCommand(sql, db_con, tr);
                    res = cmd.ExecuteNonQuery();
                }

                else
                {
                    // Closing first resets a connection left open, for example by an earlier
                    // command that threw before reaching the Close below.
                    if (con.State == ConnectionState.Open) con.Close();
                    con.Open();
                    cmd = new SqlCommand(sql, con);
                    res = cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return res;
        }

        /// <summary>
        /// Errors are swallowed here, so a failed query returns an empty or partly filled table and
        /// may leave con open; the next call closes it first. The Remov_ methods then see no rows
        /// and still return true.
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
            }
            return DataTable;
        }

        /// <summary>
        /// Returns the primary key column rows (one COLUMN_NAME each) for the named table, or null
        /// if the query fails. There is no ORDER BY, so the column order is whatever the server
        /// returns.
        /// </summary>
        public System.Collections.Generic.List<DataRow> Get_PRIMARY_Cull(string Table_name)
        {
            System.Collections.Generic.List<DataRow> ret = new System.Collections.Generic.List<DataRow>();
            string sql = "select b.COLUMN_NAME " +
                          "from INFORMATION_SCHEMA.TABLE_CONSTRAINTS a,INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE b " +
                          "where a.TABLE_CATALOG = b.TABLE_CATALOG " +
                          "and a.TABLE_NAME = b.TABLE_NAME " +
                          "and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME " +
                          "and a.TABLE_NAME = @Table_name " +
                          "and a.CONSTRAINT_TYPE = 'PRIMARY KEY'";
            da = new SqlDataAdapter(sql, con);
            // The name is sent as a parameter, and null is replaced by an empty string, which
            // matches no table and gives an empty list.
            da.SelectCommand.Parameters.AddWithValue("@Table_name", Table_name ?? "");
            DataTable = new DataTable();
            if (con.State == ConnectionState.Open) con.Close();
            try
            {
                con.Open();
                da.Fill(DataTable);
                con.Close();
                da.Dispose();
                ret = DataTable.AsEnumerable().ToList();
            }
            catch (Exception)
            {
                return null;
            }
            return ret;
        }

        /// <summary>
        /// Records every foreign key with the primary key it references, a row for each column pair
        /// in key order, then drops each key once. The snapshot in dt_FK_CONSTRAINT is what
        /// Creat_FK_CONSTRAINT later rebuilds from, so it must run before the PK removal.
        /// </summary>
        public bool Remov_FK_CONSTRAINT()
        {
            try
            {
                dt_FK_CONSTRAINT = new DataTable();
                // Subquery d lists every primary key column with its position. Joining on
                // UNIQUE_CONSTRAINT_NAME and ORDINAL_POSITION pairs each FK column with the PK
                // column at the same position.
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
                // The column aliases FK_TABLE_NAME, FKC, CONSTRAINT_NAME, COLUMN_NAME and
                // TABLE_NAME are read by name in Creat_FK_CONSTRAINT, and by position in
                // Key_Columns; renaming or reordering them breaks the rebuild.
                dt_FK_CONSTRAINT = Fill_DataTable(sql);
                foreach (DataRow row in dt_FK_CONSTRAINT.Rows)
                {
                    // Key_Columns is used here only to pick each key's first row, which runs the
                    // drop; the column list it returns is not used.
                    if (Key_Columns(dt_FK_CONSTRAINT, row, 1) == null) continue;
                    // SqlCommand sends this as a single batch, so the server reads GO after BEGIN
                    // TRANSACTION as the transaction's name. The drop and both LOCK_ESCALATION
                    // settings then run in that batch.
                    sql = "BEGIN TRANSACTION " +
                          "  GO  " +
                          "ALTER TABLE " + row["FK_TABLE_NAME"] + " " +
                          "DROP CONSTRAINT " + row["CONSTRAINT_NAME"] + "  ;   " +
                          "ALTER TABLE " + row["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)   ;   " +
                          "COMMIT ;   BEGIN TRANSACTION   ;  " +
                          "ALTER TABLE " + row["FK_TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)    ;   COMMIT ; ";
                    // A failed drop throws, which ends the loop and returns false.
                    OprationDB(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Records the columns of every primary key, a row for each in key order, then drops each
        /// key once. Unique constraints stay as they are, and so do foreign keys, which
        /// Remov_FK_CONSTRAINT drops.
        /// </summary>
        public bool Remov_PK_CONSTRAINT()
        {
            try
            {
                dt_PK_CONSTRAINT = new DataTable();
                // Example: PK_Orders over OrderId then LineNo gives the rows (Orders, OrderId,
                // PK_Orders) and (Orders, LineNo, PK_Orders), in key position order. Only the
                // first row leads to a drop.
                string sql = "select a.TABLE_NAME,a.COLUMN_NAME,a.CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE a,INFORMATION_SCHEMA.TABLE_CONSTRAINTS b " +
                              "where a.TABLE_NAME = b.TABLE_NAME and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME and b.CONSTRAINT_TYPE = 'PRIMARY KEY' order by a.TABLE_NAME, a.ORDINAL_POSITION ";
                dt_PK_CONSTRAINT = Fill_DataTable(sql);
                foreach (DataRow row in dt_PK_CONSTRAINT.Rows)
                {
                    if (Key_Columns(dt_PK_CONSTRAINT, row, 1) == null) continue;
                    sql = "BEGIN TRANSACTION" +
                            " GO" +
                            " ALTER TABLE " + row["TABLE_NAME"] + " DROP CONSTRAINT " + row["CONSTRAINT_NAME"] + " ; " +
                            "ALTER TABLE " + row["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE);   COMMIT; ";
                    // Each key is dropped by its own call, so a failure partway leaves the earlier
                    // keys dropped while dt_PK_CONSTRAINT still lists all of them.
                    OprationDB(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recreates each recorded primary key, clustered, over all its columns. It needs
        /// Remov_PK_CONSTRAINT to have filled dt_PK_CONSTRAINT first; if that is still null, the
        /// loop throws and the method returns false.
        /// </summary>
        public bool Creat_PK_CONSTRAINT()
        {
            try
            {
                string sql = "";
                // A key with several columns has one row per column and is added once, on its
                // first row.
                foreach (DataRow row in dt_PK_CONSTRAINT.Rows)
                {
                    string columns = Key_Columns(dt_PK_CONSTRAINT, row, 1);
                    if (columns == null) continue;
                    // The record has no clustering or filegroup, so every key returns clustered on
                    // PRIMARY whatever it was before. A table can have only one clustered index,
                    // so a table that already has one fails here, which ends the loop.
                    sql = "BEGIN TRANSACTION " +
                           "GO  " +
                           "ALTER TABLE " + row["TABLE_NAME"] + " ADD CONSTRAINT " +
                           " " + row["CONSTRAINT_NAME"] + " PRIMARY KEY CLUSTERED " +
                           "( " +
                           " " + columns + " " +
                           ") WITH(STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY];  " +
                           "ALTER TABLE " + row["TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";
                    OprationDB(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds each foreign key recorded by Remov_FK_CONSTRAINT, with update and delete rules
        /// always NO ACTION, since the record holds none. The referenced primary keys must already
        /// be back, so Creat_PK_CONSTRAINT runs first.
        /// </summary>
        public bool Creat_FK_CONSTRAINT()
        {
            try
            {
                string sql = "";
                // A null dt_FK_CONSTRAINT, which happens when Remov_FK_CONSTRAINT has not run,
                // throws here and the method returns false.
                foreach (DataRow row in dt_FK_CONSTRAINT.Rows)
                {
                    string columns = Key_Columns(dt_FK_CONSTRAINT, row, 1);
                    if (columns == null) continue;
                    sql = "BEGIN TRANSACTION" +
                          " GO" +
                          " ALTER TABLE " + row["TABLE_NAME"] + "" +
                          " SET(LOCK_ESCALATION = TABLE) ;  COMMIT" +
                          "   BEGIN TRANSACTION" +
                          ";" +
                          " ALTER TABLE " + row["FK_TABLE_NAME"] + " ADD CONSTRAINT " + "" + row["CONSTRAINT_NAME"] + "  " +
                          "FOREIGN KEY ( " + columns + " ) " +
                          "REFERENCES " + row["TABLE_NAME"] + "(" + Key_Columns(dt_FK_CONSTRAINT, row, 4) + ") ON UPDATE " +
                          " NO ACTION   " +
                          " ON DELETE " +
                          " NO ACTION " +
                          "" +
                          " ; ALTER TABLE " + row["FK_TABLE_NAME"] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";
                    OprationDB(sql);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the Remov_FK_CONSTRAINT query without dropping anything and writes Sample.txt,
        /// replacing any earlier content. The file holds lines that declare a table dt_f with
        /// string columns A to F, then add one row per result row with its six values in select
        /// order. The returned table is never null, because Fill_DataTable swallows errors.
        /// </summary>
        public DataTable Get_FK_CONSTRAINT()
        {
            try
            {
                dt_FK_CONSTRAINT_Temp = new DataTable();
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
                dt_FK_CONSTRAINT_Temp = Fill_DataTable(sql);
                System.IO.StreamWriter writer = new System.IO.StreamWriter("Sample.txt");
                writer.WriteLine("DataTable dt_f = new DataTable();");
                writer.WriteLine("DataColumn column ;");
                writer.WriteLine("DataRow row;");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'A';");
                writer.WriteLine("dt_f.Columns.Add(column);");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'B';");
                writer.WriteLine("dt_f.Columns.Add(column);");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'C';");
                writer.WriteLine("dt_f.Columns.Add(column);");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'D';");
                writer.WriteLine("dt_f.Columns.Add(column);");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'E';");
                writer.WriteLine("dt_f.Columns.Add(column);");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'F';");
                writer.WriteLine("dt_f.Columns.Add(column);");
                foreach (DataRow row in dt_FK_CONSTRAINT_Temp.Rows)
                {
                    writer.WriteLine("row = dt_f.NewRow();");
                    // DBNull values print as empty text, so a NULL cell is written as ''.
                    writer.WriteLine("row['A'] = '" + row[0]?.ToString() + "';");
                    writer.WriteLine("row['B'] = '" + row[1]?.ToString() + "';");
                    writer.WriteLine("row['C'] = '" + row[2]?.ToString() + "';");
                    writer.WriteLine("row['D'] = '" + row[3]?.ToString() + "';");
                    writer.WriteLine("row['E'] = '" + row[4]?.ToString() + "';");
                    writer.WriteLine("row['F'] = '" + row[5]?.ToString() + "';");
                    writer.WriteLine("dt_f.Rows.Add(row);");
                }

                writer.Close();
            }
            catch
            {
                // Failures while writing, such as a file that cannot be opened, land here and
                // still return the queried table.
                return dt_FK_CONSTRAINT_Temp;
            }
            return dt_FK_CONSTRAINT_Temp;
        }

        /// <summary>
        /// Like Get_FK_CONSTRAINT but for the primary key rows that Remov_PK_CONSTRAINT records,
        /// written to Sample1.txt with columns A to C.
        /// </summary>
        public DataTable GET_PK_CONSTRAINT()
        {
            try
            {
                dt_PK_CONSTRAINT_Temp = new DataTable();
                string sql = "select a.TABLE_NAME,a.COLUMN_NAME,a.CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE a,INFORMATION_SCHEMA.TABLE_CONSTRAINTS b " +
                              "where a.TABLE_NAME = b.TABLE_NAME and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME and b.CONSTRAINT_TYPE = 'PRIMARY KEY' order by a.TABLE_NAME, a.ORDINAL_POSITION ";
                dt_PK_CONSTRAINT_Temp = Fill_DataTable(sql);
                System.IO.StreamWriter writer = new System.IO.StreamWriter("Sample1.txt");
                writer.WriteLine("DataTable dt_PK_CONSTRAINT_Temp = new DataTable();");
                writer.WriteLine("DataColumn column ;");
                writer.WriteLine("DataRow row;");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'A';");
                writer.WriteLine("dt_PK_CONSTRAINT_Temp.Columns.Add(column);");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'B';");
                writer.WriteLine("dt_PK_CONSTRAINT_Temp.Columns.Add(column);");
                writer.WriteLine("column = new DataColumn();");
                writer.WriteLine("column.DataType = System.Type.GetType('System.String');");
                writer.WriteLine("column.ColumnName = 'C';");
                writer.WriteLine("dt_PK_CONSTRAINT_Temp.Columns.Add(column);");
                foreach (DataRow row in dt_PK_CONSTRAINT_Temp.Rows)
                {
                    writer.WriteLine("row = dt_PK_CONSTRAINT_Temp.NewRow();");
                    // Columns A, B and C hold table, column and constraint name, which is the
                    // positional order that Creat_PK_CONSTRAINT_Temp reads.
                    writer.WriteLine("row['A'] = '" + row[0]?.ToString() + "';");
                    writer.WriteLine("row['B'] = '" + row[1]?.ToString() + "';");
                    writer.WriteLine("row['C'] = '" + row[2]?.ToString() + "';");
                    writer.WriteLine("dt_PK_CONSTRAINT_Temp.Rows.Add(row);");
                }

                writer.Close();
            }
            catch
            {
                return dt_PK_CONSTRAINT_Temp;
            }
            return dt_PK_CONSTRAINT_Temp;
        }

        /// <summary>
        /// Expects columns in the order table, column, constraint name, as GET_PK_CONSTRAINT
        /// returns them. Column names are ignored, so a table built from Sample1.txt also works. Rows
        /// with the same table and constraint name make one key over their columns.
        /// </summary>
        public bool Creat_PK_CONSTRAINT_Temp(DataTable dt_PK_CONSTRAINT_Temp)
        {
            string sql = "";
            // A null table throws from this foreach, outside the try, to the caller. Inside, the
            // catch returns, so the first failure still skips the remaining rows.
            foreach (DataRow row in dt_PK_CONSTRAINT_Temp.Rows)
            {
                try
                {
                    string columns = Key_Columns(dt_PK_CONSTRAINT_Temp, row, 1);
                    if (columns == null) continue;
                    // Example: rows (Orders, OrderId, PK_Orders) and (Orders, LineNo, PK_Orders)
                    // give one ADD CONSTRAINT PK_Orders PRIMARY KEY CLUSTERED ( OrderId,LineNo )
                    // on Orders.
                    sql = "BEGIN TRANSACTION " +
                         "GO  " +
                         "ALTER TABLE " + row[0] + " ADD CONSTRAINT " +
                         " " + row[2] + " PRIMARY KEY CLUSTERED " +
                         "( " +
                         " " + columns + " " +
                         ") WITH(STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY];  " +
                         "ALTER TABLE " + row[0] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";
                    OprationDB(sql);
                }
                catch (Exception)
                {
                    // A failed statement, or a bad row index, ends the loop with false.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Expects the six columns in the order Get_FK_CONSTRAINT returns them: index 0 is the FK
        /// table, 1 the FK column, 2 the name, 4 the referenced column and 5 the referenced table.
        /// Rows with the same FK table and name make one key, their columns paired in row order.
        /// </summary>
        public bool Creat_FK_CONSTRAINT_Temp(DataTable dt_FK_CONSTRAINT_Temp)
        {
            string sql = "";
            // A null table throws from this foreach to the caller instead of returning false.
            foreach (DataRow row in dt_FK_CONSTRAINT_Temp.Rows)
            {
                try
                {
                    string columns = Key_Columns(dt_FK_CONSTRAINT_Temp, row, 1);
                    if (columns == null) continue;
                    // Index 5 names the referenced table for both its LOCK_ESCALATION setting and
                    // the REFERENCES clause, and index 0 is the table that gets the key.
                    sql = "BEGIN TRANSACTION" +
                          " GO" +
                          " ALTER TABLE " + row[5] + "" +
                          " SET(LOCK_ESCALATION = TABLE) ;  COMMIT" +
                          "   BEGIN TRANSACTION" +
                          ";" +
                          " ALTER TABLE " + row[0] + " ADD CONSTRAINT " + "" + row[2] + "  " +
                          "FOREIGN KEY ( " + columns + " ) " +
                          "REFERENCES " + row[5] + "(" + Key_Columns(dt_FK_CONSTRAINT_Temp, row, 4) + ") ON UPDATE " +
                          " NO ACTION   " +
                          " ON DELETE " +
                          " NO ACTION " +
                          "" +
                          " ; ALTER TABLE " + row[0] + " SET(LOCK_ESCALATION = TABLE)  ; COMMIT; ";
                    OprationDB(sql);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The values in column of the rows that share row's key (its table at index 0 and
        /// constraint name at index 2, in the snapshots and in the lists), joined with commas in
        /// row order; null on the key's later rows, so that a key over several columns is dropped
        /// and added once.
        /// </summary>
        internal static string Key_Columns(DataTable dt, DataRow row, int column)
        {
            // The static object.Equals compares boxed strings by value, and DBNull.Value equals
            // itself, so NULL table or name cells still group together. Each call scans the whole
            // table, so the loops above make about n² comparisons for n rows.
            DataRow[] rows = dt.AsEnumerable().Where(r => Equals(r[0], row[0]) && Equals(r[2], row[2])).ToArray();
            // row must be one of dt's rows; it then matches itself, so rows is never empty. Any
            // other row can leave rows empty, and rows[0] would throw. The == is a reference test
            // that picks out the key's first row.
            return rows[0] == row ? string.Join(",", rows.Select(r => r[column])) : null;
        }
    }
}
