using System.Data;

namespace Framework.Data
{
    /// <summary>
    /// Interface za enkapsuliranja svih databaza aplikacjia. Olakasava posao pri menjanju databaza za samu aplikaciju. 
    /// iz econfig fajla cita se koja se databaza koristi i ovi interface preko factorya pravi objekat od zeljenje databaze
    /// </summary>
    public interface IDatabase
    {
        /// <summary>
        /// Name is given without a prefix. Each provider applies its own naming.
        /// </summary>
        void AddParameter(string Name, DbType dbType, object Value);
        void AddOutParameter(string Name, DbType dbType);
        void ClearParameters();
        /// <summary>
        /// Opens and closes its own connection per call, so it cannot share a transaction.
        /// </summary>
        void ExecuteNonQuery(bool storedProcedure, string CommandText);
        /// <summary>
        /// Uses the connection and transaction that StartTransaction set up.
        /// </summary>
        void ExecuteNonQueryWithoutCommit(bool storedProcedure, string CommandText);
        IDataReader ExecuteReader(bool storedProcedure, string CommandText);
        DataSet ExecuteDataSet(bool storedProcedure, string CommandText);
        MyDataSet ExecuteMyDataSet(bool storedProcedure, string CommandText);
        /// <summary>
        /// Returns null for DBNull and throws for an unknown field.
        /// </summary>
        object GetField(string FieldName, IDataReader reader);
        object GetParameterValue(string ParametarName);
        void CloseConnection();
        //transaction
        void StartTransaction();
        /// <summary>
        /// Commits the transaction started by StartTransaction. That call must come first, or there
        /// is no transaction to commit.
        /// </summary>
        void EndTransaction();
        void RollBackTransaction();
    }
}
