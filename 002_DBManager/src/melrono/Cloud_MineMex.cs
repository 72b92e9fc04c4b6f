/*
 * Connects to the local main database at construction and keeps an in-memory copy of T_Triger_pk1
 * for the instance's lifetime.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBManager.melrono
{
    public class Cloud_MineMex
    {
        Local_Main_SqlServer dbLocal = new Local_Main_SqlServer();
        DataTable dbT_Triger_pk1 = new DataTable();
        public Cloud_MineMex()
        {
            
            dbLocal.ConnectionSqlServer();
            dbT_Triger_pk1 = new DataTable();
            // The copy is taken once, so later changes to T_Triger_pk1 do not reach this instance.
            dbT_Triger_pk1 = dbLocal.Fill_DataTable("select * from T_Triger_pk1");
        }

        public DataTable T_Unit()
        {
            DataTable dt = new DataTable();
            dbLocal.Fill_DataTable("");
            return dt;


        }


    }
}
