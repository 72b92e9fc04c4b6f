/*
 * Checks how Cls_Functions turns a DataRow into a SQL value list and a column table into a column
 * list. Numbers go in bare, and text is quoted with doubled apostrophes. Missing values become
 * NULL, and the shared-branch flag drops the last field. IsNumeric accepts only plain digit
 * strings.
 */
using System.Data;
using DBManager;
using Xunit;

namespace DBManager.Tests
{
    public class ClsFunctionsTests
    {
        /// <summary>
        /// Builds a one-column table shaped like a schema query result, with one COLUMN_NAME row
        /// per name given.
        /// </summary>
        static DataTable Columns(params string[] names)
        {
            var dt = new DataTable();
            dt.Columns.Add("COLUMN_NAME");
            foreach (var n in names) dt.Rows.Add(n);
            return dt;
        }

        [Fact]
        public void RowBecomesSqlValueListWithNumbersBareAndTextQuoted()
        {
            var dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Name");
            dt.Columns.Add("Note");
            dt.Columns.Add("Branch_no");
            var r = dt.Rows.Add(12, "O'Neil", "", "3");
            var f = new Cls_Functions();

            Assert.Equal("12,'O''Neil' ,'' ,'3' ", f.ConvertDataRowToString(r));
            // a shared branch drops the last field (the branch)
            Assert.Equal("12,'O''Neil' ,'' ", f.ConvertDataRowToString(r, true));
            // a missing value is NULL; digits in a text column stay text, leading zero and all
            Assert.Equal("NULL ,'0551234567' ,NULL ,'3' ", f.ConvertDataRowToString(dt.Rows.Add(null, "0551234567", null, "3")));
            Assert.True(f.IsNumeric("0123"));
            Assert.False(f.IsNumeric("-1"));
            Assert.False(f.IsNumeric("1.5"));
        }

        [Fact]
        public void ColumnListSkipsItemImageOnlyForItems()
        {
            var f = new Cls_Functions();
            var dt = Columns("ItmNo", "ItmImg", "Price");
            // ItmImg is left out only when the table name is T_Items; any other table keeps every
            // column.
            Assert.Equal("ItmNo ,Price ", f.ConvertDataRowToString_Cell(dt, "T_Items"));
            Assert.Equal("ItmNo ,ItmImg ,Price ", f.ConvertDataRowToString_Cell(dt, "T_AccDef"));
        }
    }
}
