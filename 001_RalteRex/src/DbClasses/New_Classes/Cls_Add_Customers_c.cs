/*
 * Adds customer accounts under parent account 1022 through a LINQ to SQL data context, and
 * supplies ADO.NET helpers for scalar reads, table fills, non-queries and switching
 * IDENTITY_INSERT on many tables. The constructor reads db.MaxAccDefNo once into Cust_no, and
 * Save_Costomer_Data writes that value as the new row's AccDef_ID. Remov_PK_intty loads and caches
 * the table list in dt_PK_intty on its first call. ADD_PK_intty walks that cached list, so it
 * returns false if Remov_PK_intty has not filled it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using RalteRex.DbClasses.linqC;
using RalteRex.SharedV;


namespace RalteRex.DbClasses.New_Classes
{
    public class Cls_Add_Customers_c
    {

        /// <summary>
        /// The context is created on first use and reused for the life of this instance.
        /// </summary>
        private User_DataDataContext db
        {
            get
            {
                if (dbInstance == null)
                {
                    dbInstance = new User_DataDataContext(SharedSV.BranchCS);
                }
                return dbInstance;
            }
        }
        string sqlConnectionString = SharedSV.BranchCS;
        private User_DataDataContext dbInstance;
        /// <summary>
        /// Cust_no is read once in the constructor, so every save through one instance writes the
        /// same AccDef_ID.
        /// </summary>
        int Cust_no = 0;
        T_AccDef data_this;
        /// <summary>
        /// Holds the account whose ParAcc and number are the base for the next one: a fresh row
        /// with ParAcc 1022 when no customer exists, otherwise the last row of the query below.
        /// </summary>
        T_AccDef _AccDefBind = new T_AccDef();
        public Cls_Add_Customers_c()
        { Cust_no = db.MaxAccDefNo; }


        /// <summary>
        /// حفظ عميل جديد
        /// </summary>
        /// <param name="Arb_Des"></param>
        /// <param name="Adders"></param>
        /// <param name="Telphone1">الهاتف الارضي</param>
        /// <param name="Mobile">الجوال</param>
        /// <param name="AccDef_No">رقم الحساب</param>
        public void Save_Costomer_Data(string Arb_Des, string Adders, string Telphone1, string Mobile, out string AccDef_No, out int AccDef_id)// حفظ عميل جديد
        {


            int Accdef_NO_x = 0;
            // Rows are ordered by AccDef_ID, not by number, so the last row is the one with the
            // highest ID.
            List<T_AccDef> Q = db.T_AccDefs.Where(t => t.ParAcc == "1022").OrderBy(t => t.AccDef_ID).ToList();

            // With no customer yet the number starts at 1022001 under parent 1022.
            if (Q.Count == 0)
            {
                AccDef_No = "1022001";
                _AccDefBind.ParAcc = "1022";
            }
            else
            {
                // Leading zeros after the parent prefix are collected so the incremented suffix
                // keeps its width, e.g. 1022 + "009" gives 1022 + "010".
                _AccDefBind = Q[Q.Count - 1];
                string zero = "";
                // Counts how many characters of the suffix after ParAcc are '0' before the first
                // other digit.
                for (int i = 0; i < _AccDefBind.AccDef_No.Substring(_AccDefBind.ParAcc.Length).Length; i++)
                {
                    if (_AccDefBind.AccDef_No.Substring(_AccDefBind.ParAcc.Length).Substring(i, 1) == "0")
                    {
                        zero += _AccDefBind.AccDef_No.Substring(_AccDefBind.ParAcc.Length).Substring(i, 1);
                    }
                    else
                        break;
                }
                // Example: "1022009" has suffix "009", which parses to 9, so the new value is 10.
                Accdef_NO_x = int.Parse(_AccDefBind.AccDef_No.Substring(_AccDefBind.ParAcc.Length)) + 1;

                if (!string.IsNullOrEmpty(zero))
                {
                    // The new value is padded to the old suffix width: 10 becomes "010", giving
                    // "1022010". If the value outgrows the width, as 999 + 1 does, PadLeft leaves
                    // it as "1000" and the number gets longer.
                    AccDef_No = _AccDefBind.ParAcc + Accdef_NO_x.ToString().PadLeft(_AccDefBind.AccDef_No.Length - _AccDefBind.ParAcc.Length, '0');
                }
                else
                    AccDef_No = _AccDefBind.ParAcc + Accdef_NO_x.ToString();
            }


            // The new row copies the name into both descriptions and sets fixed level, category
            // and type codes, zero balances and limits, and CompanyID 1.
            data_this = new T_AccDef();
            data_this.Arb_Des = Arb_Des;
            data_this.Eng_Des = Arb_Des;
            data_this.ParAcc = _AccDefBind.ParAcc;
            data_this.Lev = 4;
            data_this.AccDef_ID = Cust_no;
            data_this.AccDef_No = AccDef_No;
            data_this.MaxDisCust = 0;
            data_this.vColNum1 = 0;
            data_this.DepreciationPercent = 0;
            data_this.vColStr2 = "";
            data_this.vColStr3 = "";
            data_this.AccCat = 4;
            data_this.DC = 0;
            data_this.Trn = 3;
            data_this.StopedState = false;
            data_this.Sts = 0;
            data_this.MaxLemt = 0;
            data_this.StrAm = 0;
            data_this.Typ = "";
            data_this.Telphone1 = Telphone1;
            data_this.Mobile = Mobile;
            data_this.DesPers = "";
            data_this.Adders = Adders;
            data_this.Mnd = null;
            data_this.TotPoints = 0;
            data_this.CompanyID = 1;
            data_this.MainSal = 0;
            data_this.Credit = 0;
            data_this.Debit = 0;
            data_this.Balance = 0;
            db.T_AccDefs.InsertOnSubmit(data_this);
            // SubmitChanges throws on failure, so the reload and the assignment of AccDef_id below
            // happen only after a successful insert.
            db.SubmitChanges();
            // Replaces data_this with the row StockAccDefWithOutBalance returns for the new
            // number.
            this.data_this = db.StockAccDefWithOutBalance(AccDef_No);
            // The returned ID is the constructor's Cust_no, not a value read back from the
            // database.
            AccDef_id = Cust_no;

        }//نهاية الحفظ
        /// <summary>
        /// Returns the first column of the first row as a string. Any error, including a result
        /// with no rows, returns an empty string. An open connection is closed before this method
        /// opens it again.
        /// </summary>
        public static string Get_One_Value(string sql, SqlConnection con)
        {
            SqlDataAdapter da;
            da = new SqlDataAdapter();
            da = new SqlDataAdapter(sql, con);

            DataTable dt = new DataTable();
            if (con.State == ConnectionState.Open) con.Close();

            try
            {

                con.Open();
                da.Fill(dt);
                con.Close();
                da.Dispose();
                return dt.Rows[0][0].ToString();
            }
            catch (Exception )
            {
                return "";
            }
        }

        /// <summary>
        /// Leading and trailing spaces are trimmed and the name must match Arb_Des exactly. The {0}
        /// placeholder passes the name as a parameter. No match makes First throw, which returns an
        /// empty string. An empty name returns an empty string without a query.
        /// </summary>
        public string Get_Cust_no_By_Name(String Cust_Name)
        {
            if (Cust_Name.Length > 0)
            {
                Cust_Name = Cust_Name.TrimStart();
                Cust_Name = Cust_Name.TrimEnd();
                string _Cust_no = string.Empty;
                try
                {


                    _Cust_no = db.ExecuteQuery<string>("select t.AccDef_no from T_AccDef t where t.Arb_Des = {0}", Cust_Name).First();
                }
                catch
                {
                    _Cust_no = "";
                }
                return _Cust_no;
            }
            else
                return "";
        }



        /// <summary>
        /// These fields hold state between calls. dt_PK_intty keeps the table list from
        /// Remov_PK_intty so that ADD_PK_intty can reuse it.
        /// </summary>
        SqlDataAdapter da;
        public DataTable DataTable;
        public DataTable dt_PK_intty;
        SqlCommand cmd;
        /// <summary>
        /// The result is stored in the public DataTable field and also returned. On failure a
        /// message box is shown and the empty or partly filled table is returned.
        /// </summary>
        public DataTable Fill_DataTable(string sql, SqlConnection con)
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
            catch (Exception )
            {
                MessageBox.Show("هناك خطاء في عملية الاتصال الى قاعدة البيانات يرجى مراجعة الدعم الفني");
            }
            return DataTable;
        }
        /// <summary>
        /// The connection must already be open; errors reach the caller, and a null connection
        /// returns 0 rows affected.
        /// </summary>
        public int dbExcutNunQury(String sql, SqlConnection db_con, SqlTransaction tr = null)
        {
            int x = 0;
            try
            {
                if (db_con != null)
                {
                    // With a transaction, the command is enlisted in it; that transaction must
                    // belong to db_con.
                    if (tr != null)
                    {
                        cmd = new SqlCommand(sql, db_con, tr);
                        x = cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        cmd = new SqlCommand(sql, db_con);
                        x = cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            return x;
        }

        /// <summary>
        /// الغاء المعرفات التي لا يمكن تغيير قيمتها 
        /// </summary>
        /// <param name="con">الاتصال بقاعدة البيانات المستهدف</param>
        /// <returns></returns>
        public bool Remov_PK_intty(SqlConnection con)
        {
            try
            {
                string sql = "";
                if (dt_PK_intty != null && dt_PK_intty.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt_PK_intty.Rows)
                    {
                        // SQL Server allows IDENTITY_INSERT ON for one table per session at a
                        // time, and tables without an identity column fail; the first such error
                        // ends the loop and false is returned.
                        sql = @"SET IDENTITY_INSERT[dbo].[" + dr["TABLE_NAME"]?.ToString() + @"] ON
     ";
                        this.dbExcutNunQury(sql, con, null);
                    }
                }
                else
                {
                    dt_PK_intty = new DataTable();
                    // KEY_COLUMN_USAGE lists every column of every key constraint, including
                    // primary, foreign and unique keys.
                    sql = @"select a.TABLE_NAME,a.COLUMN_NAME,a.CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE a ";
                    dt_PK_intty = this.Fill_DataTable(sql, con);
                    // Fill_DataTable leaves the connection closed; the switches below need it open.
                    con.Open();
                    foreach (DataRow dr in dt_PK_intty.Rows)
                    {
                        sql = @"SET IDENTITY_INSERT[dbo].[" + dr["TABLE_NAME"]?.ToString() + @"] ON
     ";
                        this.dbExcutNunQury(sql, con, null);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// اضافة المعرفات الغى لا يمكن تغير قيمتها للجدول
        /// </summary>
        /// <param name="con">الاتصال بقاعدة البيانات المستهدف</param>
        /// <returns></returns>

        public bool ADD_PK_intty(SqlConnection con)
        {
            try
            {
                string sql = "";

                foreach (DataRow dr in dt_PK_intty.Rows)
                {
                    sql = @"SET IDENTITY_INSERT [dbo].[" + dr["TABLE_NAME"]?.ToString() + @"] OFF 
     ";
                    this.dbExcutNunQury(sql, con, null);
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
