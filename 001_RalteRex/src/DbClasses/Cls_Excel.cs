/*
 * Exports a DataTable to a new .xlsx workbook with one sheet, then asks the user where to save it.
 * Cancelling the dialog discards the workbook unsaved.
 */
using OfficeOpenXml;
using System.IO;
using System.Windows.Forms;

namespace RalteRex.DbClasses
{
    class Cls_Excel
    {
      
        public void ExportExcel(System.Data.DataTable dataTable)
        {
            using (ExcelPackage package = new ExcelPackage())
            {
                ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Sheet1");
                // The true argument writes the column names into row 1, so the data starts in row
                // 2.
                worksheet.Cells["A1"].LoadFromDataTable(dataTable, true);

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel Files|*.xlsx";
                saveFileDialog.Title = "Save Excel File";
                saveFileDialog.FileName = "data";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var filePath = saveFileDialog.FileName;
                    FileInfo fileInfo = new FileInfo(filePath);
                    package.SaveAs(fileInfo);

                }
            }
        }
    }

}
