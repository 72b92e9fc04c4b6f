using System.Data;
using DBManager;
using Xunit;

namespace DBManager.Tests
{
    /// <summary>D1 and D2 against the SQL Server stand-in started by stubs/start.sh
    /// (databases from 002_DBManager/db/002_DBManager.sql).</summary>
    public class SqlServerTests
    {
        static string Name(DataTable dt) => dt.Rows[0]["DB_Name"].ToString();

        [Fact]
        public void EachClassOpensTheDatabaseNamedByItsXmlFile()
        {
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
            main.OprationDB("delete T_DBInfo where DB_Name like 'D2%'");
            Assert.Equal(2, main.OprationDB("insert into T_DBInfo (DB_Name, Is_Open) values (N'D2 one', 1), (N'D2 two', 0)"));
            Assert.Equal(2, main.OprationDB("update T_DBInfo set Is_Open = 'true' where DB_Name like 'D2%'"));
            Assert.Equal(0, main.OprationDB("insert into T_No_Such_Table values (1)"));
            var rows = main.Fill_DataTable("select top 1 DB_Name, Is_Open from dbo.T_DBInfo where DB_Name like 'D2%' order by Id desc");
            Assert.Equal("D2 two", Name(rows));
            Assert.Equal(true, rows.Rows[0]["Is_Open"]);
            Assert.Equal(2, main.OprationDB("delete T_DBInfo where DB_Name like 'D2%'"));

            var local = new Local_SqlServer();
            local.ConnectionSqlServer();
            Assert.ThrowsAny<System.Data.SqlClient.SqlException>(() => local.OprationDB("update T_No_Such_Table set x = 1"));

            var cloud = new Cloud_SqlServer();
            cloud.ConnectionSqlServer();
            Assert.Equal(1, cloud.dbExcutNunQury("update T_DBInfo set Is_Open = 1 where Id = 1"));
            Assert.Equal(1, cloud.Get_One_VAl("select Is_Open from T_DBInfo where Id = 1"));
            Assert.Equal(0, cloud.Get_One_VAl("select Is_Open from T_DBInfo where Id = -1"));

            var cloud1 = new Cloud_SqlServer_1();
            cloud1.ConnectionSqlServer();
            Assert.Equal(0, cloud1.Get_One_VAl("select Is_Open from T_DBInfo where Id = 1"));
            Assert.Equal("1", cloud1.Get_One_VAlData("select count(*) from T_DBInfo"));
            Assert.Equal("", cloud1.Get_One_VAlData("select count(*) from T_DBInfo where Id = -1"));
            Assert.Equal(0, cloud1.dbExcutNunQury("delete T_No_Such_Table"));
        }
    }
}
