/*
 * Checks three parts of the program by their results: an Excel export read back with
 * OfficeOpenXml, a folder clean-up judged by the files left behind, and the customer API client
 * judged by the customer it stores and fetches again. Dialogs are answered through Ui. Database
 * rows are seeded and read through DbTestData.Sql, which takes @p0-style parameters and returns a
 * single value. The customer test also writes values under the current user's registry, and its
 * finally block always removes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Win32;
using OfficeOpenXml;
using RalteRex.DbClasses;
using Xunit;
using static RalteRex.Tests.DbTestData;

namespace RalteRex.Tests
{
    /// <summary>
    /// Excel export, folder clean-up and the CRM client against stubs/Crm and the SQL Server stand-in.
    /// </summary>
    public class CrmExcelCleanupTests
    {
        [Fact]
        public void ExportExcel_writes_the_table_to_the_file_the_dialog_names()
        {
            // The table mixes a string column and an int column so the sheet must carry both; the
            // Arabic value checks that non-Latin text is written unchanged.
            var table = new DataTable();
            table.Columns.Add("Item");
            table.Columns.Add("Qty", typeof(int));
            table.Rows.Add("قلم", 3);
            table.Rows.Add("Book", 12);
            // A new GUID name keeps a run from reading a workbook left by an earlier one.
            string path = Path.Combine(Path.GetTempPath(), "r11-" + Guid.NewGuid().ToString("N") + ".xlsx");

            // Guard scopes the dialog handling; Answering runs the export and gives path as the
            // answer to the save dialog it opens, so ExportExcel writes there.
            using (Ui.Guard())
                Ui.Answering(() => new Cls_Excel().ExportExcel(table), path);

            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                var cells = package.Workbook.Worksheets["Sheet1"].Cells;
                // Row 1 holds the column names and each DataRow follows from row 2; the int Qty
                // values read back as their text, "3" and "12".
                Assert.Equal(new[] { "Item", "Qty", "قلم", "3", "Book", "12" },
                    new[] { "A1", "B1", "A2", "B2", "A3", "B3" }.Select(a => cells[a].Text));
            }
        }

        [Fact]
        public async Task CleanUpFilesAsync_keeps_the_newest_file_of_each_month()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "r12-" + Guid.NewGuid().ToString("N"))).FullName;
            // Three files share one month, so only the newest of them, b.log, should stay; d.txt
            // is alone in its month, and e.pdf is in January of another year, so it is not grouped
            // with them and stays too.
            var made = new Dictionary<string, DateTime>
            {
                ["a.txt"] = new DateTime(2024, 1, 3), ["b.log"] = new DateTime(2024, 1, 20), ["c.txt"] = new DateTime(2024, 1, 9),
                ["d.txt"] = new DateTime(2024, 2, 1), ["e.pdf"] = new DateTime(2023, 1, 25),
            };
            foreach (var m in made)
            {
                string file = Path.Combine(dir, m.Key);
                File.WriteAllText(file, m.Key);
                // Mono on Linux reports the earlier of a file's change and write times as its creation time.
                File.SetCreationTime(file, m.Value);
                // Both times get the same value, so whichever one is read as the file's age gives
                // the intended month.
                File.SetLastWriteTime(file, m.Value);
            }

            await FileCleanup.CleanUpFilesAsync(dir);

            // Sorted by name so the check does not depend on the order Directory.GetFiles returns.
            Assert.Equal(new[] { "b.log", "d.txt", "e.pdf" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public async Task ApiClient_adds_gets_and_updates_the_customer_and_keeps_its_id()
        {
            Sql("delete from T_Company");
            Sql("insert into T_Company (Cop_ID, CopNam, Tax_no, Crn, Adder, Symbl, Eamil, Mobl, Tel1, Cop_ID_App, Is_Tax2_Actev, Type_Conection, OTP) " +
                "values (1, 'Test Company', '399999999900003', '1010010000', 'Riyadh', '12345', 'info@test.sa', '0500000001', '0110000002', 0, 1, 2, 1)");
            Sql("delete from T_InfoTb where fldFlag in ('rTrwes1', 'lTrwes1')");
            // These two values become the customer's Arabic and English names; the Arabic one goes
            // in as a parameter.
            Sql("insert into T_InfoTb (fldFlag, fldValue) values ('rTrwes1', @p0), ('lTrwes1', 'Test Est.')", "مؤسسة الاختبار");
            Sql("delete from T_INVHED where Is_Tax2_Actev = 1");
            // Only invoices with Is_Tax2_Actev = 1 that are neither cleared nor deleted count: C1
            // and C2, so Tax2_melrono_Count should be "2"; C3 is cleared and C4 deleted.
            Sql("insert into T_INVHED (InvNo, Is_Tax2_Actev, Is_CLEARED, IfDel) values ('C1', 1, 0, 0), ('C2', 1, 0, 0), ('C3', 1, 1, 0), ('C4', 1, 0, 1)");
            const string reg = @"Software\PRF ANd Setting\TalsaRen\Register";
            // These three registry values come back as the customer's ActivationKey, SerialNumber
            // and ActivationDate.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(reg))
            {
                key.SetValue("SSSActivationNo", "424242");
                key.SetValue("vSr", "SR-1");
                key.SetValue("DTSupport_End", "2025/01/01");
            }
            try
            {
                // Fill_Comp loads the seeded company row into Cls_T_Company before the client
                // reads it.
                Cls_T_Company.Fill_Comp();
                var api = new ApiClient();
                await api.Main_AddCustomerAsync();
                // Cop_ID_App was seeded as 0; adding stores the customer's id there, so it is read
                // back to fetch the same customer.
                int id = Convert.ToInt32(Sql("select Cop_ID_App from T_Company"));
                get_Customer added = await api.GetSingleCustomerAsync(id);

                Assert.Equal((id, "مؤسسة الاختبار", "Test Est.", "2"), (added.id, added.CustomerNameAr, added.CustomerNameEn, added.Tax2_melrono_Count));
                Assert.Equal(("399999999900003", "0500000001", "info@test.sa", 1), (added.TaxNumber, added.Mobile1, added.Email, added.IsCustomerActive));
                Assert.Equal(("424242", "SR-1", "2025/01/01"), (added.ActivationKey, added.SerialNumber, added.ActivationDate));
                // No WMI under Mono: the disk query throws, which skips the MAC fallback and leaves the
                // activation code empty; the board serial query gives its error text.
                Assert.Equal(("", "خطأ"), (added.ActivationCode, added.NoSireal_PCtes));

                string addedDate = added.added_date;
                // Clearing C1 leaves only C2 counted, so the update should send "1"; the English
                // name changes as well.
                Sql("update T_INVHED set Is_CLEARED = 1 where InvNo = 'C1'");
                Sql("update T_InfoTb set fldValue = 'Renamed Est.' where fldFlag = 'lTrwes1'");
                await api.Main_UpdateCustomerAsync(added);
                get_Customer updated = await api.GetSingleCustomerAsync(id);

                // added_date must survive the update unchanged.
                Assert.Equal(("1", "Renamed Est.", addedDate), (updated.Tax2_melrono_Count, updated.CustomerNameEn, updated.added_date));
                // An id with no customer gives null rather than an exception.
                Assert.Null(await api.GetSingleCustomerAsync(id + 1000));
            }
            finally
            {
                // false: no exception if the key is already gone.
                Registry.CurrentUser.DeleteSubKeyTree(reg, false);
            }
        }
    }
}
