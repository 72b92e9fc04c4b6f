/*
 * Builds a fixed list of table names, each with an Arabic display name and an empty Branch_no, in
 * dt_Table. Each instance fills its own copy in the constructor, and all three columns hold
 * strings because they are added without a type.
 */
using System.Data;

namespace DBManager
{
    public class Cls_TAble_Name
    {
        public DataTable dt_Table = new DataTable();
        public Cls_TAble_Name()
        {
            dt_Table.Columns.Add("T_ename");
            dt_Table.Columns.Add("T_name");
            dt_Table.Columns.Add("Branch_no");

            // T_Contract and T_TenantContract share one display name, so only T_ename tells them
            // apart.
            dt_Table.Rows.Add(new object[] { "T_AccCat", "تصنيف الحسابات", "" });
            dt_Table.Rows.Add(new object[] { "T_AccDef", "الحسابات", "" });
            dt_Table.Rows.Add(new object[] { "T_Unit", "الوحدات", "" });
            dt_Table.Rows.Add(new object[] { "T_CATEGORY", "التصنيف", "" });
            dt_Table.Rows.Add(new object[] { "T_Items", "الأصناف", "" });
            dt_Table.Rows.Add(new object[] { "T_Cars", "السيارات", "" });
            dt_Table.Rows.Add(new object[] { "T_CarTyp", "أنواع السيارات", "" });
            dt_Table.Rows.Add(new object[] { "T_City", "المدن", "" });
            dt_Table.Rows.Add(new object[] { "T_Commentary", "التعقيبات", "" });
            dt_Table.Rows.Add(new object[] { "T_Contract", "العقود", "" });
            dt_Table.Rows.Add(new object[] { "T_CstTbl", "مراكز التكلفة", "" });
            dt_Table.Rows.Add(new object[] { "T_Curency", "العملات", "" });
            dt_Table.Rows.Add(new object[] { "T_Mndob", "المندوبين", "" });
            dt_Table.Rows.Add(new object[] { "T_Store", "المستودعات", "" });
            dt_Table.Rows.Add(new object[] { "T_Tenant", "المستأجرين", "" });
            dt_Table.Rows.Add(new object[] { "T_TenantContract", "العقود", "" });
            dt_Table.Rows.Add(new object[] { "T_TenantPayment", "الدفعات", "" });
            dt_Table.Rows.Add(new object[] { "T_mInvPrint", "اعدادات الفواتير النقطية", "" });


        }
    }

}
