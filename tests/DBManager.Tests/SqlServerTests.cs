/*
 * Runs the four SQL Server connection classes against live databases. Each class reads its own XML
 * settings in ConnectionSqlServer, which must run before any query, and then runs statements,
 * scalar reads and table fills. The key tests point three classes at DBManager_Keys. They read the
 * primary and foreign keys, drop them, and rebuild them from a snapshot taken while the keys exist
 * or from lists given by hand, checking that the key set matches before and after. Other tests
 * switch identity insert, create the cloud sync tables, flip the server-open flag and load the
 * item select.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DBManager;
using DBManager.melrono;
using Xunit;

namespace DBManager.Tests
{
    /// <summary>DBManager's classes against the SQL Server stand-in started by stubs/start.sh
    /// (databases from 002_DBManager/db/002_DBManager.sql). One class, so the key jobs never overlap.</summary>
    public class SqlServerTests
    {
        /// <summary>
        /// Reads DB_Name from the first row, so an empty result throws instead of returning a
        /// value.
        /// </summary>
        static string Name(DataTable dt) => dt.Rows[0]["DB_Name"].ToString();

        /// <summary>Connects to 002's DBManager_Keys with the server and login of LocalSqlPath.xml.</summary>
        static void OnKeysDb(Action<string, string, string, string, string> connect)
        {
            // The database name passed to connect replaces the one from the XML, so any class
            // given this callback works on the keys database.
            var xml = new Local_Main_SqlServer();
            xml.ConnectionSqlServer();
            connect(xml.PC_IP, xml.Server_Name, "DBManager_Keys", xml.Username, xml.Password);
        }

        /// <summary>The given columns of each row, rows sorted.</summary>
        static string Lines(DataTable dt, params int[] cols) =>
            string.Join("; ", dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", cols.Select(c => r[c]))).OrderBy(l => l, StringComparer.Ordinal));

        /// <summary>
        /// Column names in table order, joined by single spaces, for example "Branch_no state".
        /// </summary>
        static string Columns(DataTable dt) => string.Join(" ", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

        /// <summary>A list shaped like Cls_Constraint_Setting's: string columns A, B, C...</summary>
        static DataTable List(params string[] rows)
        {
            var dt = new DataTable();
            // Adds one column per space-separated word of the first row, named from the running
            // column count: "T_Unit Unit_ID PK_T_Unit" gives columns A, B and C.
            foreach (var _ in rows[0].Split(' ')) dt.Columns.Add(((char)('A' + dt.Columns.Count)).ToString());
            // Every row is split the same way, so each row needs no more words than the first row
            // has columns.
            foreach (var r in rows) dt.Rows.Add(r.Split(' '));
            return dt;
        }

        [Fact]
        public void EachClassOpensTheDatabaseNamedByItsXmlFile()
        {
            // Row 1 of T_DBInfo holds the database's own name, so the value read back shows which
            // database each class opened.
            const string sql = "select DB_Name from T_DBInfo where Id = 1";
            var main = new Local_Main_SqlServer();
            main.ConnectionSqlServer();
            Assert.Equal("MINEMEX_default_1", main.Database_Name);
            Assert.Equal("MINEMEX_default_1", Name(main.Fill_DataTable(sql)));

            var local = new Local_SqlServer();
            local.ConnectionSqlServer();
            Assert.Equal("DBPROERP_default", Name(local.Fill_DataTable(sql)));

            var cloud = new Cloud_SqlServer();
            cloud.ConnectionSqlServer();
            Assert.Equal("MINEMEX_Cloud", Name(cloud.Fill_DataTable(sql)));

            var cloud1 = new Cloud_SqlServer_1();
            cloud1.ConnectionSqlServer();
            Assert.Equal("MINEMEX_Cloud_1", Name(cloud1.Fill_DataTable(sql)));
        }

        [Fact]
        public void StatementsReturnTheirCountsAndValues()
        {
            var main = new Local_Main_SqlServer();
            main.ConnectionSqlServer();
            // Clears rows left by an earlier run so the counts below are exact.
            main.OprationDB("delete T_DBInfo where DB_Name like 'Sql%'");
            // OprationDB returns the affected row count: one statement inserting two rows gives 2.
            Assert.Equal(2, main.OprationDB("insert into T_DBInfo (DB_Name, Is_Open) values (N'Sql one', 1), (N'Sql two', 0)"));
            Assert.Equal(2, main.OprationDB("update T_DBInfo set Is_Open = 'true' where DB_Name like 'Sql%'"));
            // On Local_Main_SqlServer a failing statement throws, but a failing fill returns a
            // table with no columns. The other classes throw from both.
            Assert.ThrowsAny<SqlException>(() => main.OprationDB("insert into T_No_Such_Table values (1)"));
            Assert.Empty(main.Fill_DataTable("select * from T_No_Such_Table").Columns);
            var rows = main.Fill_DataTable("select top 1 DB_Name, Is_Open from dbo.T_DBInfo where DB_Name like 'Sql%' order by Id desc");
            Assert.Equal("Sql two", Name(rows));
            // The string 'true' is stored in the bit column and read back as a boolean.
            Assert.Equal(true, rows.Rows[0]["Is_Open"]);
            // Removes exactly the two rows added above, so T_DBInfo is left without them for the
            // other tests.
            Assert.Equal(2, main.OprationDB("delete T_DBInfo where DB_Name like 'Sql%'"));

            var local = new Local_SqlServer();
            local.ConnectionSqlServer();
            Assert.ThrowsAny<SqlException>(() => local.OprationDB("update T_No_Such_Table set x = 1"));
            Assert.ThrowsAny<SqlException>(() => local.Fill_DataTable("select * from T_No_Such_Table"));

            var cloud = new Cloud_SqlServer();
            cloud.ConnectionSqlServer();
            // dbExcutNunQury returns the affected count. Get_One_VAl returns the first value as an
            // int, and 0 when no row matches (Id -1).
            Assert.Equal(1, cloud.dbExcutNunQury("update T_DBInfo set Is_Open = 1 where Id = 1"));
            Assert.Equal(1, cloud.Get_One_VAl("select Is_Open from T_DBInfo where Id = 1"));
            Assert.Equal(0, cloud.Get_One_VAl("select Is_Open from T_DBInfo where Id = -1"));
            Assert.ThrowsAny<SqlException>(() => cloud.dbExcutNunQury("delete T_No_Such_Table"));
            Assert.ThrowsAny<SqlException>(() => cloud.Fill_DataTable("select * from T_No_Such_Table"));

            var cloud1 = new Cloud_SqlServer_1();
            cloud1.ConnectionSqlServer();
            Assert.Equal(0, cloud1.Get_One_VAl("select Is_Open from T_DBInfo where Id = 1"));
            // Get_One_VAlData returns the first value as a string. A count of 1 gives "1", and no
            // matching row gives an empty string.
            Assert.Equal("1", cloud1.Get_One_VAlData("select count(*) from T_DBInfo"));
            Assert.Equal("0", cloud1.Get_One_VAlData("select count(*) from T_DBInfo where Id = -1"));
            Assert.Equal("MINEMEX_Cloud_1", cloud1.Get_One_VAlData("select DB_Name from T_DBInfo where Id = 1"));
            Assert.Equal("", cloud1.Get_One_VAlData("select DB_Name from T_DBInfo where Id = -1"));
            Assert.ThrowsAny<SqlException>(() => cloud1.dbExcutNunQury("delete T_No_Such_Table"));
            Assert.ThrowsAny<SqlException>(() => cloud1.Fill_DataTable("select * from T_No_Such_Table"));
        }
    
        [Fact]
        public void KeysAreDroppedAndRebuiltFromSnapshotsAndLists()
        {
            // A fresh object has no key snapshot, so rebuilding returns false instead of throwing.
            Assert.False(new Local_Main_SqlServer().Creat_PK_CONSTRAINT()); // no snapshot yet
            var main = new Local_Main_SqlServer();
            var cloud = new Cloud_SqlServer();
            var cloud1 = new Cloud_SqlServer_1();
            // All three classes work on the same keys database, so each cycle below must leave its
            // tables as it found them.
            OnKeysDb(main.ConnectionSqlServer);
            OnKeysDb(cloud.ConnectionSqlServer);
            OnKeysDb(cloud1.ConnectionSqlServer);
            // PK rows are table, column and key name. FK rows add the referenced key, the
            // referenced column and the referenced table. Both are sorted so two snapshots compare
            // as one string.
            string keys() => Lines(main.GET_PK_CONSTRAINT(), 0, 1, 2) + " | " + Lines(main.Get_FK_CONSTRAINT(), 0, 1, 2, 3, 4, 5);
            string all = keys();
            // primary keys only, a row per column; the two-column foreign key pairs its columns by position
            Assert.Equal("T_CATEGORY CAT_ID PK_T_CATEGORY; T_ItemPrice Price_ID PK_T_ItemPrice; T_ItemUnit Itm_No PK_T_ItemUnit; " +
                "T_ItemUnit Unit_ID PK_T_ItemUnit; T_Items Itm_No PK_T_Items; T_Unit Unit_ID PK_T_Unit | " +
                "T_ItemPrice Item_No FK_T_ItemPrice_T_ItemUnit PK_T_ItemUnit Itm_No T_ItemUnit; " +
                "T_ItemPrice Unit_No FK_T_ItemPrice_T_ItemUnit PK_T_ItemUnit Unit_ID T_ItemUnit; " +
                "T_Items ItmCat FK_T_Items_T_CATERY PK_T_CATEGORY CAT_ID T_CATEGORY; T_Items Unit1 FK_T_Items_T_Unit PK_T_Unit Unit_ID T_Unit; " +
                "T_Items Unit2 FK_T_Items_T_Unit1 PK_T_Unit Unit_ID T_Unit", all);
            // The snapshots also appear as code lines: Sample.txt holds the foreign keys (column F
            // is the referenced table), and Sample1.txt holds the primary keys (column C is the
            // key name).
            Assert.Contains("row['F'] = 'T_CATEGORY';", File.ReadAllText("Sample.txt"));
            Assert.Contains("row['C'] = 'PK_T_Unit';", File.ReadAllText("Sample1.txt"));

            void Cycle(Func<bool> remove, Func<bool> create)
            {
                Assert.True(remove());
                // With every key gone, both lists are empty and keys() yields only the separator.
                Assert.Equal(" | ", keys());
                Assert.True(create());
                Assert.Equal(all, keys());
                Assert.False(create()); // the keys are there already, so adding them again fails
            }
            // Foreign keys are dropped before primary keys because SQL Server will not drop a
            // primary key that a foreign key references; creation runs in the reverse order. The
            // single & runs both steps even when the first one fails.
            Cycle(() => main.Remov_FK_CONSTRAINT() & main.Remov_PK_CONSTRAINT(), () => main.Creat_PK_CONSTRAINT() & main.Creat_FK_CONSTRAINT());
            Cycle(() => cloud.Remov_FK_CONSTRAINT() & cloud.Remov_PK_CONSTRAINT(), () => cloud.Creat_PK_CONSTRAINT() & cloud.Creat_FK_CONSTRAINT());
            Cycle(() => cloud1.Remov_FK_CONSTRAINT() & cloud1.Remov_PK_CONSTRAINT(), () => cloud1.Creat_PK_CONSTRAINT() & cloud1.Creat_FK_CONSTRAINT());
            // The same cycle again, rebuilding from lists shaped by List instead of from the
            // snapshot, with PK rows and FK rows laid out in the same column order as keys().
            Cycle(() => main.Remov_FK_CONSTRAINT() & main.Remov_PK_CONSTRAINT(), () =>
                main.Creat_PK_CONSTRAINT_Temp(List("T_Unit Unit_ID PK_T_Unit", "T_CATEGORY CAT_ID PK_T_CATERY", "T_Items Itm_No PK_T_Items",
                    "T_ItemUnit Itm_No PK_T_ItemUnit", "T_ItemUnit Unit_ID PK_T_ItemUnit", "T_ItemPrice Price_ID PK_T_ItemPrice")) &
                main.Creat_FK_CONSTRAINT_Temp(List("T_Items ItmCat FK_T_Items_T_CATERY PK_T_CATERY CAT_ID T_CATEGORY",
                    "T_Items Unit1 FK_T_Items_T_Unit PK_T_Unit Unit_ID T_Unit", "T_Items Unit2 FK_T_Items_T_Unit1 PK_T_Unit Unit_ID T_Unit",
                    "T_ItemPrice Item_No FK_T_ItemPrice_T_ItemUnit PK_T_ItemUnit Itm_No T_ItemUnit",
                    "T_ItemPrice Unit_No FK_T_ItemPrice_T_ItemUnit PK_T_ItemUnit Unit_ID T_ItemUnit")));
            // the unique constraint was left as it is
            Assert.Equal("UNIQUE", Lines(main.Fill_DataTable("select CONSTRAINT_TYPE from INFORMATION_SCHEMA.TABLE_CONSTRAINTS where CONSTRAINT_NAME = 'UQ_T_ItemUnit_BarCode'"), 0));
            // the identity columns kept their identity through the cycles
            Assert.Equal(1, main.OprationDB("insert into T_Unit (Arb_Des) values ('crate')"));
            Assert.Equal(1, main.OprationDB("delete T_Unit where Arb_Des = 'crate' and Unit_ID > 2"));
        }

        [Fact]
        public void IdentityInsertIsSwitchedForEveryKeyedTable()
        {
            // A fresh object has not filled dt_PK_intty, so ADD_PK_intty returns false.
            Assert.False(new Cloud_SqlServer().ADD_PK_intty()); // no snapshot yet
            var cloud = new Cloud_SqlServer();
            var cloud1 = new Cloud_SqlServer_1();
            OnKeysDb(cloud.ConnectionSqlServer);
            OnKeysDb(cloud1.ConnectionSqlServer);
            Assert.True(cloud.Remov_PK_intty());
            // Remov_PK_intty leaves dt_PK_intty with 12 rows, one for each table entry, so a table
            // appears as often as it has rows. T_Items, for example, appears four times and T_Unit
            // once.
            Assert.Equal("T_CATEGORY; T_ItemPrice; T_ItemPrice; T_ItemPrice; T_ItemUnit; T_ItemUnit; T_ItemUnit; T_Items; T_Items; T_Items; T_Items; T_Unit",
                Lines(cloud.dt_PK_intty, 0));
            Assert.True(cloud.ADD_PK_intty());
            Assert.True(cloud1.Remov_PK_intty() & cloud1.ADD_PK_intty());
            Assert.Equal(12, cloud1.dt_PK_intty.Rows.Count);
        }

        [Fact]
        public void CloudTablesAreCreatedAndTheServerFlagReadsBack()
        {
            var cloud = new Cloud_SqlServer();
            var cloud1 = new Cloud_SqlServer_1();
            OnKeysDb(cloud.ConnectionSqlServer); // MINEMEX_Cloud's table is the branch sync's, which 001's tests use
            cloud1.ConnectionSqlServer();
            // Dropping first means Create_Tables meets no existing tables and must return true.
            cloud.dbExcutNunQury("drop table if exists Barnsh_Melrono_TAble");
            cloud1.dbExcutNunQury("drop table if exists Barnsh_Melrono_TAble, melrono_T_Server, Barnsh_Request");
            Assert.True(cloud.Create_Tables());
            Assert.True(cloud1.Create_Tables());
            Assert.False(cloud.Create_Tables()); // a second run finds the tables there
            Assert.False(cloud1.Create_Tables());
            Assert.Equal("Table_Name Id_PK_1 Branch_No IS_ALL", Columns(cloud.Fill_DataTable("select * from Barnsh_Melrono_TAble")));
            Assert.Equal("Table_Name Id_PK_1 Branch_No IS_ALL", Columns(cloud1.Fill_DataTable("select * from Barnsh_Melrono_TAble")));
            Assert.Equal("Branch_no state", Columns(cloud1.Fill_DataTable("select * from Barnsh_Request")));

            var api = new Api_Server();
            // Open_Server returns an affected count of at least one, and Is_Open_Server reads the
            // flag back as 1 or 0.
            Assert.True(api.Open_Server() >= 1);
            Assert.Equal(1, api.Is_Open_Server());
            Assert.Equal(2, api.Close_Server()); // the one flag row is replaced
            Assert.Equal(0, api.Is_Open_Server());
            Assert.Equal("Is_Open Branch_no", Columns(cloud1.Fill_DataTable("select * from melrono_T_Server")));
        }

        [Fact]
        public void ItemSelectRunsAndTriggerRowsLoad()
        {
            var main = new Local_Main_SqlServer();
            OnKeysDb(main.ConnectionSqlServer);
            var items = main.Fill_DataTable(Cls_Select_Table.T_items);
            // The stored item select comes back with 70 columns. Columns 1, 3, 8, 14 and 17 check
            // the two seeded items; the second item's last value is empty.
            Assert.Equal(70, items.Columns.Count);
            Assert.Equal("A-1 hammer 12.5 1 2; A-2 saw 30 1 ", Lines(items, 1, 3, 8, 14, 17));
            // Cloud_MineMex.T_Unit returns a table rather than null, here one with no rows.
            Assert.Empty(new Cloud_MineMex().T_Unit().Rows);
        }
    }
}
