/*
 * Wraps one SqlConnection built from the connection string of a data context, which is created
 * lazily on SharedSV.BranchCS. The constructor calls Connection, which ignores any error and then
 * leaves con as an empty SqlConnection. OprationDB runs a non-query either on a connection the
 * caller supplies or on con, which it opens and closes for each call. Fill_DataTable fills and
 * returns the shared DataTable field and discards any error.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using RalteRex.SharedV;
using RalteRex.DbClasses.linqC;


namespace RalteRex.DbClasses.New_Classes
{
    class Cls_DBCon
    {
        private User_DataDataContext dbInstance;
        public  SqlDataReader dr;

        public Cls_DBCon()
        { Connection(); }
        //هذه دالة إتصال معدلة لا تحتاج إلى أي متغيرات
        public string path = "";
        public SqlConnection con = new SqlConnection();

        public SqlDataAdapter da = new SqlDataAdapter();

        public DataTable DataTable = new DataTable();

        public SqlCommand cmd = new SqlCommand();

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

        /// <summary>
        /// Takes the connection string from the data context, so con uses the same database as db.
        /// </summary>
        public void Connection()
        {
            try
            {
                 path = db.Connection.ConnectionString ;
                con = new SqlConnection(path);
            
                    
            }
            catch
            {
            }
        }

        /// <summary>
        /// تنفيذ عمليات التحديث والحذف والاضافة 
        /// </summary>
        /// <returns></returns>
        public int OprationDB(string sql, SqlConnection db_con = null, SqlTransaction tr = null)
        {
            int x = 0;
            try
            {
                if (db_con != null)
                {
                    cmd = new SqlCommand(sql, db_con, tr);
                    x = cmd.ExecuteNonQuery();
                }
                else
                {
                    // Closing first lets Open succeed even if an earlier call left con open.
                    if (con.State == ConnectionState.Open) con.Close();

                    con.Open();
                    cmd = new SqlCommand(sql, con, tr);
                    x = cmd.ExecuteNonQuery();
                    con.Close();
                }
            }
            catch (Exception )
            {
                throw;
            }
            return x;
        }

        /// <summary>
        /// تسنفيذ عملية استعلام وارجاع ناتج لجدول
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>



        public DataTable Fill_DataTable(string sql)
        {
            // The adapter is built on con, and con is opened and then closed around the fill.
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
            }
           
            // On failure the error is discarded and the empty or partly filled table is returned.
            return DataTable;
        }
    
          }
}
