/*
 * Static helpers that share state through public static fields instead of return values.
 * Get_datainv fills SellerName, VatNo, Timestamp and the totals from one invoice row, so those
 * fields are meaningful only after it has run. Sesrch_Boxes shows a modal account search and
 * writes the picked account's number and name back through its ref arguments. The two
 * Fill_DataTabl overloads open and close the given connection around a single query and return an
 * empty table on error; the invoice, version and balance lookups go through them. Account lookups
 * use a lazily created LINQ context bound to SharedSV.BranchCS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using RalteRex.DbClasses.linqC;
using RalteRex.SharedV;

namespace RalteRex
{
    public class Local_Cls_Functions
    {
        public static int Verzon { get; set; } = 36;

        /// <summary>
        /// Maps a column name to its Arabic and English header, its default visibility and a format
        /// string; Sesrch_Boxes clears and rebuilds it on every call.
        /// </summary>
        public static Dictionary<string, ColumnDictinary> columns_Names_visible = new Dictionary<string, ColumnDictinary>();


        private static User_DataDataContext dbInstance;

        /// <summary>
        /// Created on first access from the value SharedSV.BranchCS has at that moment, then
        /// reused, so later changes to BranchCS do not reach it.
        /// </summary>
        private static User_DataDataContext db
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

        /// <summary>
        /// Shared query text, overwritten by Get_datainv and Get_Acc_Balance.
        /// </summary>
        public static string sql = "";

        public static DataTable Inv_Data;


        public static string SellerName;
        public static string VatNo;
        public static DateTime Timestamp;

        public static string TotalInvoice;
        public static string TotalTaxAmount;



        /// <summary>
        /// Never assigned in this class, so the search form always receives 0 as its Tag.
        /// </summary>
        private static int LangArEn = 0;


        public static string SysVersion = "";


        /// <summary>
        /// Midpoints round away from zero: 2.345 with Rate 2 gives 2.35, where Math.Round's default
        /// to-even rule would give 2.34.
        /// </summary>
        public static decimal RoundToDecimalplaces(decimal number,int Rate)
        {
            return   Math.Round(number, Rate,MidpointRounding.AwayFromZero);
        }

        public static bool Is_Percon_Inv = false;



        public static bool Is_Pointer_Inv = false;



        public static double RoundToDoubleplaces(double number, int Rate)
        {
            return Math.Round(number, Rate, MidpointRounding.AwayFromZero);
        }

        public class ColumnDictinary
        {
            public string AText = string.Empty;
            public string EText = string.Empty;
            public bool IfDefault = false;
            public string Format = string.Empty;
            public ColumnDictinary(string aText, string eText, bool ifDefault, string format)
            {
                this.AText = aText;
                this.EText = eText;
                this.IfDefault = ifDefault;
                this.Format = format;
            }
        }





        #region سيرش بوكس

        /// <summary>
        /// Returns true only when the dialog yields an account number and the account loads; a
        /// closed dialog with no selection or any lookup error returns false and leaves the ref
        /// arguments as they were.
        /// </summary>
        public static bool Sesrch_Boxes(ref string Bpx_Name, ref string Bpx_No)
        {
            columns_Names_visible.Clear();
            columns_Names_visible.Add("AccDef_No", new Local_Cls_Functions.ColumnDictinary("الرقم ", " No", true, string.Empty));
            columns_Names_visible.Add("Arb_Des", new Local_Cls_Functions.ColumnDictinary("الاسم عربي", "Arabic Name", true, string.Empty));
            columns_Names_visible.Add("Eng_Des", new Local_Cls_Functions.ColumnDictinary("الاسم الانجليزي", "English Name", true, string.Empty));
            columns_Names_visible.Add("AccDef_ID", new Local_Cls_Functions.ColumnDictinary(" ", " ", false, string.Empty));
            columns_Names_visible.Add("Mobile", new Local_Cls_Functions.ColumnDictinary("الجوال", "Mobile", false, string.Empty));

            Forms.SFrm_Search SFormSearch = new Forms.SFrm_Search();
            SFormSearch.Tag = LangArEn;

            foreach (KeyValuePair<string, ColumnDictinary> value in columns_Names_visible)
            {
                SFormSearch.columns_Names_visible.Add(value.Key, new Forms.SFrm_Search.SColumnDictinary(value.Value.AText, value.Value.EText, value.Value.IfDefault, string.Empty));
            }

            // SSSTyp 0 selects the T_AccDef search and sets AccTyp to 4; any other value selects
            // T_AccDef3 and leaves AccTyp untouched.
            if (SharedSV.SSSTyp == 0)
            {
                SharedSV.SFrmTyp = "T_AccDef";
                SharedSV.AccTyp = 4;
            }
            else
            {
                SharedSV.SFrmTyp = "T_AccDef3";
            }


            SFormSearch.TopMost = true;
            // ShowDialog blocks until the search form closes, so its selection can be read
            // straight afterwards.
            SFormSearch.ShowDialog();

            try
            {
                if (SFormSearch.SerachNo != string.Empty)
                {
                    // Emptiness is tested on SerachNo, but Serach_No is what gets parsed; a value
                    // that is not an integer throws and ends in the catch below.
                    T_AccDef Acc = db.StockAccDefs(Int32.Parse(SFormSearch.Serach_No));
                    Bpx_No = Acc.AccDef_No;
                    // An empty CurrentLang counts as "0", which selects the Arabic name; any other
                    // value selects the English name.
                    if (SharedSV.CurrentLang == "0" || SharedSV.CurrentLang == string.Empty)
                    {
                        Bpx_Name = Acc.Arb_Des;

                        return true;
                    }
                    else
                    {
                        Bpx_Name = Acc.Eng_Des;
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        #endregion

        public static bool Get_datainv(string inv_id, string Comp_Nmae, SqlConnection con)
        {
            // Columns are read by position: tax number of the settings tax account, date and time
            // joined into one text, net invoice total, and tax amount, which becomes 0 when both
            // IsTaxUse and IsTaxLines are false.
            sql = "select(select max(T_AccDef.TaxNo)  from T_AccDef  where T_AccDef.AccDef_No = T_SYSSETTING.TaxAcc) as TaxAcc ,inv.DATE_CREATED +' '+ inv.LTim,inv.InvNetLocCur,case when inv.IsTaxUse = 'false' and inv.IsTaxLines = 'false' then  0 else inv.InvAddTax end from T_SYSSETTING, T_INVHED inv where inv.InvHed_ID = @InvHed_ID";
            Inv_Data = new DataTable();
            Inv_Data = Fill_DataTabl(sql, con, new SqlParameter("@InvHed_ID", (object)inv_id ?? DBNull.Value));
            SellerName = Comp_Nmae;
            // Only Rows[0] is read; when no invoice matches, the helper returns an empty table and
            // this line throws instead of returning false.
            VatNo = Convert.ToString(Inv_Data.Rows[0][0]);
            // The joined date and time text is parsed with the current culture.
            Timestamp = Convert.ToDateTime(Inv_Data.Rows[0][1]);
            TotalInvoice = Convert.ToString(Inv_Data.Rows[0][2]);
            TotalTaxAmount = Convert.ToString(Inv_Data.Rows[0][3]);

            return true;
        }





        /// <summary>
        /// Any query error is swallowed and the empty or partly filled table is returned, so
        /// callers cannot tell a failure from an empty result.
        /// </summary>
        public static DataTable Fill_DataTabl(string sql, SqlConnection con)
        {
            SqlDataAdapter adapter = new SqlDataAdapter();
            adapter = new SqlDataAdapter(sql, con);
            DataTable dt = new DataTable();
            // Closed first so Open does not throw on a connection that is already open; the
            // connection is left closed.
            if (con.State == ConnectionState.Open) con.Close();
            try
            {
                con.Open();
                adapter.Fill(dt);
                con.Close();
                adapter.Dispose();
                return dt;
            }
            catch (Exception ex)
            {
                con.Close();
                adapter.Dispose();
                return dt;

            }

        }


        /// <summary>
        /// Same open, fill, close pattern as the public overload, with one parameter attached to
        /// the select command.
        /// </summary>
        private static DataTable Fill_DataTabl(string sql, SqlConnection con, SqlParameter parameter)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(sql, con);
            adapter.SelectCommand.Parameters.Add(parameter);
            DataTable dt = new DataTable();
            if (con.State == ConnectionState.Open) con.Close();
            try
            {
                con.Open();
                adapter.Fill(dt);
                con.Close();
                adapter.Dispose();
                return dt;
            }
            catch (Exception)
            {
                con.Close();
                adapter.Dispose();
                return dt;
            }
        }


        /// <summary>
        /// Returns "" when the registry key is missing (the null key throws and is caught) or when
        /// the value is absent, since Convert.ToString(null) yields "".
        /// </summary>
        public static string Get_Branch_no()
        {

            try
            {
                Microsoft.Win32.RegistryKey rp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\CYNODOR\ItIntel", true);

                return Convert.ToString(rp.GetValue("vBranchNo"));
            }
            catch
            {
                return "";
            }
        }


        public static void GetSysVersion()
        {
            // Uses the connection string from application settings rather than the branch
            // connection behind db.
            SqlConnection con = new SqlConnection(Properties.Settings.Default.MINEMEX_default_1ConnectionStringh);

            DataTable dtver = Fill_DataTabl("select dbv from tb_version", con);

            // An empty result from the helper makes Rows[0] throw here; when a row exists,
            // SysVersion and SharedVersion both get the same dbv text.
            Local_Cls_Functions.SysVersion = dtver.Rows[0]["dbv"].ToString();
            SharedSV.currentDbVersion = dtver.Rows[0]["dbv"].ToString();


        }




        /// <summary>
        /// A single shared instance, updated in place; its fields stay at their defaults when
        /// T_WhatsUpSeting has no rows.
        /// </summary>
        public static T_WhatsUpSeting P_WhatsUpSeting = new T_WhatsUpSeting();

        public static void Get_WhatsUpSeting()
        {
            DbClasses.New_Classes.Cls_DBCon cDBCon = new DbClasses.New_Classes.Cls_DBCon();
            DataTable Dt;
            Dt = new DataTable();
            Dt = cDBCon.Fill_DataTable("select * from T_WhatsUpSeting");

            if (Dt != null && Dt.Rows.Count > 0)
            {
                // Fields are assigned in order, so a failed conversion stops partway, keeping the
                // fields already set and leaving the rest at their previous values, and the error
                // is swallowed.
                try
                {
                    P_WhatsUpSeting.Active = Convert.ToBoolean(Dt.Rows[0]["Active"]);
                    P_WhatsUpSeting.Phon_Numper = Convert.ToString(Dt.Rows[0]["Phon_Numper"]);
                    P_WhatsUpSeting.UserName = Convert.ToString(Dt.Rows[0]["UserName"]);
                    P_WhatsUpSeting.PassWord = Convert.ToString(Dt.Rows[0]["PassWord"]);
                    P_WhatsUpSeting.Code_Num = Convert.ToString(Dt.Rows[0]["Code_Num"]);
                    P_WhatsUpSeting.Key_Contry = Convert.ToString(Dt.Rows[0]["Key_Contry"]);
                    P_WhatsUpSeting.Send_PDF = Convert.ToBoolean(Dt.Rows[0]["Send_PDF"]);
                    P_WhatsUpSeting.Ext = Convert.ToBoolean(Dt.Rows[0]["Ext"]);
                    P_WhatsUpSeting.Res = Convert.ToBoolean(Dt.Rows[0]["Res"]);
                    P_WhatsUpSeting.Sale = Convert.ToBoolean(Dt.Rows[0]["Sale"]);
                    P_WhatsUpSeting.Sale_Ret = Convert.ToBoolean(Dt.Rows[0]["Sale_Ret"]);
                    P_WhatsUpSeting.Push = Convert.ToBoolean(Dt.Rows[0]["Push"]);
                    P_WhatsUpSeting.Push_Ret = Convert.ToBoolean(Dt.Rows[0]["Push_Ret"]);
                    P_WhatsUpSeting.Rpt_Acc = Convert.ToBoolean(Dt.Rows[0]["Rpt_Acc"]);
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// Sums the account's entries from unlocked journal headers (gdLok = 0), optionally for one
        /// user and, unless All is true, only entries dated today.
        /// </summary>
        public static double Get_Acc_Balance(string Acc_no, int User_no = 0, bool All = false)
        {
            SqlConnection con = new SqlConnection(db.Connection.ConnectionString);
            string Is_User = "";
            DataTable Dt = new DataTable();

            if (User_no > 0)
            {
                // Only a positive User_no adds the user filter; the default 0 includes every user.
                Is_User = "and T_GDHEAD.gdUser = '" + User_no.ToString() + "' ";
            }

            if (All == false)
            {
                // Both bounds are today's date in yyyy/MM/dd invariant format, so the range covers
                // that single day.
                Is_User = Is_User + " and T_GDHEAD.gdGDate >= '" + DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + "'   and T_GDHEAD.gdGDate <= '" + DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + "' ";

            }

            // Each line's value is rounded to 2 places before summing, so three lines of 0.004 add
            // up to 0, not 0.01.
            sql = @" select   sum(    Isnull( (Round(T_GDDET.gdValue,2))  ,0))  Balance   " +
 @" from T_GDDET LEFT OUTER JOIN T_GDHEAD ON T_GDDET.gdID = T_GDHEAD.gdhead_ID  LEFT OUTER JOIN T_Curency ON T_GDHEAD.CurTyp = T_Curency.Curency_ID  LEFT OUTER JOIN T_INVSETTING On T_GDHEAD.gdTyp = T_INVSETTING.InvID  LEFT OUTER JOIN T_SYSSETTING ON T_GDHEAD.CompanyID = T_SYSSETTING.SYSSETTING_ID " +
 @" Where T_GDHEAD.gdLok = 0 " +
 @" and T_GDDET.AccNo = @AccNo " + Is_User;

            Dt = new DataTable();
            try
            {
                Dt = Fill_DataTabl(sql, con, new SqlParameter("@AccNo", (object)Acc_no ?? DBNull.Value));

                return Convert.ToDouble(Dt.Rows[0][0]);
            }
            catch (Exception )
            {
                return 0;
            }
        }
    }
}
