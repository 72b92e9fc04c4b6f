using System;
using System.Data.SqlClient;
using RalteRex.SharedV;

namespace RalteRex.Tests
{
    /// <summary>
    /// Rows for the branch database tests (db/MINEMEX_default_1.sql through the SQL Server stand-in).
    /// </summary>
    static class DbTestData
    {
        /// <summary>
        /// Runs one statement with the values as @p0, @p1, ...; returns the first cell, if any.
        /// </summary>
        public static object Sql(string sql, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(SharedSV.BranchCS))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// An invoice header and its lines (item, name, quantity, price, amount with tax, tax rate);
        /// returns its InvHed_ID.
        /// </summary>
        public static int Invoice(string invNo, int invTyp, string cusVenNo, double total, double net, double tax, params object[][] lines)
        {
            Sql("delete from T_INVDET where InvId in (select InvHed_ID from T_INVHED where InvNo = @p0)", invNo);
            Sql("delete from T_INVHED where InvNo = @p0", invNo);
            Sql("insert into T_INVHED (InvNo, InvTyp, GDat, DATE_CREATED, LTim, InvCashPay, CusVenNo, InvTotLocCur, InvNetLocCur, InvDisValLocCur, InvAddTax, InvAddTaxlLoc, IsTaxUse, IsTaxLines, Desc_After_Tax, Is_debt, RefNo, Remark) " +
                "values (@p0, @p1, '2024/03/05', '2024-03-05', '13:45:10', 0, @p2, @p3, @p4, 0, @p5, @p5, 1, 0, 0, 0, 'T0', 'return')",
                invNo, invTyp, cusVenNo, total, net, tax);
            int id = Convert.ToInt32(Sql("select InvHed_ID from T_INVHED where InvNo = @p0", invNo));
            foreach (object[] l in lines)
                Sql("insert into T_INVDET (InvId, ItmNo, ItmDes, Qty, Price, Amount, ItmDis, ItmTax) values (@p0, @p1, @p2, @p3, @p4, @p5, 0, @p6)",
                    id, l[0], l[1], l[2], l[3], l[4], l[5]);
            return id;
        }
    }
}
