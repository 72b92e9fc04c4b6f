/*
 * Opens the configured default database, prints each item's ID and name tab-separated, and returns
 * 0, or 1 when the query gives no reader.
 */
using System;
using System.Data;
using Framework.Data;

namespace Framework.Data.Example
{
    /// <summary>
    /// Reads the default database instance from App.config and lists T_ITEM through it.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            IDatabase db = Database.GetDatabase();
            using (IDataReader reader = db.ExecuteReader(false, "SELECT ITEM_ID, ITEM_NAME FROM T_ITEM ORDER BY ITEM_ID"))
            {
                // A null reader is treated as a failed query; the early return exits before
                // CloseConnection runs.
                if (reader == null)
                {
                    Console.Error.WriteLine("The query failed; is the SQL Server stand-in running (bash stubs/start.sh)?");
                    return 1;
                }
                while (reader.Read())
                {
                    Console.WriteLine("{0}\t{1}", db.GetField("ITEM_ID", reader), db.GetField("ITEM_NAME", reader));
                }
            }
            // Runs after the using block has disposed the reader.
            db.CloseConnection();
            return 0;
        }
    }
}
