/*
 * Runs commands against SQL Server through one SqlCommand bound to one SqlConnection. The
 * constructors differ only in where the connection string comes from: the FrameworkMSSQL entry, a
 * raw string, a named entry with a database name filled in, or a given instance. Parameters are
 * added with an "@" prefix, and output values are read back by bare name after execution. A
 * transaction follows a fixed order: StartTransaction, then ExecuteNonQueryWithoutCommit or
 * data-set calls any number of times, then EndTransaction or RollBackTransaction, either of which
 * closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Framework.Configuration;

namespace Framework.Data
{
    /// <summary>
    /// One command and one connection are reused by every call, so parameters carry over between
    /// calls until cleared or changed.
    /// </summary>
    public class SqlDb : IDatabase
    {
        private SqlCommand command;
        /// <summary>
        /// In every constructor this is the same object as command.Connection. ExecuteReader, the
        /// transaction methods and CloseConnection use the field directly, while the other methods
        /// reach it through command.
        /// </summary>
        private SqlConnection connection;

        private DatabaseInstance Database;
        public SqlDb()
        {
            command = new SqlCommand();
            // The parameterless constructor ignores the default instance and uses the
            // configuration entry named FrameworkMSSQL.
            connection = new SqlConnection(FrameworkSettings.Settings.Database.GetDatabase("FrameworkMSSQL").ConnectionString);
            command.Connection = connection;
        }
        
        public SqlDb(string ConnectionString)
        {
            command = new SqlCommand();
            
            connection = new SqlConnection(ConnectionString);
            command.Connection = connection;
        }
        public SqlDb(string ConnectionName,string DbName)
        {
            command = new SqlCommand();
            string a = FrameworkSettings.Settings.Database.GetDatabase(ConnectionName).ConnectionString;
            // The configured string is a format template. With an entry of "Database={0};..." and
            // DbName "Orders", this gives "Database=Orders;...". A string with no placeholder is
            // used unchanged, and one containing {1} makes string.Format throw FormatException.
            a = string.Format(a, DbName);
            connection = new SqlConnection(a);
            command.Connection = connection;
        }
        public SqlDb(DatabaseInstance Database)
        {
            this.Database = Database;

            command = new SqlCommand();

            connection = new SqlConnection(Database.ConnectionString);
            command.Connection = connection;
        }

        #region Param

        public void AddParameter(string Name, DbType dbType, object Value)
        {
            // Callers pass the name without "@". The prefix is added here, and GetParameterValue
            // adds it again to find the parameter. A null Value is sent as a database null of the
            // given type.
            command.Parameters.AddWithValue("@"+Name, Value ?? DBNull.Value).DbType = dbType;
        }
        public void ClearParameters()
        {            
            // Clears both input and output parameters. Without it, the next command is also sent
            // with every parameter added for earlier ones.
            command.Parameters.Clear();
        }
       
        public void AddOutParameter(string Name, DbType dbType)
        {
            // The prefix rule matches AddParameter, so the value is read back with
            // GetParameterValue using the bare name. Size -1 lets a string or binary output take
            // any length.
            command.Parameters.Add(new SqlParameter { ParameterName = "@" + Name, DbType = dbType, Size = -1, Direction = ParameterDirection.Output });
        }
        #endregion

        #region prekucan

        private void CommandOptions(bool storedProcedure, string CommandText)
        {
            command.CommandType = storedProcedure ? CommandType.StoredProcedure : CommandType.Text;
            command.CommandText = CommandText;
        }

        /// <summary>
        /// The connection is opened only if it is not already open, and it is closed in finally in
        /// every case. Errors are written to the event log and rethrown to the caller.
        /// </summary>
        public void ExecuteNonQuery(bool storedProcedure, string CommandText)
        {
            try
            {
                CommandOptions(storedProcedure, CommandText);
                // The check lets this run on an already open connection, such as one
                // StartTransaction opened, and the command then runs inside that transaction.
                if (command.Connection.State != ConnectionState.Open)
                {
                    command.Connection.Open();
                }
                command.ExecuteNonQuery();
            }
            catch (SqlException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e1.Message, System.Diagnostics.EventLogEntryType.Error);
                throw;
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e2.Message, System.Diagnostics.EventLogEntryType.Error);
                throw;
            }
            finally
            {
                // This also closes a connection that StartTransaction opened. Inside a
                // transaction, ExecuteNonQueryWithoutCommit is the call that keeps it open.
                if (command.Connection.State == ConnectionState.Open)
                {
                    command.Connection.Close();
                }
            }
        }

        public void ExecuteNonQueryWithoutCommit(bool storedProcedure, string CommandText)
        {
            try
            {
                CommandOptions(storedProcedure, CommandText);
                // Neither opens nor closes the connection. It must already be open, normally from
                // StartTransaction, and it stays open until EndTransaction or RollBackTransaction.
                // On a closed connection SqlCommand throws InvalidOperationException, which is
                // logged and rethrown.
                command.ExecuteNonQuery();
            }
            catch (SqlException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e1.Message, System.Diagnostics.EventLogEntryType.Error);
                throw;
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e2.Message, System.Diagnostics.EventLogEntryType.Error);
                throw;
            }

        }

        /// <summary>
        /// The connection stays open for the reader and closes with it (or with CloseConnection).
        /// On any error this returns null. Open throws if the connection is already open, and that
        /// error is logged too.
        /// </summary>
        public IDataReader ExecuteReader(bool storedProcedure, string CommandText)
        {
            IDataReader rdr = null;
            try
            {
                CommandOptions(storedProcedure, CommandText);
                connection.Open();
                command.Connection = connection;
                // Output parameter values are filled in only once the reader is closed, so
                // GetParameterValue must come after that.
                rdr = command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SqlException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e1.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e2.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            return rdr;

        }
        public DataSet ExecuteDataSet(bool storedProcedure, string CommandText)
        {
            // On error the caller gets an empty or partly filled DataSet rather than an exception;
            // the failure shows only in the event log.
            DataSet ds =new DataSet();
            try
            {
                CommandOptions(storedProcedure, CommandText);
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                // Fill opens a closed connection and closes it afterwards, but leaves an open one
                // open. Inside a transaction the query therefore runs on command.Transaction and
                // the connection stays open.
                adapter.Fill(ds);
            }
            catch (SqlException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e1.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e2.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            return ds;
        }
        public MyDataSet ExecuteMyDataSet(bool storedProcedure, string CommandText)
        {
            // Follows the same steps as ExecuteDataSet, filling the MyDataSet type instead.
            MyDataSet ds = new MyDataSet();
            try
            {
                CommandOptions(storedProcedure, CommandText);
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                adapter.Fill(ds);
            }
            catch (SqlException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e1.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.SqlServer", e2.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            return ds;
        }
        public void CloseConnection()
        {
            // The check lets this run after a CloseConnection reader or ExecuteNonQuery has
            // already closed the connection.
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Applies the same null handling as GetField, but statically, so a reader can be read
        /// without an SqlDb instance.
        /// </summary>
        public static object GetValue(string FieldName, IDataReader reader)
        {
            object obj = null;
            if (!reader.IsDBNull(reader.GetOrdinal(FieldName)))
            {
                obj = reader.GetValue(reader.GetOrdinal(FieldName));
                return obj;
                
            }
            return null;

        }
        public object GetField(string FieldName, IDataReader reader)
        {
            object obj = null;
            // GetOrdinal throws for a column name the reader lacks. A database null comes back as
            // null, and any other value is boxed as the provider returns it.
            if (!reader.IsDBNull(reader.GetOrdinal(FieldName)))
            {
                obj = reader.GetValue(reader.GetOrdinal(FieldName));
                return obj;

            }
            return null;

        }
        public object GetParameterValue(string ParameterName)
        {
            // The "@" prefix is added here, so pass the bare name used in AddParameter or
            // AddOutParameter; a name never added makes the collection indexer throw.
            return command.Parameters["@" + ParameterName].Value;
        }


        #endregion

        #region Transaction
        /// <summary>
        /// Null until the first StartTransaction. EndTransaction and RollBackTransaction call
        /// methods on it, so they must come after StartTransaction.
        /// </summary>
        SqlTransaction Transaction = null;

        public void StartTransaction()
        {
            // Open is unconditional, so starting a transaction while the connection is open, for
            // example under an unclosed reader, throws.
            connection.Open();
            Transaction = connection.BeginTransaction();
            command.Connection = connection;
            // Every later command on this object runs inside the transaction. SqlClient requires a
            // command on a connection with a pending transaction to carry that transaction.
            command.Transaction = Transaction;
        }

        public void EndTransaction()
        {
            // Commit makes the work permanent. CloseConnection then lets the next plain call open
            // the connection again.
            Transaction.Commit();
            CloseConnection();
        }
        public void RollBackTransaction()
        {
            // Rollback undoes every command run since StartTransaction, and the connection is
            // closed as in EndTransaction.
            Transaction.Rollback();
            CloseConnection();
        }
        #endregion



    }
}
