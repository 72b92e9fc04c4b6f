/*
 * Connects to a SQL Server instance, from given parts or from LocalSqlPath.xml, and runs commands
 * and queries on one connection that each call opens and closes. When the file is used, the
 * database is always DBPROERP_default, any DB_Name element is ignored, and the file is saved back
 * after reading.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace DBManager
{
    /// <summary>
    /// Same helper shape as Local_Main_SqlServer, but OprationDB here returns no row count.
    /// </summary>
    public class Local_SqlServer
    {
        public string path = "";
        public SqlConnection con = new SqlConnection();
        public SqlDataAdapter da = new SqlDataAdapter();
        public SqlDataReader dr;
        public DataTable DataTable = new DataTable();
        public SqlCommand cmd = new SqlCommand();

        public void ConnectionSqlServer(string PC_IP, string Server_Name, string Database_Name, string Username, string Password)
        {
            path = "server=" + PC_IP + "\\" + Server_Name +
                ";database=" + Database_Name +
                ";trusted_connection=False ; User ID = " + Username +
                " ; Password= " + Password + " ";

            con = new SqlConnection(path);
        }
        /// <summary>
        /// There is no catch, so a missing file or SharedSV root throws to the caller with path and
        /// con unchanged.
        /// </summary>
        public void ConnectionSqlServer()
        {
            string PC_IP = "";
            string Server_Name = "";
            string Username = "";
            string Password = "";

            XmlDocument myDoc = new XmlDocument();
            myDoc.Load("LocalSqlPath.xml");
            XmlNodeList mYlIST = myDoc.SelectNodes("/SharedSV")[0].ChildNodes;

            for (int i = 0; i < mYlIST.Count; i++)
            {
                if (mYlIST[i].Name == "PC_Name")
                    PC_IP = mYlIST[i].InnerText;
                else if (mYlIST[i].Name == "Server_Name")
                    Server_Name = mYlIST[i].InnerText;
                else if (mYlIST[i].Name == "User_Name")
                    Username = mYlIST[i].InnerText;
                else if (mYlIST[i].Name == "Passowrd")
                    Password = mYlIST[i].InnerText;
            }
            // The file is saved before the connection is built, so a failed write also leaves path
            // and con unchanged.
            myDoc.Save("LocalSqlPath.xml");
            path = "server=" + PC_IP + "\\" + Server_Name +
               ";database=" + "DBPROERP_default" +
               ";trusted_connection=False ; User ID = " + Username +
               " ; Password= " + Password + " ";

            con = new SqlConnection(path);

        }

        /// <summary>
        /// Failures throw, and no row count is returned.
        /// </summary>
        public void OprationDB(string sql, SqlConnection db_con = null, SqlTransaction tr = null)
        {
            // A caller's connection must already be open and is left as it is; tr is passed in
            // both branches.
            if (db_con != null)
            {
                cmd = new SqlCommand(sql, db_con, tr);
                cmd.ExecuteNonQuery();
            }

            else
            {
                // Nothing here catches, so a command that throws leaves con open; this check
                // closes it on the next call.
                if (con.State == ConnectionState.Open) con.Close();
                con.Open();
                cmd = new SqlCommand(sql, con, tr);
                cmd.ExecuteNonQuery();
                con.Close();
            }
        }

        /// <summary>
        /// Returns a new table, also kept in the DataTable field. On failure it closes the
        /// connection, disposes the adapter and rethrows.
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
                con.Close();
                da.Dispose();
                throw;
            }
            return DataTable;
        }
    }
}
