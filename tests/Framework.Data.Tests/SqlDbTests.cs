/*
 * Drives the IDatabase API against FrameworkData. GetDatabase picks the SQL Server class and
 * connection string from config. Parameters are added to the object before a call and stay on it,
 * and output values are read back after execution. A transaction spans several non-committing
 * calls until EndTransaction or RollBackTransaction. Non-query calls throw on error, while reader
 * and data set calls return null or an empty set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Framework.Data;
using Xunit;

namespace Framework.Data.Tests
{
    // Against FrameworkData (003_FrameworkData/db) through the SQL Server stand-in.
    public class SqlDbTests
    {
        const string ByName = "SELECT ITEM_ID, ITEM_NAME FROM T_ITEM WHERE ITEM_NAME = @ITEM_NAME";

        static int CountNamed(string name)
        {
            // Uses a new instance outside any transaction, so the count sees only committed rows.
            IDatabase db = Database.GetDatabase();
            db.AddParameter("ITEM_NAME", DbType.String, name);
            return db.ExecuteDataSet(false, ByName).Tables[0].Rows.Count;
        }

        [Fact]
        public void GetDatabase_DefaultInstanceIsSqlServerFromAppConfig()
        {
            IDatabase db = Database.GetDatabase();
            Assert.IsType<SqlDb>(db);
            Assert.Equal("Paracetamol 500 mg", db.ExecuteDataSet(false, "SELECT ITEM_NAME FROM T_ITEM WHERE ITEM_ID = 1").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void GetDatabase_PutsTheDatabaseNameIntoTheTemplate()
        {
            DataSet ds = Database.GetDatabase("FrameworkTemplate", "FrameworkData").ExecuteDataSet(false, "SELECT ITEM_NAME FROM T_ITEM WHERE ITEM_ID = 2");
            Assert.Equal("Ibuprofen 400 mg", ds.Tables[0].Rows[0][0]);
        }

        [Fact]
        public void Procedure_OutParameter_Reader_DataSets()
        {
            string name = "Item " + Guid.NewGuid().ToString("N");
            IDatabase db = Database.GetDatabase();
            db.AddOutParameter("ITEM_ID", DbType.Int32);
            db.AddParameter("ITEM_NAME", DbType.String, name);
            db.ExecuteNonQuery(true, "S_T_ITEM_INSERT");
            // The output parameter is read only after the procedure has run; it holds the new
            // item's id.
            int id = (int)db.GetParameterValue("ITEM_ID");
            // ITEM_NAME, added before the procedure, is still on db, so ByName finds the new row
            // without adding it again.
            Assert.Equal(id, db.ExecuteDataSet(false, ByName).Tables[0].Rows[0]["ITEM_ID"]); // text again after a procedure
            db.AddOutParameter("MADE", DbType.DateTime); // an output keeps the type asked for
            db.ExecuteNonQuery(false, "SET @MADE = CAST('2024-01-02 03:04:05' AS DATETIME)");
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), db.GetParameterValue("MADE"));

            IDatabase query = Database.GetDatabase();
            query.AddParameter("ITEM_NAME", DbType.String, name);
            using (IDataReader reader = query.ExecuteReader(false, ByName))
            {
                Assert.True(reader.Read());
                Assert.Equal(id, query.GetField("ITEM_ID", reader));
                // An unknown field name throws IndexOutOfRangeException rather than returning
                // null.
                Assert.Throws<IndexOutOfRangeException>(() => query.GetField("NO_SUCH_FIELD", reader));
            }
            // After CloseConnection the same object opens a new connection for its next call.
            query.CloseConnection();
            Assert.Equal(name, query.ExecuteDataSet(false, ByName).Tables[0].Rows[0]["ITEM_NAME"]);
            MyDataSet my = query.ExecuteMyDataSet(false, ByName);
            Assert.Equal(id, my.Tables[0].Rows[0]["ITEM_ID"]);
        }

        [Fact]
        public void Reader_ClosingItFreesTheConnection()
        {
            for (int i = 0; i <= 100; i++) // one more than the connection pool holds by default
            {
                using (IDataReader reader = Database.GetDatabase().ExecuteReader(false, "SELECT ITEM_ID FROM T_ITEM WHERE ITEM_ID = 1"))
                {
                    // Disposing the reader must release its connection; otherwise the 101st open
                    // would wait on a full pool.
                    Assert.True(reader.Read());
                }
            }
        }

        [Fact]
        public void Transaction_CommitKeepsAndRollbackDropsTheRow()
        {
            string kept = "Kept " + Guid.NewGuid().ToString("N"), dropped = "Dropped " + Guid.NewGuid().ToString("N");
            IDatabase db = Database.GetDatabase();
            db.StartTransaction();
            db.AddParameter("ITEM_NAME", DbType.String, kept);
            // The insert runs inside the open transaction, and EndTransaction commits it.
            db.ExecuteNonQueryWithoutCommit(false, "INSERT INTO T_ITEM (ITEM_NAME) VALUES (@ITEM_NAME)");
            db.EndTransaction();

            db.StartTransaction();
            // Drops the ITEM_NAME left from the first insert so the name is not added twice.
            db.ClearParameters();
            db.AddParameter("ITEM_NAME", DbType.String, dropped);
            db.ExecuteNonQueryWithoutCommit(false, "INSERT INTO T_ITEM (ITEM_NAME) VALUES (@ITEM_NAME)");
            // The uncommitted row is visible to the same object while its transaction is open.
            Assert.Equal(1, db.ExecuteDataSet(false, ByName).Tables[0].Rows.Count);
            // A failed statement reaches the caller, who rolls the whole transaction back.
            Assert.Throws<SqlException>(() => db.ExecuteNonQueryWithoutCommit(false, "INSERT INTO NO_SUCH_TABLE (X) VALUES (1)"));
            db.RollBackTransaction();

            Assert.Equal(1, CountNamed(kept));
            Assert.Equal(0, CountNamed(dropped));
        }

        [Fact]
        public void Errors_ReachNonQueryCallersAndTheEventLogWriteDoesNotThrowUnderMono()
        {
            IDatabase db = Database.GetDatabase();
            Assert.Throws<SqlException>(() => db.ExecuteNonQuery(false, "INSERT INTO NO_SUCH_TABLE (X) VALUES (1)"));
            // On a failing query the reader call returns null and the data set call returns a set
            // with no tables, instead of throwing.
            Assert.Null(db.ExecuteReader(false, "SELECT X FROM NO_SUCH_TABLE"));
            db.CloseConnection();
            Assert.Empty(db.ExecuteDataSet(false, "SELECT X FROM NO_SUCH_TABLE").Tables);
        }
    }
}
