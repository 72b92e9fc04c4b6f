/*
 * Fills a grid from one table filtered on AccCat, shows and titles only the configured columns,
 * and keeps the AccDef_ID of the double-clicked row. Callers fill columns_Names_visible and set
 * Tag before showing the form, because Load reads both once; after the form closes they read
 * SerachNo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using RalteRex.SharedV;

namespace RalteRex.Forms
{
    /// <summary>
    /// Lists the rows of the table SharedSV.SFrmTyp names whose AccCat is SharedSV.AccTyp, with the
    /// columns of columns_Names_visible (Tag 0: Arabic headers, otherwise English); a double-click
    /// on a row keeps its AccDef_ID in Serach_No and closes the form.
    /// </summary>
    public partial class SFrm_Search : Form
    {
        /// <summary>
        /// Keyed by grid column name, which for a DataTable source is the database column name;
        /// columns with no entry stay hidden.
        /// </summary>
        public Dictionary<string, SColumnDictinary> columns_Names_visible = new Dictionary<string, SColumnDictinary>();

        /// <summary>
        /// The picked row's AccDef_ID; empty while nothing is picked.
        /// </summary>
        public string Serach_No = string.Empty;
        public string SerachNo { get { return Serach_No; } }

        public class SColumnDictinary
        {
            public string AText = string.Empty;
            public string EText = string.Empty;
            public bool IfDefault = false;
            public string Format = string.Empty;
            public SColumnDictinary(string aText, string eText, bool ifDefault, string format)
            {
                this.AText = aText;
                this.EText = eText;
                this.IfDefault = ifDefault;
                this.Format = format;
            }
        }

        public SFrm_Search()
        {
            InitializeComponent();
        }

        private void SFrm_Search_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter("select * from " + SharedSV.SFrmTyp + " where AccCat = @AccTyp", new SqlConnection(SharedSV.BranchCS));
            da.SelectCommand.Parameters.AddWithValue("@AccTyp", SharedSV.AccTyp);
            try
            {
                // When the query fails the error is only logged, so the grid binds to an empty
                // table and shows no columns.
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                SharedSV.DebLog.writeLog("SFrm_Search:", ex, true);
            }
            dataGridView1.DataSource = dt;
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                // When the lookup fails c is null, so the column is hidden and keeps the header
                // and format the binding gave it.
                col.Visible = columns_Names_visible.TryGetValue(col.Name, out SColumnDictinary c) && c.IfDefault;
                if (c != null)
                {
                    // Equals(Tag, 0) holds only for a boxed int 0; a null Tag or the string "0"
                    // gives the English header.
                    col.HeaderText = Equals(Tag, 0) ? c.AText : c.EText;
                    col.DefaultCellStyle.Format = c.Format;
                }
            }
        }

        internal void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // The table must have an AccDef_ID column. A null ID converts to an empty string,
            // which looks the same as no pick.
            Serach_No = Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["AccDef_ID"].Value);
            Close();
        }
    }
}
