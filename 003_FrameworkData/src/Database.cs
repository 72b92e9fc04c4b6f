/*
 * Builds the IDatabase implementation the configuration asks for. The type of the default instance
 * chooses between the SQL Server and OLE DB classes, except with a raw connection string, which
 * always yields the SQL Server class. Each call returns a new object with its own command and
 * connection.
 */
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
        public static IDatabase GetDatabase(string ConnectionString)
        {
            return new SqlDb(ConnectionString);
        }
        public static IDatabase GetDatabase(string ConnectionName, string DbName)
        {
            // For SQL Server the named entry's {0} placeholder is filled with DbName. For any
            // other type both arguments go unused, and the OLE DB object reads the FrameworkOLEDB
            // entry.
            Framework.Configuration.DatabaseInstance database = Framework.Configuration.FrameworkSettings.Settings.Database.GetDatabase(Framework.Configuration.FrameworkSettings.Settings.Database.DefaultInstance);

            string type = database.Type;
            if (type == "MSSQL")
            {
                return new SqlDb(ConnectionName, DbName);

            }
            return new OleDb();
        }
        public static IDatabase GetDatabase(Framework.Configuration.DatabaseInstance database)
        {
            // Only the given instance's type is read. The new object takes its connection string
            // from the fixed FrameworkMSSQL or FrameworkOLEDB entry.
            string type = database.Type;
            if (type == "MSSQL")
            {
                return new SqlDb();
            }
            return new OleDb();
        }

    }
}
