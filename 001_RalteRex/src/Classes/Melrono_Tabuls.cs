/*
 * Copies the rows of one named table between two SQL Server connections, optionally stamping each
 * row with a branch number, and keeps the table Barnsh_Melrono_TAble as a record of which primary
 * keys were sent. Melrono_Type_Set reads every matching source row, clears the target, bulk-copies
 * the rows and then writes one tracking row per key on the target. Melrono_Type_Get pulls source
 * rows 2000 at a time, inserts them one by one into the target with identity insert on, and after
 * each batch deletes the matching tracking rows on the source through Barnsh_Melrono_TAble. Get
 * and Barnsh_Melrono_TAble read the static lookups ht (identity column per table) and ht_PK (key
 * column per table), which Get_Idntty_Col and Get_PK_Col fill, so those must run first.
 * Fill_DataTable, Get_PRIMARY_Cull and dbExcutNunQury all overwrite the shared fields da,
 * DataTable and cmd, so concurrent calls on one instance interfere.
 */
using DBManager;
using SDKNETFrameWorkLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using RalteRex.DbClasses.linqC;
using RalteRex.SharedV;

namespace RalteRex.Classes
{
    internal partial class Melrono_Tabuls
    {
        private SqlCommand cmd;
        SqlDataAdapter da;
        /// <summary>
        /// Holds the table from the most recent Fill_DataTable or Get_PRIMARY_Cull call;
        /// Fill_DataTable returns this same object, so a later call replaces it.
        /// </summary>
        public DataTable DataTable;
        /// <summary>
        /// Column names and DATA_TYPE values of the table being copied; Get reads it again per row
        /// to build typed parameters.
        /// </summary>
        public DataTable dt_CullName;
        public static SqlDataAdapter da1;
        private User_DataDataContext dbInstance;
        string sql = "";
        string Cul_Name = "";
        string Cul_NameWithoutBranch = "";
        string Cul_Value = "";
        /// <summary>
        /// Per-batch command text in Get: delete by identity value, then the insert wrapped in SET
        /// IDENTITY_INSERT ON/OFF.
        /// </summary>
        string P_sql_Itntty = "";
        string P_sqlBarnsh_Melrono = "";
        /// <summary>
        /// Created lazily on first access from SharedSV.BranchCS and reused after that.
        /// </summary>
        private User_DataDataContext db
        {
            get
            {
                if (dbInstance == null)
                    dbInstance = new User_DataDataContext(SharedSV.BranchCS);

                return dbInstance;
            }
        }

        public Melrono_Tabuls() { }

        /// <summary>
        /// Runs the whole copy at construction, choosing Get or Set from Melrono_Type; any other
        /// value does nothing, and the bool result of the chosen method is discarded.
        /// </summary>
        public Melrono_Tabuls(SqlConnection con_From
                      , SqlConnection con_To
                      , string Tbl_name
                      , string P_Cond
                      , String P_Branch_no
                      , Melrono_Type Melrono_Type
                      , op_Type op_Type
                          , string pk_Tname = ""
                      ,string sub_cond= ""
                      ,string  Sub_Cond_id= ""
                      ,bool is_branch = true
                )
        {

            if (Melrono_Type == Melrono_Type.Get)
            {
                Melrono_Type_Get(con_From, con_To, Tbl_name, P_Cond, P_Branch_no, Melrono_Type, op_Type
                   , pk_Tname
                    , sub_cond
                    , Sub_Cond_id
                    , is_branch
                    );
            }
            else if (Melrono_Type == Melrono_Type.Set)
            {
                Melrono_Type_Set(con_From, con_To, Tbl_name, P_Cond, P_Branch_no, Melrono_Type, op_Type
                  , pk_Tname
                         , is_branch
                    );
            }
        }

