/*
 * Keeps a server open/closed flag in the cloud table melrono_T_Server, which open and close
 * rewrite and the status check reads back, all through one cloud connection.
 */
using System.Data.SqlClient;
using System.Linq;

namespace DBManager.melrono
{
    public class Api_Server
    {
        Cloud_SqlServer_1 db_Cloud = new Cloud_SqlServer_1();

        /// <summary>
        /// Connects once here, and the three methods reuse db_Cloud without connecting again.
        /// </summary>
        public Api_Server()
        {
            // constructor.
            db_Cloud.ConnectionSqlServer();
        }
        public int Open_Server()
        {
            // Deleting before inserting leaves a single row, so the status query reads one flag
            // value.
            return db_Cloud.dbExcutNunQury("delete melrono_T_Server; insert into  melrono_T_Server(Is_Open) values(1)",null,null);
        }
        public int Close_Server()
        {
            return db_Cloud.dbExcutNunQury("delete melrono_T_Server; insert into  melrono_T_Server(Is_Open) values(0)", null, null);
        }
        public int Is_Open_Server()
        {
            return db_Cloud.Get_One_VAl("select Is_Open from melrono_T_Server");

        }

    }
}
