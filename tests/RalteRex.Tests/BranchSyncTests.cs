/*
 * Tests branch sync between the branch database (local) and the cloud. Melrono_Tabuls and
 * Client_Melrono_Tabuls copy the rows of a table that match a condition in either direction. A
 * push records each key in the cloud's Barnsh_Melrono_TAble; a pull removes the branch's rows and
 * their tracking from the cloud. Both classes read static key and identity maps, which the static
 * constructor fills once. The instance constructor runs before each test: it recreates the cloud
 * tables, resets T_Unit on both sides and removes test items. Rows turns query results into sorted
 * text for comparison.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DBManager;
using Microsoft.Win32;
using RalteRex.Classes;
using RalteRex.SharedV;
using Xunit;
using static RalteRex.Tests.DbTestData;

namespace RalteRex.Tests
{
    /// <summary>
    /// The branch sync between the branch database (MINEMEX_default_1) and the cloud
    /// (MINEMEX_Cloud, WebSqlPath.xml) for branch 5, through the SQL Server stand-in.
    /// </summary>
    public class BranchSyncTests
    {
        /// <summary>
        /// Pull condition for branch 5 units whose ids the cloud tracks for branch 5, so untracked
        /// rows and other branches' rows are left behind.
        /// </summary>
        const string TrackedUnits = "Branch_no = 5 and Unit_ID in (select Id_PK_1 from Barnsh_Melrono_TAble where Table_Name = 'T_Unit' and Branch_No = 5)";
        readonly Cloud_SqlServer cloud = new Cloud_SqlServer();
        readonly SqlConnection local = new SqlConnection(SharedSV.BranchCS);
        /// <summary>
        /// Points at a database that does not exist, with a one-second timeout, so opening it fails
        /// fast with a SqlException.
        /// </summary>
        readonly SqlConnection unreachable = new SqlConnection(SharedSV.BranchCS.Replace("MINEMEX_default_1", "MINEMEX_missing") + ";Connect Timeout=1");
        static readonly Local_Main_SqlServer main = new Local_Main_SqlServer();
        /// <summary>
        /// Table names from the branch database, passed in whenever identity columns are read.
        /// </summary>
        static readonly DataTable tables;

        static BranchSyncTests()
        {
            // the key and identity maps, filled once from the branch database as the program does;
            // T_CATEGORY is a shared table, with no branch column on either side
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Created on both sides so there is a table without a branch column to push by key.
            const string category = "create table if not exists T_CATEGORY (CAT_ID int not null primary key, Arb_Des nvarchar(100) null)";
            Sql(category);
            var cloud = new Cloud_SqlServer();
            cloud.ConnectionSqlServer();
            cloud.dbExcutNunQury(category);
            main.ConnectionSqlServer();
            tables = main.Fill_DataTable("select TABLE_NAME from INFORMATION_SCHEMA.TABLES");
            // Get_PK_Col fills ht_PK (table to key column) and Get_Idntty_Col fills ht (table to
            // identity column); each class keeps its own maps.
            Melrono_Tabuls.Get_PK_Col(main);
            Melrono_Tabuls.Get_Idntty_Col(tables, main);
            Client_Melrono_Tabuls.Get_PK_Col(main);
            Client_Melrono_Tabuls.Get_Idntty_Col(tables, main);
        }

        public BranchSyncTests()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // In the cloud, T_Unit has id, name and branch columns, while the local T_Unit has no
            // branch column.
            cloud.ConnectionSqlServer();
            cloud.Create_Tables();
            // another branch's row, which no job for branch 5 may touch
            cloud.dbExcutNunQury("delete from Barnsh_Melrono_TAble where Branch_No = 5; delete from T_Unit; delete from T_Items; insert into T_Unit values (1, 'bag', 6)");
            Sql("delete from T_Unit");
            Sql("insert into T_Unit (Unit_ID, Arb_Des) values (1, 'piece'), (2, 'box'), (3, 'crate')");
            Sql("delete from T_Items where Itm_No like 'S-%'");
        }

        /// <summary>
        /// Ordinal sorting makes comparisons independent of row order; fields are joined by commas,
        /// and a null becomes an empty field.
        /// </summary>
        static string Rows(DataTable dt) =>
            string.Join("; ", dt.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).OrderBy(l => l, StringComparer.Ordinal));

        string Local(string sql)
        {
            var dt = new DataTable();
            // Fill opens and closes local itself.
            new SqlDataAdapter(sql, local).Fill(dt);
            return Rows(dt);
        }

        string Cloud(string sql) => Rows(cloud.Fill_DataTable(sql));

        [Fact]
        public void Push_sends_the_branch_rows_with_tracking_and_pull_replaces_the_table_and_cleans_the_cloud()
        {
            Assert.Equal("Unit_ID", Melrono_Tabuls.ht_PK["T_Unit"]);
            Assert.Equal("Unit_ID", Melrono_Tabuls.ht["T_Unit"]);
            Assert.Equal("Itm_No", Melrono_Tabuls.ht_PK["T_Items"]);
            Assert.False(Melrono_Tabuls.ht.ContainsKey("T_Items")); // no identity column

            // The constructor runs the push: units with Unit_ID < 3 go to the cloud tagged with
            // branch 5 and tracked as ALL, while unit 3 stays local only.
            new Melrono_Tabuls(local, cloud.con, "T_Unit", "Unit_ID < 3", "5", Melrono_Type.Set, op_Type.ALL);
            Assert.Equal("1,bag,6; 1,piece,5; 2,box,5", Cloud("select * from T_Unit"));
            // Get_Info_Melrono takes the branch number from this registry value and lists the
            // cloud tracking rows for that branch.
            Registry.CurrentUser.CreateSubKey(@"Software\CYNODOR\ZalnoZo").SetValue("vBranchNo", 5);
            Assert.Equal("T_Unit,1,5,ALL; T_Unit,2,5,ALL", Rows(new Cls_MelronoFrmoBranch().Get_Info_Melrono()));

            // The local rows are changed so the pull visibly overwrites them.
            Sql("update T_Unit set Arb_Des = 'changed'");
            // The pull replaces the local table with the tracked branch-5 rows, dropping unit 3,
            // then deletes those rows and their tracking from the cloud; the branch-6 row stays.
            new Melrono_Tabuls(cloud.con, local, "T_Unit", TrackedUnits, "5", Melrono_Type.Get, op_Type.ALL, is_branch: false);
            Assert.Equal("1,piece; 2,box", Local("select * from T_Unit"));
            Assert.Equal("", Cloud("select * from Barnsh_Melrono_TAble where Branch_No = 5"));
            Assert.Equal("1,bag,6", Cloud("select * from T_Unit"));
        }

        [Fact]
        public void An_edit_pushed_and_pulled_replaces_the_row_by_its_identity()
        {
            var tabuls = new Melrono_Tabuls();
            // Returns true on success and tracks the pushed row as Edt.
            Assert.True(tabuls.Melrono_Type_Set(local, cloud.con, "T_Unit", "Unit_ID = 2", "5", Melrono_Type.Set, op_Type.Edt));
            Assert.Equal("T_Unit,2,5,Edt", Cloud("select * from Barnsh_Melrono_TAble where Branch_No = 5"));
            cloud.dbExcutNunQury("update T_Unit set Arb_Des = 'boxes' where Unit_ID = 2");

            // An Edt pull replaces only the tracked row, matched by its identity, and keeps units
            // 1 and 3.
            Assert.True(tabuls.Melrono_Type_Get(cloud.con, local, "T_Unit", TrackedUnits, "5", Melrono_Type.Get, op_Type.Edt, is_branch: false));
            Assert.Equal("1,piece; 2,boxes; 3,crate", Local("select * from T_Unit"));
            // The tracking query adds nothing to the text, so only the branch-6 unit remains in
            // the cloud.
            Assert.Equal("1,bag,6", Cloud("select * from T_Unit") + Cloud("select * from Barnsh_Melrono_TAble where Branch_No = 5"));
        }

        [Fact]
        public void A_pull_condition_may_begin_with_and_and_an_unreachable_branch_leaves_the_cloud_as_it_was()
        {
            var tabuls = new Melrono_Tabuls();
            // An empty condition pushes all three units.
            Assert.True(tabuls.Melrono_Type_Set(local, cloud.con, "T_Unit", "", "5", Melrono_Type.Set, op_Type.ALL));
            // the branch database cannot be reached: the push fails before it clears the cloud
            Assert.ThrowsAny<SqlException>(() => tabuls.Melrono_Type_Set(unreachable, cloud.con, "T_Unit", "", "5", Melrono_Type.Set, op_Type.ALL));
            // The cloud still holds the first push's rows after the failed one.
            Assert.Equal("1,bag,6; 1,piece,5; 2,box,5; 3,crate,5", Cloud("select * from T_Unit"));

            Sql("delete from T_Unit");
            // The condition is accepted with a leading "and".
            Assert.True(tabuls.Melrono_Type_Get(cloud.con, local, "T_Unit", "and " + TrackedUnits, "5", Melrono_Type.Get, op_Type.Add, is_branch: false));
            Assert.Equal("1,piece; 2,box; 3,crate", Local("select * from T_Unit"));

            // no branch number in the registry: no rows
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\CYNODOR\ZalnoZo", false);
            Assert.Empty(new Cls_MelronoFrmoBranch().Get_Info_Melrono().Rows);
        }

        [Fact]
        public void A_table_without_a_branch_column_is_pushed_by_its_key()
        {
            cloud.dbExcutNunQury("delete from T_CATEGORY; delete from Barnsh_Melrono_TAble where Table_Name = 'T_CATEGORY'; insert into T_CATEGORY values (1, 'tools'), (2, 'paint')");
            Sql("delete from T_CATEGORY");
            Sql("insert into T_CATEGORY values (1, 'tools'), (2, 'garden'), (3, 'wood')");
            // With is_branch false, rows 2 and 3 are pushed by key, without a branch column: 2
            // replaces its cloud row, 3 is added, and 1 is untouched.
            Assert.True(new Melrono_Tabuls().Melrono_Type_Set(local, cloud.con, "T_CATEGORY", "CAT_ID > 1", "5", Melrono_Type.Set, op_Type.Edt, is_branch: false));
            Assert.Equal("1,tools; 2,garden; 3,wood", Cloud("select * from T_CATEGORY"));

            // the client's push with no branch number
            Sql("update T_CATEGORY set Arb_Des = 'timber' where CAT_ID = 3");
            // T_Triger_pk1 lists the keys and operations waiting to be pushed.
            Sql("delete from T_Triger_pk1 where Table_name = 'T_CATEGORY'");
            Sql("insert into T_Triger_pk1 (Table_name, id_pk1, Op_Type) values ('T_CATEGORY', '3', 'Edt')");
            Assert.True(new Client_Melrono_Tabuls().Melrono_Type_Set(local, cloud.con, "T_CATEGORY",
                "CAT_ID in (select id_pk1 from T_Triger_pk1 where Table_name = 'T_CATEGORY')", "", Melrono_Type.Set, op_Type.Edt));
            Assert.Equal("1,tools; 2,garden; 3,timber", Cloud("select * from T_CATEGORY"));
            // An empty branch number leaves Branch_No null in the tracking row, which Rows shows
            // as an empty field.
            Assert.Equal("T_CATEGORY,3,,Edt", Cloud("select * from Barnsh_Melrono_TAble where Table_Name = 'T_CATEGORY' and Branch_No is null"));
            // The pushed key's trigger row is deleted locally.
            Assert.Equal("", Local("select * from T_Triger_pk1 where Table_name = 'T_CATEGORY'"));
        }

        [Fact]
        public void Client_push_sends_the_triggered_rows_tracks_them_and_clears_their_triggers()
        {
            Assert.Equal("Itm_No", Client_Melrono_Tabuls.ht_PK["T_Items"]);
            Assert.Equal("InvHed_ID", Client_Melrono_Tabuls.ht["T_INVHED"]);
            Sql("insert into T_Items (Itm_No, Vat_Types_Symbol) values ('S-1', 'S'), ('S-2', 'Z'), ('S-3', 'E')");
            Sql("delete from T_Triger_pk1 where Table_name = 'T_Items'");
            Sql("insert into T_Triger_pk1 (Table_name, id_pk1, Op_Type) values ('T_Items', 'S-1', 'Add'), ('T_Items', 'S-2', 'Add'), ('T_Items', 'S-3', 'Edt')");

            // Only the Add triggers are selected: S-1 and S-2 go up with branch 5 and lose their
            // triggers, while S-3's Edt trigger stays because S-3 was not pushed.
            Assert.True(new Client_Melrono_Tabuls().Melrono_Type_Set(local, cloud.con, "T_Items",
                "Itm_No in (select id_pk1 from T_Triger_pk1 where Table_name = 'T_Items' and Op_Type = 'Add')", "5", Melrono_Type.Set, op_Type.Add));
            Assert.Equal("S-1,S,5; S-2,Z,5", Cloud("select * from T_Items"));
            Assert.Equal("T_Items,S-1,5,Add; T_Items,S-2,5,Add", Cloud("select * from Barnsh_Melrono_TAble where Branch_No = 5"));
            Assert.Equal("T_Items,S-3,Edt", Local("select * from T_Triger_pk1 where Table_name = 'T_Items'"));
        }

        [Fact]
        public void Client_pull_adds_the_branch_rows_then_an_edit_updates_them_by_key()
        {
            // S-3 belongs to branch 6, so the condition leaves it out.
            cloud.dbExcutNunQury("insert into T_Items values ('S-1', 'S', 5), ('S-2', 'Z', 5), ('S-3', 'E', 6)");
            var client = new Client_Melrono_Tabuls();
            // An Add pull inserts the rows locally without the cloud's branch column.
            Assert.True(client.Melrono_Type_Get(cloud.con, local, "T_Items", "Branch_no = 5", "", Melrono_Type.Get, op_Type.Add));
            Assert.Equal("S-1,S; S-2,Z", Local("select * from T_Items where Itm_No like 'S-%'"));

            cloud.dbExcutNunQury("update T_Items set Vat_Types_Symbol = 'O' where Itm_No = 'S-2'");
            // An Edt pull with key column Itm_No updates the matching local rows in place.
            Assert.True(client.Melrono_Type_Get(cloud.con, local, "T_Items", "Branch_no = 5", "", Melrono_Type.Get, op_Type.Edt, "Itm_No"));
            Assert.Equal("S-1,S; S-2,O", Local("select * from T_Items where Itm_No like 'S-%'"));
        }

        [Fact]
        public void Client_edit_pull_finds_rows_by_an_identity_key_and_an_unreachable_branch_is_reported()
        {
            cloud.dbExcutNunQury("insert into T_Unit values (1, 'one', 5), (2, 'two', 5)");
            var client = new Client_Melrono_Tabuls();
            // Matched by identity: units 1 and 2 are overwritten and unit 3 is untouched.
            Assert.True(client.Melrono_Type_Get(cloud.con, local, "T_Unit", "Branch_no = 5", "", Melrono_Type.Get, op_Type.Edt, "Unit_ID"));
            Assert.Equal("1,one; 2,two; 3,crate", Local("select * from T_Unit"));

            Assert.ThrowsAny<SqlException>(() => client.Melrono_Type_Set(unreachable, cloud.con, "T_Items", "", "5", Melrono_Type.Set, op_Type.Add));

            // the maps read again
            Assert.Empty(Ui.Answering(() => Client_Melrono_Tabuls.Get_PK_Col(main)));
            Melrono_Tabuls.Get_Idntty_Col(tables, main);
            // Reloading the server's identity map leaves the client's key map as it was.
            Assert.Equal("Unit_ID", Client_Melrono_Tabuls.ht_PK["T_Unit"]);
        }
    }
}
