using System;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Framework.Data
{
    public class Database
    {
        /// <summary>
        /// The default instance of the configuration, with its own connection string: SQL Server
        /// for the type "MSSQL", OLE DB for any other.
        /// </summary>
        public static IDatabase GetDatabase()
        {
            Framework.Configuration.DatabaseInstance database = Framework.Configuration.FrameworkSettings.Settings.Database.GetDatabase(Framework.Configuration.FrameworkSettings.Settings.Database.DefaultInstance);
            if (database.Type == "MSSQL")
            {
                return new SqlDb(database);
            }
            return new OleDb(database);
        }
        /// <summary>
        /// The argument is used directly as the connection string, not looked up in configuration.
        /// </summary>
        public static IDatabase GetDatabase(string ConnectionString)
        {
            IDatabase Ibase = new SqlDb(ConnectionString);
            return Ibase;
        }
        /// <summary>
        /// Only the default instance's type picks the provider. ConnectionName and DbName are used
        /// only in the SQL Server branch.
        /// </summary>
        public static IDatabase GetDatabase(string ConnectionName, string DbName)
        {
            Framework.Configuration.DatabaseInstance database = Framework.Configuration.FrameworkSettings.Settings.Database.GetDatabase(Framework.Configuration.FrameworkSettings.Settings.Database.DefaultInstance);

            string type = database.Type;
            if (type == "MSSQL")
            {
                IDatabase IBase = new SqlDb(ConnectionName, DbName);
                return IBase;

            }
            // Any type other than "MSSQL" gives the OLE DB provider, which reads the
            // "FrameworkOLEDB" entry.
            IDatabase IBase1 = new OleDb();
            return IBase1;
        }
        /// <summary>
        /// The instance only picks the provider. The connection string comes from the fixed
        /// "FrameworkMSSQL" or "FrameworkOLEDB" entry.
        /// </summary>
        public static IDatabase GetDatabase(Framework.Configuration.DatabaseInstance database)
        {
            string type = database.Type;
            if (type == "MSSQL")
            {
                IDatabase IBase = new SqlDb();
                return IBase;
            }
            IDatabase IBase1 = new OleDb();
            return IBase1;
        }

    }
}
