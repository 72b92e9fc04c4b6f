/*
 * Runs commands against an OLE DB source through one OleDbCommand and its connection, which the
 * constructor builds and every method reuses. Parameters stay on the command until
 * ClearParameters, so a call usually goes clear, add, execute, then read values with
 * GetParameterValue. The execute methods handle the connection differently. ExecuteNonQuery opens
 * and closes it around each call, ExecuteReader leaves it open for the reader, the data-set
 * methods let the adapter manage it, and ExecuteNonQueryWithoutCommit uses the one
 * StartTransaction opened. Failures are written to the event log; the non-query methods rethrow
 * them, while the reader and data-set methods swallow them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Framework.Configuration;

namespace Framework.Data
{
    public class OleDb : IDatabase
    {
        
        private DatabaseInstance database;

        /// <summary>
        /// Every call shares this command. CommandOptions overwrites its type and text each time,
        /// but its parameter list and transaction persist between calls.
        /// </summary>
        private OleDbCommand command;
        public OleDb()
        {
            command = new OleDbCommand();
            // Without an instance, the connection string comes from the configuration entry named
            // FrameworkOLEDB, not from the default instance.
            command.Connection = new OleDbConnection(FrameworkSettings.Settings.Database.GetDatabase("FrameworkOLEDB").ConnectionString);
        }
        public OleDb(DatabaseInstance Database)
        {
            database = Database;

            command = new OleDbCommand();

            command.Connection = new OleDbConnection(database.ConnectionString);
        }
        /// <summary>
        /// Every execute method calls this first, so the type and text always come from the current
        /// call; with storedProcedure true, CommandText is the procedure name.
        /// </summary>
        private void CommandOptions(bool storedProcedure, string CommandText)
        {
            command.CommandType = storedProcedure ? CommandType.StoredProcedure : CommandType.Text;
            command.CommandText = CommandText;
        }
        /// <summary>
        /// A null Value is sent as a database null of the given type, so it keeps its position.
        /// </summary>
        public void AddParameter(string Name, DbType dbType, object Value)
        {
            // OLE DB binds parameters by position for text commands, so they must be added in the
            // order their placeholders appear. The name is stored as given, with no prefix, and
            // GetParameterValue must use that same name.
            command.Parameters.AddWithValue(Name, Value ?? DBNull.Value).DbType = dbType;
        }

        public void AddOutParameter(string Name, DbType dbType)
        {
        }

        public void ClearParameters()
        {
            // Without this, the next command is also sent with every parameter added for earlier
            // ones.
            command.Parameters.Clear();
        }

        public void ExecuteNonQuery(bool storedProcedure, string CommandText)
        {
            try
            {
                CommandOptions(storedProcedure, CommandText);
                // Open throws on a connection that is already open, such as one inside a
                // transaction. The command is then not run, and the error reaches the caller.
                command.Connection.Open();
                command.ExecuteNonQuery();
            }
            catch (OleDbException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e1.Message, System.Diagnostics.EventLogEntryType.Error);
                throw;
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e2.Message, System.Diagnostics.EventLogEntryType.Error);
                throw;
            }
            finally
            {
                // The connection is closed after success or failure alike, whether this call
                // opened it or it was already open.
                if (command.Connection.State == ConnectionState.Open)
                {
                    command.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Expects an open connection. It closes that connection in finally unless a transaction
        /// is active.
        /// </summary>
        public void ExecuteNonQueryWithoutCommit(bool storedProcedure, string CommandText)
        {
            try
            {
                CommandOptions(storedProcedure, CommandText);
                // No Open here. The connection must already be open, normally from
                // StartTransaction, and the command runs inside command.Transaction when one is
                // set.
                command.ExecuteNonQuery();
            }
            catch (OleDbException e1)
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
                if (command.Transaction == null && command.Connection.State == ConnectionState.Open)
                {
                    command.Connection.Close();
                }
            }

        }

        /// <summary>
        /// The reader keeps the connection open until it or CloseConnection closes it. On error this
        /// returns null.
        /// </summary>
        public IDataReader ExecuteReader(bool storedProcedure, string CommandText)
        {
            IDataReader rdr = null;
            try
            {
                CommandOptions(storedProcedure, CommandText);
                command.Connection.Open();
                // CommandBehavior.CloseConnection ties the connection to the reader, so closing or
                // disposing the reader also closes the connection; a reader left unclosed keeps it
                // open.
                rdr = command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (OleDbException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e1.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e2.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            return rdr;

        }
        public DataSet ExecuteDataSet(bool storedProcedure, string CommandText)
        {
            // On error the caller gets an empty or partly filled DataSet rather than an exception;
            // the failure shows only in the event log.
            DataSet ds = new DataSet();
            try
            {
                CommandOptions(storedProcedure, CommandText);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                // Fill opens a closed connection and closes it again afterwards, and leaves an
                // already open one open, such as one inside a transaction.
                adapter.Fill(ds);
            }
            catch (OleDbException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e1.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e2.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            return ds;
        }
        public MyDataSet ExecuteMyDataSet(bool storedProcedure, string CommandText)
        {
            // Follows the same steps as ExecuteDataSet, filling the MyDataSet type instead, with
            // errors likewise logged and not rethrown.
            MyDataSet ds = new MyDataSet();
            try
            {
                CommandOptions(storedProcedure, CommandText);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                adapter.Fill(ds);
            }
            catch (OleDbException e1)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e1.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            catch (Exception e2)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Data.OleDb", e2.Message, System.Diagnostics.EventLogEntryType.Error);
            }
            return ds;
        }
        public void CloseConnection()
        {
            // Close on an already closed connection does nothing, so this can follow a reader that
            // has closed the connection itself.
            command.Connection.Close();
        }
        public object GetField(string FieldName, IDataReader reader)
        {
            object obj = null;
            // GetOrdinal throws for a column name the reader lacks. A database null comes back as
            // plain null, so callers can test the result against null.
            if (!reader.IsDBNull(reader.GetOrdinal(FieldName)))
            {
                obj = reader.GetValue(reader.GetOrdinal(FieldName));
                return obj;
            }
            return null;
        }
        public object GetParameterValue(string ParametarName)
        {
            // After execution this gives an output value or the value an input was sent with. The
            // name must match exactly the one used when adding; no prefix is added.
            return command.Parameters[ParametarName].Value;
        }
     
        #region IDatabase Members


        public void AddParameter(string Name, System.Data.SqlDbType SqlDbType, object Value)
        {
        }

        #endregion



        #region Transaction

        /// <summary>
        /// BeginTransaction does not open the connection, so it is opened here first.
        /// </summary>
        public void StartTransaction()
        {
            // Open throws if the connection is already open, so a transaction cannot start while a
            // reader still holds it.
            command.Connection.Open();
            command.Transaction = command.Connection.BeginTransaction();
        }

        public void EndTransaction()
        {
            // Commit leaves the connection open, so it is closed here.
            command.Transaction.Commit();
            CloseConnection();
        }
        public void RollBackTransaction()
        {
            // Rollback undoes every command run on the transaction since StartTransaction, and the
            // connection is then closed as in EndTransaction.
            command.Transaction.Rollback();
            CloseConnection();
        }
        #endregion
    }
}