        /// <summary>
        /// Pushes all rows matching P_Cond from con_From to con_To, replacing what the target holds
        /// for this branch (or for these keys), then records each sent key in Barnsh_Melrono_TAble
        /// on con_To; it always returns true unless an exception escapes.
        /// </summary>
        public bool Melrono_Type_Set(SqlConnection con_From
            , SqlConnection con_To
            , string Tbl_name
            , string P_Cond
            , string P_Branch_no
            , Melrono_Type Melrono_Type
            , op_Type op_Type1
            , string pk_Tname = ""
            , bool is_branch = true
        )
        {
            DataTable dt = new DataTable();
            Cul_Name = "";
            Cul_Value = "";
            // Only PK[0] is used further down, so for a composite key only the first column drives
            // the deletes and the tracking rows.
            var PK = Get_PRIMARY_Cull(Tbl_name, con_From);
            // The table name is spliced into the text as a literal, so it must be a plain table
            // name.
            sql = $@"select b.COLUMN_NAME,b.DATA_TYPE from INFORMATION_SCHEMA.COLUMNS b where b.TABLE_NAME = '{Tbl_name}'";

            dt_CullName = Fill_DataTable(sql, con_From);

            foreach (DataRow dr in dt_CullName.Rows)
            {

                Cul_Name += ","+ dr["COLUMN_NAME"];


                Cul_Value += ",@" + dr["COLUMN_NAME"];


            }
            // Adds a Branch_no column after the real columns, matching the extra literal column
            // selected below.
            if (is_branch)
            {
                Cul_Name += ",Branch_no";
                Cul_Value += ",@Branch_no";
            }

            if (Cul_Name.Length > 0)
            {
                // Drops the leading comma; for example ",Id,Name,Branch_no" becomes
                // "Id,Name,Branch_no".
                Cul_Name = Cul_Name.Substring(1);
            }
            if (Cul_Value.Length > 0)
            {
                Cul_Value = Cul_Value.Substring(1);
            }


            // Turns a bare condition such as "Id>5" into " And  Id>5" so it can follow "where
            // 1=1"; an empty condition leaves the filter as 1=1.
            if (P_Cond.Trim().Length > 0)
            {
                P_Cond = " And  " + P_Cond;
            }

            // With a branch, P_Branch_no is spliced in as a literal column, so for branch 3 each
            // row gets an extra column "Branch_no" with value 3.
            if (is_branch)
                dt = Fill_DataTable($@"select *,{P_Branch_no} Branch_no from {Tbl_name} where 1=1 {P_Cond}", con_From);
            else
                dt = Fill_DataTable($@"select *  from {Tbl_name} where 1=1 {P_Cond}", con_From);


            int i = 0;
            // With a branch, one delete clears every target row of that branch; without one, each
            // source row's key is deleted on its own, adding up the affected counts in i. In the
            // branch case this delete also opens con_To if it was closed and leaves it open for
            // the bulk copy.
            if (is_branch)
                i = dbExcutNunQury($@"delete from {Tbl_name} where Branch_no=@p0", con_To, new object[] { P_Branch_no });
            else
                foreach (DataRow dr in dt.Rows)
                    i += dbExcutNunQury($@"delete from {Tbl_name} where {PK[0].ItemArray[0]}=@p0", con_To, new object[] { dr[Convert.ToString(PK[0].ItemArray[0])] });


            // Columns are matched by position, so the source select (including any trailing
            // Branch_no) must line up with the target table's column order.
            using (SqlBulkCopy sbc = new SqlBulkCopy(con_To))
            {
                sbc.DestinationTableName = Tbl_name;
                try
                {
                    sbc.WriteToServer(dt);
                }
                catch (Exception ex)
                {
                    throw;
                }
            }

            int j = 0;

            P_sqlBarnsh_Melrono = "";
            // @p0 is the table name, @p1 the branch and @p2 the operation name; each key added
            // later takes the next index, which is P_Values.Count at the time it is added.
            List<object> P_Values = new List<object> { Tbl_name, P_Branch_no, op_Type1.ToString() };
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    // Sends batches of 51 inserts: rows 1 to 50 only append (j goes 0 to 50), and
                    // row 51 appends @p53 and executes; RemoveRange then keeps just the first
                    // three values, so the next key is again @p3.
                    if (j == 50)
                    {
                        object id = dr[Convert.ToString(PK[0].ItemArray[0])];
                        P_sqlBarnsh_Melrono += @" insert into Barnsh_Melrono_TAble(Table_Name,Id_PK_1,Branch_No,IS_ALL) values(@p0,@p" + P_Values.Count + ",@p1,@p2);";
                        P_Values.Add(id);

                        dbExcutNunQury(P_sqlBarnsh_Melrono, con_To, P_Values.ToArray());
                        j = 0;
                        P_sqlBarnsh_Melrono = "";
                        P_Values.RemoveRange(3, P_Values.Count - 3);
                    }
                    else
                    {
                        object id = dr[Convert.ToString(PK[0].ItemArray[0])];
                        P_sqlBarnsh_Melrono += @" insert into Barnsh_Melrono_TAble(Table_Name,Id_PK_1,Branch_No,IS_ALL) values(@p0,@p" + P_Values.Count + ",@p1,@p2);";
                        P_Values.Add(id);

                        j++;
                    }
                }
                catch (Exception ex)
                {
                    // When a row fails, for example because it has no key column, the inserts
                    // gathered so far are sent; j and the text are not reset, so those same
                    // statements are still part of the next send.
                    try
                    {
                        dbExcutNunQury(P_sqlBarnsh_Melrono, con_To, P_Values.ToArray());
                    }
                    catch (Exception ext)
                    { }
                }
            }
            // Sends the final partial batch, such as the last 20 rows of 120 (51 + 51 + 18 would
            // leave j = 18 here).
            if (j > 0)
            {
                dbExcutNunQury(P_sqlBarnsh_Melrono, con_To, P_Values.ToArray());
                j = 0;

                P_sqlBarnsh_Melrono = "";
            }
            return true;
        }


        /// <summary>
        /// Pulls rows matching P_Cond from con_From into con_To in chunks of up to 2000, deleting
        /// any target row with the same identity value before inserting; after each chunk it
        /// removes the matching tracking rows on con_From, and finally reconciles the branch rows
        /// on con_From.
        /// </summary>
        public bool Melrono_Type_Get(SqlConnection con_From
            , SqlConnection con_To
            , string Tbl_name
            , string P_Cond
            , string P_Branch_no
            , Melrono_Type Melrono_Type
            , op_Type op_Type1
            , string pk_Tname = ""
            , string sub_cond = ""
            , string Sub_Cond_id = ""
            , bool is_branch = true
        )
        {
            DataTable dt = new DataTable();
            Cul_Name = "";
            Cul_Value = "";
            var PK = Get_PRIMARY_Cull(Tbl_name, con_From);
            sql = $@"select b.COLUMN_NAME,b.DATA_TYPE from INFORMATION_SCHEMA.COLUMNS b where b.TABLE_NAME = '{Tbl_name}'";

            // Column names come from the target schema, so only columns that exist on con_To are
            // selected from the source; QR_ is always skipped in both the select list and the
            // parameters.
            dt_CullName = Fill_DataTable(sql, con_To);
            foreach (DataRow dr in dt_CullName.Rows)
            {
                if (Convert.ToString(dr["COLUMN_NAME"]) == "QR_")
                    continue;

                Cul_Name += ","  + dr["COLUMN_NAME"];
                Cul_Value += ",@"  + dr["COLUMN_NAME"];
            }
            // An empty column list makes Substring(1) throw here, before any data moves.
            Cul_NameWithoutBranch = Cul_Name.Substring(1);

            if (is_branch)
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


            // A condition that already starts with "and" or "or" is used as is; otherwise " And  "
            // is put in front. A condition under three characters after trimming makes
            // Substring(0, 3) throw.
            if (P_Cond.Length > 0)
            {
                string ANDs = (P_Cond.Trim().Substring(0, 3));
                string ORs = (P_Cond.Trim().Substring(0, 2));

                if (ANDs.ToLower() != "and" && ORs.ToLower() != "or")
                {
                    P_Cond = " And  " + P_Cond;
                }
            }

            // For op_Type.ALL the whole target table is emptied first, whatever the branch.
            if (op_Type1 == op_Type.ALL)
                dbExcutNunQury($@"delete {Tbl_name}", con_To);

            // The same SELECT is sent on every pass, and the loop ends only when it returns no
            // rows, so P_Cond must match fewer rows after each batch, for instance through the
            // tracking rows deleted on con_From after each chunk.
            while (true)
            {
                dt = new DataTable();


                if (is_branch)
                    dt = Fill_DataTable($@"select  Top 2000  {Cul_NameWithoutBranch}, {P_Branch_no}Branch_no from {Tbl_name} where 1=1 {P_Cond}", con_From);
                else
                    dt = Fill_DataTable($@"select  Top 2000  {Cul_NameWithoutBranch}  from {Tbl_name} where 1=1 {P_Cond}", con_From);


                if (dt.Rows.Count > 0)
                {

                    // ht supplies the identity column, so a table name missing from ht leaves an
                    // empty name and a broken delete; the delete first removes any target row that
                    // already has this identity value, so the insert overwrites it.
                    P_sql_Itntty = "delete " + Tbl_name + " where 1=1 And " + ht[Tbl_name] + "=@" + ht[Tbl_name] + ";";
                    P_sql_Itntty += " SET IDENTITY_INSERT [dbo].["+ Tbl_name + "] ON"
                        + "\r\n     ";


                    sql = "insert into " + Tbl_name + "(" + Cul_Name + ") values (" + Cul_Value + ")";

                    P_sql_Itntty += sql + " \r\n SET IDENTITY_INSERT [dbo].[" + Tbl_name + "] OFF ";

                    SqlCommand scd = new SqlCommand();
                    scd.Connection = con_To;
                    scd.CommandText = P_sql_Itntty;

                    // The connection is opened once for the batch because the command runs
                    // directly with ExecuteNonQuery rather than through dbExcutNunQury.
                    if (con_To.State == ConnectionState.Closed) con_To.Open();
                    foreach (DataRow ch in dt.Rows)
                    {
                        scd.CommandText = P_sql_Itntty;
                        scd.Parameters.Clear();
                        foreach (DataRow dr in dt_CullName.Rows)
                        {
                            if (Convert.ToString(dr["COLUMN_NAME"]) == "QR_")
                                continue;

                            // Each parameter's SqlDbType comes from DataType, so types it does not
                            // know are sent as VarChar.
                            SqlParameter spr = scd.Parameters.Add("@" + dr["COLUMN_NAME"],
                                        DataType(Convert.ToString(dr["DATA_TYPE"])));

                            spr.Value = ch[Convert.ToString(dr["COLUMN_NAME"])];
                        }


                        try
                        {
                            // The branch is bound as Int, so P_Branch_no must be numeric text for
                            // the insert to succeed.
                            if (is_branch) {
                                SqlParameter spr = scd.Parameters.Add("@Branch_no",
                                          SqlDbType.Int);
                                spr.Value = P_Branch_no ;
                            }


                            int sj = scd.ExecuteNonQuery();

                        }
                        catch (Exception er)
                        {

                            // If the identity-insert form fails, for example on a table with no
                            // identity column, the plain insert is tried with the same parameters;
                            // a second failure aborts the whole Get.
                            scd.CommandText = sql;
                            try
                            {
                                scd.ExecuteNonQuery();
                            }
                            catch (Exception err)
                            {
                                throw;
                            }

                        }


                    }

                    // Clears the tracking rows on con_From for the keys just copied.
                    Barnsh_Melrono_TAble(dt, Tbl_name, P_Branch_no, con_From, op_Type1, true);
                }
                else
                {
                    break;
                }
            }


            // After the loop dt is the last, empty result; with secess false Barnsh_Melrono_TAble
            // ignores it and runs the reconcile deletes on con_From.
            Barnsh_Melrono_TAble(dt, Tbl_name, P_Branch_no, con_From, op_Type1, false);

            return true;
        }

        /// <summary>
        /// With secess true, deletes tracking rows on con for the keys in dt_DataTable, 101 at a
        /// time; with secess false, removes tracking rows whose key no longer exists for the branch
        /// and then the branch rows that have no tracking row. Key columns come from ht_PK.
        /// </summary>
        public bool Barnsh_Melrono_TAble(
            DataTable dt_DataTable, string Tbl_name,
            string P_Branch_no,
            SqlConnection con,
            op_Type op_Type1,
            bool secess)
        {

            int j = 0;
            string P_sql = "";
            if (secess)
            {
                try
                {
                    // Same numbering as in Set: @p0 table, @p1 branch, @p2 operation, keys from
                    // @p3 on.
                    List<object> P_Values = new List<object> { Tbl_name, P_Branch_no, op_Type1.ToString() };
                    foreach (DataRow dr in dt_DataTable.Rows)
                    {

                        // Each batch holds 101 keys: 100 appended while j counts up, then the
                        // 101st appended and the delete executed.
                        if (j == 100)
                        {

                            string id = Convert.ToString(dr[Convert.ToString(ht_PK[Tbl_name])]);
                            P_sql += ",@p" + P_Values.Count;
                            P_Values.Add(id);

                            // Removes the leading comma, so ",@p3,@p4" becomes "@p3,@p4" inside
                            // the IN list.
                            P_sql = P_sql.Substring(1);
                            P_sql = $@"delete from Barnsh_Melrono_TAble where Table_Name=@p0 and Branch_No=@p1 and IS_ALL=@p2 and  Id_PK_1 in ( " + P_sql + " ) ";

                            int k2 = dbExcutNunQury(P_sql, con, P_Values.ToArray());


                            j = 0;
                            P_sql = "";
                            P_Values.RemoveRange(3, P_Values.Count - 3);


                        }
                        else
                        {


                            string id = Convert.ToString(dr[Convert.ToString(ht_PK[Tbl_name])]);
                            P_sql += ",@p" + P_Values.Count;
                            P_Values.Add(id);
                            j++;
                        }
                    }
                    // Handles the remaining keys; this delete does not filter on IS_ALL, though
                    // @p2 is still passed.
                    if (j > 0)
                    {
                        try
                        {
                            P_sql = P_sql.Substring(1);
                            P_sql = $@"delete from Barnsh_Melrono_TAble where Table_Name=@p0 and Branch_No=@p1 and Id_PK_1 in ( " + P_sql + " ) ";

                            int k2 = dbExcutNunQury(P_sql, con, P_Values.ToArray());



                            j = 0;
                            P_sql = "";
                        }
                        catch
                        {
                            P_sql = P_sql.Substring(1);
                            P_sql = $@"delete from Barnsh_Melrono_TAble where Table_Name=@p0 and Branch_No=@p1 and Id_PK_1 in ( " + P_sql + " ) ";

                            int k2 = dbExcutNunQury(P_sql, con, P_Values.ToArray());



                            j = 0;
                            P_sql = "";

                        }
                    }


                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception, such as a key column missing from the rows, makes the result
                    // false; failures inside dbExcutNunQury return 0 and do not land here.
                    return false;
                }
            }
            else
            {
                // Keeps only tracking rows for this table and branch whose key still exists in the
                // table for that branch.
                P_sql = $@" delete Barnsh_Melrono_TAble where Table_Name=@p0 and Branch_No=@p1 and Id_PK_1 not in ( select " + Convert.ToString(ht_PK[Tbl_name]) + $@" from {Tbl_name} where Branch_No=@p1 )   ";

                int k3 = dbExcutNunQury(P_sql, con, new object[] { Tbl_name, P_Branch_no });
                j = 0;
                P_sql = "";


                // Then removes table rows of the branch whose key has no tracking row; this runs
                // after the previous delete and uses its result.
                P_sql = $@" delete {Tbl_name} " +
                    $@" where     Branch_No=@p1 and {Convert.ToString(ht_PK[Tbl_name])} not in ( select Id_PK_1 from Barnsh_Melrono_TAble where Branch_No=@p1" +
                    $@" and Table_Name=@p0 )   ";

                k3 = dbExcutNunQury(P_sql, con, new object[] { Tbl_name, P_Branch_no });


                j = 0;
                P_sql = "";


                return true;
            }
        }

        /// <summary>
        /// Always closes and reopens con, so a connection that was open, for example con_To during
        /// Get's insert loop, is left closed afterwards; errors are rethrown.
        /// </summary>
        public DataTable Fill_DataTable(string sql, SqlConnection con)
        {
            da = new SqlDataAdapter(sql, con);
            DataTable = new DataTable();

            if (con.State == System.Data.ConnectionState.Open)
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
                throw;
            }

            return DataTable;
        }

        /// <summary>
        /// Maps INFORMATION_SCHEMA DATA_TYPE names to SqlDbType; anything not listed, such as
        /// nvarchar or bigint, falls back to VarChar.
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
            else if (Type == "date")
            {
                return SqlDbType.Date;
            }
            else if (Type == "datetime")
            {
                return SqlDbType.DateTime;
            }
            else
                return SqlDbType.VarChar;
        }

        /// <summary>
        /// Returns one row per primary key column of Table_name, each holding COLUMN_NAME; a table
        /// without a key gives an empty list, and a query failure gives null, in which case the
        /// callers' PK[0] throws.
        /// </summary>
        public List<DataRow> Get_PRIMARY_Cull(string Table_name, SqlConnection con)
        {
            List<DataRow> list = new List<DataRow>();
            string sql1 = "select b.COLUMN_NAME "
                + "from INFORMATION_SCHEMA.TABLE_CONSTRAINTS a,INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE b "
                + "where a.TABLE_CATALOG = b.TABLE_CATALOG "
                + "and a.TABLE_NAME = b.TABLE_NAME "
                + "and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME "
                + "and a.TABLE_NAME = '" + Table_name + "' "
                + "and a.CONSTRAINT_TYPE = 'PRIMARY KEY'";
            da = new SqlDataAdapter(sql1, con);
            DataTable = new DataTable();
            if (con.State == System.Data.ConnectionState.Open)
                con.Close();

            try
            {
                con.Open();
                da.Fill(DataTable);
                con.Close();
                da.Dispose();
                list = DataTable.AsEnumerable().ToList();


            }
            catch (Exception ex)
            {
                return null;
            }
            return list;
        }

        /// <summary>
        /// Runs sql on db_con, opening it if closed and leaving it open; any exception is swallowed
        /// and reported as 0 rows, so callers cannot tell failure from no match.
        /// </summary>
        public int dbExcutNunQury(string sql, SqlConnection db_con)
        {
            int result = 0;
            try
            {
                cmd = new SqlCommand(sql, db_con);
                if (db_con.State == ConnectionState.Closed)
                    db_con.Open();
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                result = 0;
            }
            return result;
        }

        private int dbExcutNunQury(string sql, SqlConnection db_con, object[] values)
        {
            int result = 0;
            try
            {
                cmd = new SqlCommand(sql, db_con);
                for (int n = 0; n < values.Length; n++)
                    cmd.Parameters.AddWithValue("@p" + n, values[n] ?? DBNull.Value);
                if (db_con.State == ConnectionState.Closed)
                    db_con.Open();
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                result = 0;
            }
            return result;
        }


        /// <summary>
        /// Fills ht with the first identity column found for each table named in data_Tn; tables
        /// without an identity column get no entry.
        /// </summary>
        public static void Get_Idntty_Col(DataTable data_Tn, Local_Main_SqlServer local_Main)
        {
            DataTable data = new DataTable();
            foreach (DataRow dr in data_Tn.Rows)
            {


                data = local_Main.Fill_DataTable($@"select t.COLUMN_NAME from INFORMATION_SCHEMA.COLUMNS t where t.TABLE_NAME='{dr["TABLE_NAME"]}' ");
                foreach (DataRow dr1 in data.Rows)
                {

                    // The query returns the same COLUMNPROPERTY value once per row of
                    // key_column_usage, and only the first row is read; if that view is empty,
                    // Rows[0] throws.
                    DataTable data1 = local_Main.Fill_DataTable($@"select  COLUMNPROPERTY(object_id('{dr["TABLE_NAME"]}'), '{dr1["COLUMN_NAME"]}', 'IsIdentity') from information_schema.key_column_usage c ORDER BY   c.column_name");
                    if (Convert.ToInt32(data1.Rows[0].ItemArray[0]) >= 1)
                    {
                        ht[dr["TABLE_NAME"]] = dr1["COLUMN_NAME"];
                        break;
                    }
                }

            }

        }
        /// <summary>
        /// Fills ht_PK with one key column per table from the whole database on local_Main.con; a
        /// query error is swallowed and ht_PK is left as it was.
        /// </summary>
        public static void Get_PK_Col(Local_Main_SqlServer local_Main)
        {

            DataTable data = new DataTable();


            string sql1 = "select a.TABLE_NAME,b.COLUMN_NAME "
            + "from INFORMATION_SCHEMA.TABLE_CONSTRAINTS a,INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE b "
            + "where a.TABLE_CATALOG = b.TABLE_CATALOG "
            + "and a.TABLE_NAME = b.TABLE_NAME "
            + "and a.CONSTRAINT_NAME = b.CONSTRAINT_NAME "
            + "and a.CONSTRAINT_TYPE = 'PRIMARY KEY'";

            da1 = new SqlDataAdapter(sql1, local_Main.con);

            if (local_Main.con.State == System.Data.ConnectionState.Open)
                local_Main.con.Close();

            try
            {
                local_Main.con.Open();
                da1.Fill(data);
                local_Main.con.Close();
                da1.Dispose();

            }
            catch (Exception ex)
            {

            }


            foreach (DataRow dr in data.Rows)
            {
                // For a composite key only the first column returned is kept, and tables already
                // present are not overwritten.
                if (ht_PK.ContainsKey(dr["TABLE_NAME"]) == false)
                    ht_PK.Add(dr["TABLE_NAME"], dr["COLUMN_NAME"]);

            }





        }
        /// <summary>
        /// Loads Sheet1 of PK.xlsx and FK.xlsx from the Templet_Exil folder under the startup path
        /// through the ACE OLE DB provider into Cls_Constraint_Setting; a missing file or provider
        /// makes the exception propagate.
        /// </summary>
        public static void Initial()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            DataSet ChildTables_DS = new DataSet();

            string path_Z = Application.StartupPath + "\\Templet_Exil\\PK.xlsx";
            OleDbConnection Conn_Excelsheet =
                new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path_Z + "; Extended Properties = Excel 12.0");
            OleDbDataAdapter OleDB_Adap = new OleDbDataAdapter(string.Format("select * from [{0}$]", "Sheet1"), Conn_Excelsheet);

            if (Conn_Excelsheet.State == ConnectionState.Open)
                Conn_Excelsheet.Close();

            Conn_Excelsheet.Open();
            OleDB_Adap.Fill(ChildTables_DS, "[Sheet1$]");
            Conn_Excelsheet.Close();
            OleDB_Adap.Dispose();


            // The table is stored under the name "[Sheet1$]" passed to Fill, which is why it is
            // read back by that same name.
            Cls_Constraint_Setting.dt_PK_CONSTRAINT_Temp = new DataTable();

            Cls_Constraint_Setting.dt_PK_CONSTRAINT_Temp = ChildTables_DS.Tables["[Sheet1$]"];

            ChildTables_DS = new DataSet();
            path_Z = Application.StartupPath + "\\Templet_Exil\\FK.xlsx";
            Conn_Excelsheet =
                new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path_Z + "; Extended Properties = Excel 12.0");
            OleDB_Adap = new OleDbDataAdapter(string.Format("select * from [{0}$]", "Sheet1"), Conn_Excelsheet);

            if (Conn_Excelsheet.State == ConnectionState.Open)
                Conn_Excelsheet.Close();

            Conn_Excelsheet.Open();
            OleDB_Adap.Fill(ChildTables_DS, "[Sheet1$]");
            Conn_Excelsheet.Close();
            OleDB_Adap.Dispose();


            Cls_Constraint_Setting.dt_FK_CONSTRAINT_Temp = new DataTable();

            Cls_Constraint_Setting.dt_FK_CONSTRAINT_Temp = ChildTables_DS.Tables["[Sheet1$]"];
        }





    }


}
