/*
 * Builds SQL text from data: ConvertDataRowToString turns one row's values into a comma-separated
 * list of SQL literals, ConvertDataRowToString_Cell joins the first cell of every row, and
 * IsNumeric decides which values stay unquoted. Chik_Intrnet is a static network check that stands
 * apart from the rest.
 */
using System;
using System.Linq;
using System.Data;
using System.Net.NetworkInformation;


namespace DBManager
{
    public class Cls_Functions
    {
        /************ ---  معالجة الحقول لتخزينها في سطر واحد لتنفيذ الأمر بإستعلام واحد     ---  ************/
        public string ConvertDataRowToString(DataRow r, bool SubBranch = false, string Table_name = "")
        {


            //
            // ar: نرسل معلومة هل ستخزن في فرع مشترك
            //  إذا ارسلت المعلومة نلغي الحقل الخاص بالفرع
            // en: We send the information to be stored in a shared branch
            // If we send the information, we cancel the branch field
            ///-------------------------------
            String val = "";
            ///-------------------------------
            // ar: بمعنى هل البيانات نصية أو رقمية أو نوع أخر.
            // en: Is the data textual, numerical or of another type?
            String txt = "";

            // DBNull gives NULL and empty text gives ''. A non-string made only of digits stays
            // bare, and anything else is quoted with inner quotes doubled. Values 5, O'Neil and
            // NULL give 5,'O''Neil' ,NULL .
            foreach (var item in r.ItemArray)
            {
                if (item == DBNull.Value)
                {
                    val = val + "," + "NULL" + " ";
                }
                else if (item.ToString() == string.Empty)
                {
                    val = val + ",'" + "'" + " ";
                }
                else
                {
                    // Only non-string values can stay bare, so the text 123 is still quoted, and
                    // numbers such as 2.5 or -3 fail IsNumeric and are quoted too.
                    if (!(item is string) && IsNumeric(item.ToString()))

                    {
                        val = val + "," + item.ToString();
                    }

                    else
                    {
                        val = val + "," + "'" + item.ToString().Replace("'", "''") + "' ";
                    }

                }
            }
            // Drops the leading comma; a row with no items leaves val empty and this throws.
            val = val.Substring(1);

            // With SubBranch the last value is cut off along with its comma, so the example above
            // becomes 5,'O''Neil' ; a one-value row has no comma and throws once val is empty.
            if (SubBranch)
            {
                while (true)
                {
                    txt = val.Substring(val.Length - 1);
                    if (txt == ",")
                    {
                        val = val.Substring(0, val.Length - 1);
                        return val;
                    }
                    else
                        val = val.Substring(0, val.Length - 1);

                }
            }
            else
                return val;

        }
        /************ ---  معالجة الحقول لتخزينها في سطر واحد لتنفيذ الأمر بإستعلام واحد     ---  ************/


        public string ConvertDataRowToString_Cell(DataTable dt, string Table_Name)
        {
            //
            //   ar: اخذ أول عنصر في صف واحد
            // en: Take the first item in a single row
            ///-------------------------------
            String val = "";



            // For T_Items the row whose first cell is ItmImg is left out; rows Id and Name give Id
            // ,Name .
            if (Table_Name == "T_Items")
            {
                foreach (DataRow r in dt.Rows)
                {
                    if (r[0].ToString() != "ItmImg")
                        val = val + "," + r[0] + " ";
                }
            }
            else
            {
                foreach (DataRow r in dt.Rows)
                {
                    {
                        val = val + "," + r[0] + " ";
                    }
                }
            }
            // An empty table leaves val empty and this throws.
            val = val.Substring(1);



            return val;

        }

        /************ ---  هل الخانة تحتوي أرقام  ---  ************/
        public bool IsNumeric(string value)
        {
            // True only for ASCII digits; an empty string also gives true, since All over no
            // characters is true.
            return value.All(c => c >= '0' && c <= '9');
        }
        /************ ---  معالجة الحقول لتخزينها في سطر واحد لتنفيذ الأمر بإستعلام واحد     ---  ************/

        /************ ---   اختبار وجود إنترنت  ---  ************/
        public static Boolean Chik_Intrnet()
        {
            // Any exception, such as a failed name lookup, counts as no connection; the call
            // blocks until the ping answers or times out.
            try
            {

                string pingurl = "www.google.com";

                Ping ping = new Ping();
                PingReply reply = ping.Send(pingurl);
                if (reply.Status == IPStatus.Success)
                {
                    return true;
                }
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }
        /************ ---   اختبار وجود إنترنت  ---  ************/




    }
}
