/*
 * Loads the Barnsh_Melrono_TAble rows for this machine's branch from the cloud database, reading
 * the branch number from the current user's registry. The constructor connects, so
 * Get_Info_Melrono can query immediately.
 */
namespace RalteRex.Classes
{
    internal class Cls_MelronoFrmoBranch
    {
        System.Data.DataTable DBInfo_Melrono = new System.Data.DataTable();
        public DBManager.Cloud_SqlServer Cloud = new DBManager.Cloud_SqlServer();
        public Cls_MelronoFrmoBranch() {
            Cloud.ConnectionSqlServer();
        }


        public System.Data.DataTable Get_Info_Melrono() {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\CYNODOR\\ZalnoZo", true);
            // A missing key or value binds DBNull, and "branch_no = NULL" matches no rows, giving
            // an empty table.
            object value1 = key?.GetValue("vBranchNo");

            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("select * from Barnsh_Melrono_TAble where branch_no=@branch_no", Cloud.con);
            da.SelectCommand.Parameters.AddWithValue("@branch_no", value1 ?? System.DBNull.Value);
            DBInfo_Melrono = new System.Data.DataTable();
            da.Fill(DBInfo_Melrono);
            return DBInfo_Melrono;
        
        }
    }
}
