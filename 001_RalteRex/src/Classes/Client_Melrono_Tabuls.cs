/*
 * Copies table rows between two SQL Server connections, driven by the column list read from the
 * destination's INFORMATION_SCHEMA. The Set path pages rows out of the source, deletes matching
 * keys on the destination, bulk-inserts the rows, records each copied key in Barnsh_Melrono_TAble
 * and deletes the matching T_Triger_pk1 rows on the source. The Get path runs one parameterized
 * insert or update per source row. Both read the static maps ht (identity column per table) and
 * ht_PK (key column per table), which Get_Idntty_Col and Get_PK_Col must fill first.
 * Fill_DataTable closes the connection it uses, so later steps reopen connections before
 * executing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DBManager;
using RalteRex.SharedV;

namespace RalteRex.Classes
{
    internal class Client_Melrono_Tabuls
    {
        private SqlCommand cmd;
        private SqlDataAdapter da;
        public DataTable DataTable;

        /// <summary>
        /// These string fields are scratch state that each Melrono_Type_* call overwrites, so one
        /// instance holds the state of only its latest transfer.
        /// </summary>
        private string sql = "";
        private string Cul_Name = "";
        /// <summary>
        /// Column list without Branch_no, used as the Set select list so that the branch number can
        /// be supplied as a constant column instead.
        /// </summary>
        private string Cul_Name_withoutBransh = "";
        private string Cul_Value = "";
        private string P_sql_Itntty = "";
        private string P_sqlBarnsh_Melrono = "";


        public Client_Melrono_Tabuls() { 
        
        }
        /// <summary>
        /// Latest COLUMN_NAME/DATA_TYPE list read from the destination; Get also uses it to bind
        /// one parameter per column.
        /// </summary>
        public DataTable dt_CullName;
        /// <summary>
        /// Table name to first identity column, filled by Get_Idntty_Col; static, so shared by
        /// every instance for the life of the process.
        /// </summary>
        public static Hashtable ht = new Hashtable();
        /// <summary>
        /// Table name to first primary-key column, filled by Get_PK_Col; Set builds its destination
        /// deletes from it, so a table with no entry gives an empty column name in the delete.
        /// </summary>
        public static Hashtable ht_PK = new Hashtable();
        public static SqlDataAdapter da1;
        /// <summary>
        /// The constructor performs the whole transfer; pk_Tname is only passed on to Get, and any
        /// other Melrono_Type value does nothing.
        /// </summary>
        public Client_Melrono_Tabuls(SqlConnection con_From, SqlConnection con_To, String Tbl_name, string P_Cond, string P_Branch_no, Melrono_Type Melrono_Type, op_Type op_Type, string pk_Tname = "", RichTextBox RichTextBox1 = null) {
            if (Melrono_Type == Melrono_Type.Get)
            {
                Melrono_Type_Get(con_From, con_To, Tbl_name, P_Cond, P_Branch_no, Melrono_Type, op_Type, pk_Tname, RichTextBox1);
            }
            else if (Melrono_Type == Melrono_Type.Set)
            {
                Melrono_Type_Set(con_From, con_To, Tbl_name, P_Cond, P_Branch_no, Melrono_Type, op_Type,  RichTextBox1);
            }

        }
       
        /// <summary>
        /// Returns true when the loop finishes; every failure surfaces as an exception, mostly
        /// wrapped with an error number.
        /// </summary>
        public bool Melrono_Type_Set(SqlConnection con_From, SqlConnection con_To, String Tbl_name, string P_Cond, string P_Branch_no, Melrono_Type Melrono_Type, op_Type op_Type1, RichTextBox RichTextBox1 = null) {
            DataTable dt_To = new DataTable();
            DataTable dt_From = new DataTable();
            Cul_Name = "";
            Cul_Value = "";
            // Primary-key columns of the source table; pra[0] is the key recorded in
            // Barnsh_Melrono_TAble, so the source needs at least one key column.
            List<DataRow> pra = Get_PRIMARY_Cull(Tbl_name, con_From);
            sql = "select b.COLUMN_NAME,b.DATA_TYPE from INFORMATION_SCHEMA.COLUMNS b ";


            sql = sql + @"where b.TABLE_NAME = '" + Tbl_name + "'";
            dt_CullName = new DataTable();
            // Columns come from the destination, so the source must have every destination column
            // except Branch_no.
            dt_CullName = Fill_DataTable(sql, con_To);
            int cout_ro_feected;
            if (dt_CullName.Rows.Count > 0)
            {
                foreach (DataRow dr in dt_CullName.Rows)
                {
                    if (Convert.ToString(dr["COLUMN_NAME"]) != "Branch_no") {
                        Cul_Name = Cul_Name + "," + dr["COLUMN_NAME"] ;
                        Cul_Value = Cul_Value + ",@" + dr["COLUMN_NAME"] ;
                    }

                }
                // Substring(1) drops the leading comma, before Branch_no is appended. Example:
                // columns Id, Name, Branch_no with a branch given give "Id,Name" here and
                // "Id,Name,Branch_no" in Cul_Name.
                Cul_Name_withoutBransh = (Cul_Name.Substring(1));
                if (P_Branch_no.Trim().Length > 0)
                {
                    Cul_Name += ",Branch_no" ;
                    Cul_Value += ",@Branch_no" ;
                }
                if (Cul_Name.Length > 0)
                {
                    Cul_Name = Cul_Name.Substring(1);
                }
                if (Cul_Value.Length > 0)
                {
                    Cul_Value = Cul_Value.Substring(1);
                }
            }
            else
            {
                // Thrown whenever the destination reports no columns for the table, whatever the
                // cause.
                throw new Exception("رقم السطر (74) لم يتم جلب اسماء الاعمدة بسبب عدم الوصول الى السيرفر  : \n");
            }


            if (P_Cond.Length > 0)
            {
                // P_Cond is placed after "where 1=1", so callers pass a bare condition and the AND
                // is added here.
                P_Cond = " And  " + P_Cond;
            }
            
           
            // Each pass reads the first 500 rows (100 without a branch) sorted by the first
            // column, always from offset 0; the loop ends only when the query returns nothing, so
            // progress depends on each pass changing what P_Cond matches on the source.
            do
            {

                dt_To = new DataTable();
                if (P_Branch_no.Trim().Length > 0)
                {
                    // The branch number becomes a literal column named Branch_no placed last, so
                    // the batch lines up with the destination column order.
                    dt_To = Fill_DataTable("select  " + Cul_Name_withoutBransh + "," + P_Branch_no + " Branch_no from " + Tbl_name + " where 1=1 " + P_Cond+ " ORDER BY 1  OFFSET 0 ROWS FETCH NEXT 500 ROWS ONLY "  , con_From);
                    
                }
                else
                {
                    dt_To = Fill_DataTable("select  " + Cul_Name_withoutBransh + " from " + Tbl_name + " where 1=1 " + P_Cond +" ORDER BY 1  OFFSET 0 ROWS FETCH NEXT 100 ROWS ONLY " , con_From);
                   
                }
                cout_ro_feected = 0;
                sql = "";

                if (dt_To.Rows.Count > 0)
                {
                    try
                    {

                        foreach (DataRow dr in dt_To.Rows) {
                            // One delete per row, comparing the key as a string literal with
                            // single quotes doubled. Example: branch 3, key Id, value O'K gives
                            // "delete from T where Branch_no=3 and Id= 'O''K';".
                            sql = sql + "delete from " + Tbl_name + " where " + (P_Branch_no.Trim().Length > 0 ? "Branch_no=" + P_Branch_no + " and " : "") + Convert.ToString(ht_PK[Tbl_name]) + "= '" + Convert.ToString(dr[Convert.ToString(ht_PK[Tbl_name])]).Replace("'", "''") + "';";
                            cout_ro_feected++;
                        }
                        if (cout_ro_feected > 0) {
                            try
                            {
                                // All deletes run as one batch; on failure it is logged and
                                // retried once, and a second failure reaches the outer catch.
                                int rt = dbExcutNunQury(sql, con_To);
                                cout_ro_feected = 0;
                                sql = "";
                            }
                            catch (Exception ex)
                            {

                                SharedSV.DebLog.writeLog("SetData:", ex, true);
                                dbExcutNunQury(sql, con_To);
                                cout_ro_feected = 0;
                                sql = "";
                            }


                        }

                    
                        // Fill_DataTable left con_To closed, and SqlBulkCopy needs an open
                        // connection.
                        if (con_To.State == ConnectionState.Closed)
                            con_To.Open();

                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(con_To))
                        {


                            // With no column mappings, SqlBulkCopy maps source to destination
                            // columns by ordinal position.
                            bulkCopy.DestinationTableName = "" + Tbl_name + "";
                            try
                            {
                                bulkCopy.WriteToServer(dt_To);
                            }
                            catch (Exception ex)
                            {
                                SharedSV.DebLog.writeLog("SetData:", ex, true);
                                throw new Exception(ex.Message + " Erorr_no: 10000000001 : " + Tbl_name);

                            }
                        }
                        SqlCommand cmong = new SqlCommand();
                        cmong.Connection = con_To;
                        int cout_ro_feected_I = 0;
                        DataTable dt_COM = new DataTable();

                        // Gives dt_COM the column layout of Barnsh_Melrono_TAble; any rows this
                        // query returns are written out again with the first flush.
                        dt_COM = Fill_DataTable("select * from Barnsh_Melrono_TAble where Table_Name='moh1'",con_To);
                        string P_sql_SaveToReturn = "";
                        foreach (DataRow dr in dt_To.Rows)
                        {
                            try
                            {
                                // When the counter is 199, 199 records are pending and this row
                                // makes 200, so the batch is bulk copied and the source deletes
                                // run. For 500 rows this flushes at rows 200 and 400, leaving 100
                                // for the final flush.
                                if (cout_ro_feected_I == 199)
                                {
                                    DataRow dr_if = dt_COM.NewRow();
                                    dr_if["Table_Name"] = Tbl_name;
                                    dr_if["Id_PK_1"] = dr[Convert.ToString(pra[0].ItemArray[0])];
                                    dr_if["Branch_No"] = P_Branch_no.Trim().Length > 0 ? (object)P_Branch_no : DBNull.Value;
                                    dr_if["IS_ALL"] = op_Type1.ToString();

                                    dt_COM.Rows.Add(dr_if);



                                    if (con_To.State == ConnectionState.Closed)
                                    {
                                        con_To.Open();
                                    }

                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(con_To))
                                    {

                                        bulkCopy.DestinationTableName = "Barnsh_Melrono_TAble";
                                        try
                                        {
                                            bulkCopy.WriteToServer(dt_COM);
                                        }
                                        catch (Exception ex)
                                        {
                                            SharedSV.DebLog.writeLog("SetData:", ex, true);
                                            throw new Exception(ex.Message + " Erorr_no: 10000000002");
                                        }
                                    }

                                    // Source trigger rows are deleted only after their key records
                                    // were written to the destination, so a failed write leaves
                                    // them in place.
                                    P_sql_SaveToReturn = P_sql_SaveToReturn + "delete T_Triger_pk1 where  Op_Type='" + op_Type1.ToString() + "'   and Table_name='" + Tbl_name + "' and id_pk1='" + Convert.ToString(dr[Convert.ToString(pra[0].ItemArray[0])]).Replace("'", "''") + "'; ";


                                    dbExcutNunQury(P_sql_SaveToReturn, con_From);
                                    cout_ro_feected_I = 0;
                                    P_sqlBarnsh_Melrono = "";
                                    P_sql_SaveToReturn = "";
                                    dt_COM.Rows.Clear();
                                }
                                else
                                {
                                    P_sql_SaveToReturn = P_sql_SaveToReturn + "delete T_Triger_pk1 where  Op_Type='" + op_Type1.ToString() + "'   and Table_name='" + Tbl_name + "' and id_pk1='" + Convert.ToString(dr[Convert.ToString(pra[0].ItemArray[0])]).Replace("'", "''") + "'; ";

                                    DataRow dr_if = dt_COM.NewRow();
                                    dr_if["Table_Name"] = Tbl_name;
                                    dr_if["Id_PK_1"] = dr[Convert.ToString(pra[0].ItemArray[0])];
                                    dr_if["Branch_No"] = P_Branch_no.Trim().Length > 0 ? (object)P_Branch_no : DBNull.Value;
                                    dr_if["IS_ALL"] = op_Type1.ToString();

                                    dt_COM.Rows.Add(dr_if);
                                    cout_ro_feected_I++;
                                }
                            }
                            catch (Exception ex)
                            {
                                SharedSV.DebLog.writeLog("SetData:", ex, true);
                                throw;
                            }

                        }

                        // Final partial batch; here the source deletes run before the bulk copy,
                        // the reverse of the in-loop order.
                        if (cout_ro_feected_I > 0)
                        {
                            dbExcutNunQury(P_sql_SaveToReturn, con_From);

                            if (con_To.State == ConnectionState.Closed)
                            {
                                con_To.Open();
                            }

                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(con_To))
                            {
                                bulkCopy.DestinationTableName = "Barnsh_Melrono_TAble";
                                try
                                {
                                    bulkCopy.WriteToServer(dt_COM);

                                
                                }
                                catch (Exception ex)
                                {
                                    SharedSV.DebLog.writeLog("SetData:", ex, true);
                                    throw new Exception(ex.Message + " Erorr_no: 10000000003");
                                }
                            }
                            cout_ro_feected_I = 0;
                            P_sqlBarnsh_Melrono = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        SharedSV.DebLog.writeLog("SetData:", ex, true);
                        // Inner errors that already carry their own number are wrapped again with
                        // this one.
                        throw new Exception(ex.Message + " Erorr_no: 10000000004");
                    }

                }
            } while (dt_To.Rows.Count > 0);
            return true;
        }

        /// <summary>
        /// Copies rows FromSize through ToSize-1 into an empty clone, clamping both bounds.
        /// Example: 300 rows with 250 and 400 copies rows 250 to 299, 50 rows. The clone is both
        /// returned and set in dt_dist.
        /// </summary>
        private static DataTable SplitDataTable(DataTable dataTable, int FromSize, int ToSize, out DataTable dt_dist)
        {
            dt_dist = dataTable.Clone();

            if (FromSize < 0) FromSize = 0;
            if (ToSize > dataTable.Rows.Count) ToSize = dataTable.Rows.Count;

            for (int i = FromSize; i < ToSize; i++)
            {
                dt_dist.ImportRow(dataTable.Rows[i]);
            }

            return dt_dist;
        }

        /// <summary>
        /// Reads all matching source rows in one query, then writes them one command per row: ALL
        /// empties the destination and inserts, Add inserts, Edt updates by pk_Tname. Per-row
        /// failures are logged, not thrown, and it always returns true.
        /// </summary>
        public bool Melrono_Type_Get(SqlConnection con_From, SqlConnection con_To, String Tbl_name, string P_Cond, string P_Branch_no, Melrono_Type Melrono_Type, op_Type op_Type1, string pk_Tname = "", RichTextBox RichTextBox1 = null)
        {
            DataTable dt_From = new DataTable();
            Cul_Name = "";
            Cul_Value = "";
            List<DataRow> pra = Get_PRIMARY_Cull(Tbl_name, con_From);
            sql = "select b.COLUMN_NAME,b.DATA_TYPE from INFORMATION_SCHEMA.COLUMNS b ";
            sql = sql + @"where b.TABLE_NAME = '" + Tbl_name + "'";
            dt_CullName = Fill_DataTable(sql, con_To);

            if (op_Type1 == op_Type.Edt)
            {
                foreach (DataRow dr in dt_CullName.Rows)
                {
                    // SQL Server does not allow updating an identity column, so it is left out of
                    // the set list, except when it is named InvHed_ID.
                    if (Convert.ToString(ht[Tbl_name]) == Convert.ToString(dr["COLUMN_NAME"])
                         && Convert.ToString(ht[Tbl_name]) != "InvHed_ID")
                        continue;
                    Cul_Name = Cul_Name + "," + dr["COLUMN_NAME"] + "=@" + dr["COLUMN_NAME"];
                }
                if (P_Branch_no.Trim().Length > 0)
                {
                    Cul_Name += ",Branch_no=@Branch_no";
                }
                if (Cul_Name.Length > 0)
                {
                    Cul_Name = Cul_Name.Substring(1);
                    // Example: columns Id (identity) and Name, pk_Tname Id and a branch give
                    // "Name=@Name,Branch_no=@Branch_no where Id=@Id".
                    Cul_Name = Cul_Name + " where " + pk_Tname + "=@" + pk_Tname;
                }
            }
            else
            {
                foreach (DataRow dr in dt_CullName.Rows)
                {
                    Cul_Name = Cul_Name + "," + dr["COLUMN_NAME"];
                    Cul_Value = Cul_Value + ",@" + dr["COLUMN_NAME"];
                }
                if (P_Branch_no.Trim().Length > 0)
                {
                    Cul_Name += ",Branch_no";
                    Cul_Value += ",@Branch_no";
                }
                if (Cul_Name.Length > 0)
                {
                    Cul_Name = Cul_Name.Substring(1);
                }
                if (Cul_Value.Length > 0)
                {
                    Cul_Value = Cul_Value.Substring(1);
                }
            }

            if (P_Cond.Length > 0)
            {
                P_Cond = " And  " + P_Cond;
            }

            dt_From = Fill_DataTable("select * from " + Tbl_name + " where 1=1 " + P_Cond, con_From);

            if (op_Type1 == op_Type.ALL)
            {
                // Every destination row is deleted first, even when the source read returned no
                // rows.
                dbExcutNunQury("delete " + Tbl_name, con_To);
            }

            if (op_Type1 == op_Type.Add || op_Type1 == op_Type.ALL)
            {
                // IDENTITY_INSERT lets the inserts carry the source identity values; ON and OFF
                // travel in the same command text.
                P_sql_Itntty = "SET IDENTITY_INSERT [dbo].[" + Tbl_name + "] ON\r\n     ";
                sql = "insert into " + Tbl_name + "(" + Cul_Name + ") values (" + Cul_Value + ")";
                P_sql_Itntty = P_sql_Itntty + sql + " \r\n SET IDENTITY_INSERT [dbo].[" + Tbl_name + "] OFF ";
            }
            else if (op_Type1 == op_Type.Edt)
            {
                sql = "update  " + Tbl_name + " set  " + Cul_Name + " ";
                P_sql_Itntty = sql;
            }

            SqlCommand cmd_Melrono = new SqlCommand();
            cmd_Melrono.Connection = con_To;
            cmd_Melrono.CommandText = P_sql_Itntty;
            if (con_To.State == ConnectionState.Closed)
                con_To.Open();

            foreach (DataRow dr in dt_From.Rows)
            {
                cmd_Melrono.CommandText = P_sql_Itntty;
                cmd_Melrono.Parameters.Clear();
                foreach (DataRow dr_To in dt_CullName.Rows)
                {
                    try
                    {
                        if (op_Type1 == op_Type.Edt)
                        {
                            // The identity column is still bound when it is pk_Tname, because the
                            // WHERE clause needs that parameter even though the set list omits the
                            // column.
                            if (Convert.ToString(ht[Tbl_name]) == Convert.ToString(dr_To["COLUMN_NAME"])
                                 && Convert.ToString(ht[Tbl_name]) != "InvHed_ID" && Convert.ToString(ht[Tbl_name]) != pk_Tname)
                                continue;
                        }
                        // The value is read from the source row by the destination column name and
                        // typed through DataType; a missing source column shows a MessageBox and
                        // leaves that parameter unbound, so the statement then fails.
                        cmd_Melrono.Parameters.Add("@" + dr_To["COLUMN_NAME"], DataType(Convert.ToString(dr_To["DATA_TYPE"]))).Value = dr[Convert.ToString(dr_To["COLUMN_NAME"])];
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("classes :Client_Melrono_Tabuls ,line :471 , Table_Nmae :" + Convert.ToString(dr_To["COLUMN_NAME"]) + " - Erorr" + ex.Message);
                    }
                }

                try
                {
                    if (P_Branch_no.Trim().Length > 0)
                    {
                        cmd_Melrono.Parameters.Add("@Branch_no", SqlDbType.Int).Value = P_Branch_no;
                    }
                    cmd_Melrono.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    SharedSV.DebLog.writeLog("SetData:", ex, true);
                    // The retry runs the statement without the IDENTITY_INSERT wrapper, which SQL
                    // Server rejects for tables that have no identity column; for Edt it repeats
                    // the same update. A second failure is only logged and the row is skipped.
                    cmd_Melrono.CommandText = sql;
                    try
                    {
                        cmd_Melrono.ExecuteNonQuery();
                    }
                    catch (Exception ex2)
                    {
                        SharedSV.DebLog.writeLog("SetData:", ex2, true);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Closes an already open connection, then opens, fills and closes it, so after a
        /// successful call the connection is closed. The result also replaces the public DataTable
        /// field; errors are logged and rethrown.
        /// </summary>
        public DataTable Fill_DataTable(String sql, SqlConnection con)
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
            catch (Exception ex)
            {

                SharedSV.DebLog.writeLog("SetData:", ex, true);
                throw;
            }
            return DataTable;
        }

        /// <summary>
        /// Maps four INFORMATION_SCHEMA type names; any other, for example "nvarchar" or
        /// "datetime", becomes VarChar.
        /// </summary>
        public SqlDbType DataType(string Type)
        {
            if (Type == "int")
            {
                return SqlDbType.Int;
            }
            else if (Type == "varchar")
            {
                return SqlDbType.VarChar;
            }
            else if (Type == "float")
            {
                return SqlDbType.Float;
            }
            else if (Type == "varbinary")
            {
                return SqlDbType.VarBinary;
            }
            else
                return SqlDbType.VarChar;
        }

        /// <summary>
        /// Returns one row per key column, several for a composite key, and null instead of
        /// throwing when the query fails.
        /// </summary>
        public List<DataRow> Get_PRIMARY_Cull(string Table_name, SqlConnection con)
        {
            List<DataRow> pra = new List<DataRow>();
            string sql = "";


            sql = sql + "select b.COLUMN_NAME "+
                "from INFORMATION_SCHEMA.TABLE_CONSTRAINTS a,INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE b "+
                "where a.TABLE_CATALOG = b.TABLE_CATALOG "+
                "and a.TABLE_NAME = b.TABLE_NAME "+
                "and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME "+
                "and a.TABLE_NAME = '"+Table_name+"' "+
                "and a.CONSTRAINT_TYPE = 'PRIMARY KEY'";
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
                pra = DataTable.AsEnumerable().ToList();

            }
            catch (Exception ex)
            {
                SharedSV.DebLog.writeLog("SetData:", ex, true);
                return null;
            }
            return pra;
        }
        /// <summary>
        /// Opens the connection if closed and leaves it open; the 300-second timeout covers large
        /// delete batches. Returns the affected row count or throws a wrapped error.
        /// </summary>
        public int dbExcutNunQury(String sql,SqlConnection db_con)
        {
            int count_ro_feected = 0;
            try
            {
                cmd = new SqlCommand(sql, db_con);

                if (db_con.State == ConnectionState.Closed)
                    db_con.Open();
                cmd.CommandTimeout = 300;
                count_ro_feected = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                SharedSV.DebLog.writeLog("SetData:", ex, true);
                count_ro_feected = 0;
                throw new Exception(ex.Message + " Erorr_no: 10000000005");
            }
            return count_ro_feected;
        }
        
        /// <summary>
        /// For each table in data_Tn, tests its columns one by one and stores the first identity
        /// column in ht.
        /// </summary>
        public static void Get_Idntty_Col(DataTable data_Tn,Local_Main_SqlServer local_Main)
        {
            DataTable dt;
            foreach (DataRow dr_name in data_Tn.Rows)
            {
                dt = local_Main.Fill_DataTable("select t.COLUMN_NAME from INFORMATION_SCHEMA.COLUMNS t where t.TABLE_NAME='" + dr_name["TABLE_NAME"] + "' ");
                foreach (DataRow dr_col in dt.Rows)
                {
                    
                      try
                        {
                            // The COLUMNPROPERTY result does not depend on c, so every row holds
                            // the same value; key_column_usage only supplies rows, and Rows[0]
                            // needs at least one. A NULL result makes Convert throw, which is
                            // logged before the next column is tried.
                            if (Convert.ToInt32(local_Main.Fill_DataTable("select  COLUMNPROPERTY(object_id('"+ dr_name["TABLE_NAME"] + "'), '" + dr_col["COLUMN_NAME"] + "', 'IsIdentity') from information_schema.key_column_usage c ORDER BY   c.column_name").Rows[0].ItemArray[0]) >= 1)
                            {
                              
                                // Add throws when the table already has an entry; the catch logs
                                // it and the scan goes on, so a repeated call keeps the existing
                                // entries.
                                ht.Add(dr_name["TABLE_NAME"], dr_col["COLUMN_NAME"]);
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            SharedSV.DebLog.writeLog("SetData:", ex, true);
                        }
                    

                }


            }


        }
       
        /// <summary>
        /// Loads every primary-key column in local_Main's database into ht_PK; errors are shown in
        /// a MessageBox rather than thrown, and the second step still runs.
        /// </summary>
        public static void Get_PK_Col(Local_Main_SqlServer local_Main)
        {

            DataTable dt = new DataTable();
            string sql = "";
            sql = sql + "select a.TABLE_NAME,b.COLUMN_NAME "+
                "from INFORMATION_SCHEMA.TABLE_CONSTRAINTS a,INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE b "+
                "where a.TABLE_CATALOG = b.TABLE_CATALOG "+
                "and a.TABLE_NAME = b.TABLE_NAME "+
                "and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME "+
                "and a.CONSTRAINT_TYPE = 'PRIMARY KEY'";
            da1 = new SqlDataAdapter(sql, local_Main.con);
            if (local_Main.con.State == ConnectionState.Open)
                local_Main.con.Close();
            try
            {
                local_Main.con.Open();
                da1.Fill(dt);
                local_Main.con.Close();

                da1.Dispose();

            }
            catch (Exception ex)
            {
                SharedSV.DebLog.writeLog("SetData:", ex, true);
                MessageBox.Show(ex.Message + " Erorr_no: 10000000006");
            }
            try
            {
                foreach (DataRow dr in dt.Rows)
                {

                    // Keyed by table name alone; for a composite key only the first returned
                    // column is kept, and entries from earlier calls are never replaced.
                    if (ht_PK.ContainsKey(dr["TABLE_NAME"]) == false)
                        ht_PK.Add(dr["TABLE_NAME"], dr["COLUMN_NAME"]);

                }
            }
            catch (Exception ex)
            {
                SharedSV.DebLog.writeLog("SetData:", ex, true);
                MessageBox.Show(ex.Message + " Erorr_no: 10000000007");
            }
        }
    }
}
