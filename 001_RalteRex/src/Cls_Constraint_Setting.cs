/*
 * Builds two in-memory string tables that describe database key constraints: one row per primary
 * key and one row per foreign key, each naming tables, columns and constraints as plain text. Each
 * table lives in a static field and is rebuilt from scratch by its own fill method. Each method
 * first swaps in a fresh DataTable, then adds string columns with single-letter names, then
 * appends rows one at a time through a reused DataRow variable. Foreign-key rows point into
 * primary-key rows by name: a row's D, E and F equal the C, B and A of one primary-key row.
 * Neither method reads the other's table, so they can run in either order, but code that joins the
 * two lists needs both filled first.
 */
using System;
using System.Data;

namespace RalteRex
{
    /// <summary>
    /// Holds two fixed reference lists of database key constraints as static DataTables.
    /// Create_DataPK_Keys fills the primary-key list and Create_DataKeys fills the foreign-key
    /// list. Every value is a plain string naming a table, a column or a constraint. Nothing here
    /// connects to a database, so both lists describe the expected schema, not the live one.
    /// </summary>
    internal class Cls_Constraint_Setting
    {
        /// <summary>
        /// Primary-key list: A is the table, B is its single key column and C is the constraint
        /// name. It starts with no columns at all, so reading A, B or C before Create_DataPK_Keys
        /// runs throws, because those columns do not exist yet.
        /// </summary>
        public static System.Data.DataTable dt_PK_CONSTRAINT_Temp = new DataTable();
        /// <summary>
        /// Foreign-key list: A is the child table, B is the child column and C is the foreign-key
        /// constraint name. D is the name of the referenced primary-key constraint, E is the
        /// referenced column and F is the referenced table. Like the primary-key list, it has no
        /// columns until Create_DataKeys runs.
        /// </summary>
        public static System.Data.DataTable dt_FK_CONSTRAINT_Temp = new DataTable();


        /// <summary>
        /// Replaces the foreign-key list with a new table on every call, so repeated calls never
        /// pile up duplicate rows. Code that kept a reference to the earlier table keeps the old
        /// object, not the rebuilt one. The table has no primary key or unique constraint, so
        /// nothing stops two rows for the same child table and column. T_Rewards.EmpID appears
        /// twice, under two different constraint names. Key lookups on C, not on A plus B.
        /// </summary>
        public static void Create_DataKeys()
        {
            // This assignment comes before any column is added. Callers reading the static field
            // during the rebuild see an empty table, and the method holds no lock.
            dt_FK_CONSTRAINT_Temp = new System.Data.DataTable();
            // Each column gets its own DataColumn object because a DataColumn can belong to only
            // one DataTable. Passing the same object to Columns.Add a second time throws an
            // ArgumentException instead of creating another column.
            DataColumn column = new DataColumn();
            // Type.GetType("System.String") resolves to the same type as typeof(string), so every
            // column holds strings. Columns allow DBNull, but every row below sets all six fields.
            column.DataType = System.Type.GetType("System.String");
            // The single letters are the whole schema contract for this table. Nothing else here
            // records which letter means child table, child column, constraint, referenced key,
            // referenced column or referenced table, so code reading these rows must use A to F
            // exactly.
            column.ColumnName = "A";
            // Columns.Add fixes each ordinal in call order, so A sits at index 0 and F at index 5,
            // and row[2] returns the same string as row["C"]. Reordering these blocks would change
            // what positional reads return, but not reads by name.
            dt_FK_CONSTRAINT_Temp.Columns.Add(column);

            // The local now refers to a new, unattached column. The previous instance stays owned
            // by the table, so reassigning the variable neither removes nor alters column A.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "B";
            dt_FK_CONSTRAINT_Temp.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "C";
            dt_FK_CONSTRAINT_Temp.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "D";
            dt_FK_CONSTRAINT_Temp.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "E";
            dt_FK_CONSTRAINT_Temp.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "F";
            // After this sixth Add the table has all its columns but no primary key. Rows.Find
            // throws MissingPrimaryKeyException on a table without one, so lookups on this list go
            // through Select or a loop.
            dt_FK_CONSTRAINT_Temp.Columns.Add(column);

            // The same variable is reused for each new row. Rows.Add must come after all six
            // fields are set and before NewRow is called again, or the next row overwrites this
            // one unadded.
            DataRow raw;
            // NewRow returns a detached row shaped by the six columns, with every field starting
            // as DBNull. It is not in Rows, so Select and Rows.Count do not see it until Rows.Add
            // runs.
            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // Every D value here must equal the C value of the primary-key row whose table matches
            // F. Here, PK_T_SYSSETTING is the key of T_SYSSETTING on SYSSETTING_ID, so a rebuild
            // can find the referenced key by name. Change both lists together.
            raw["A"] = "T_AccCat";
            // A row reads as A.B references F.E through constraint C, with D naming the key on F.
            // Traced for this row: T_AccCat.CompanyID references T_SYSSETTING.SYSSETTING_ID
            // through FK_T_AccCat_T_Company, and PK_T_SYSSETTING is the key on that target.
            raw["B"] = "CompanyID";
            // The constraint name says T_Company, but F and E point at T_SYSSETTING.SYSSETTING_ID.
            // Constraint names do not reliably name the referenced table, so read F instead of
            // parsing C. The same pattern repeats for every CompanyID row except the one in T_Emp.
            raw["C"] = "FK_T_AccCat_T_Company";
            // D must equal the C of exactly one primary-key row. In that list PK_T_SYSSETTING
            // belongs only to table T_SYSSETTING with column SYSSETTING_ID, so a join on D finds
            // one row whose A and B repeat this row's F and E.
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            // Rows.Add attaches the row with RowState Added. Nothing in this class calls
            // AcceptChanges, so every row stays Added after the build, and GetChanges on this
            // table returns all of them.
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // Rows are grouped by child table, not by dependency. T_AccDef points at T_AccCat,
            // which points at T_SYSSETTING. When creating keys in a database, all primary keys
            // must exist before any foreign key that references them, whatever the row order here.
            raw["A"] = "T_AccDef";
            // B and E name different columns here: AccCat on the child and AccCat_ID on the
            // parent. A constraint statement built from this row has to take each side from its
            // own field rather than reuse one name for both.
            raw["B"] = "AccCat";
            raw["C"] = "FK_T_AccDef_T_AccCat";
            raw["D"] = "PK_T_AccCat";
            raw["E"] = "AccCat_ID";
            raw["F"] = "T_AccCat";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AccDef";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_AccDef_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AccDef";
            raw["B"] = "Mnd";
            // T_Mndob is itself a child of T_SYSSETTING further down, so this row adds another
            // path from T_AccDef to T_SYSSETTING. The paths run directly through CompanyID,
            // through Mnd and T_Mndob.CompanyID, and through AccCat and T_AccCat.CompanyID.
            raw["C"] = "FK_T_AccDef_T_Mndob";
            raw["D"] = "PK_T_Mndob";
            raw["E"] = "Mnd_ID";
            raw["F"] = "T_Mndob";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Add";
            // The rows carry no ON DELETE or ON UPDATE rule, so a constraint created from any of
            // them gets the database's default referential action. EmpID is an ordinary
            // referencing column here, since T_Add's own key in the primary-key list is warnNo.
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Add_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Add";
            // CalculateNo is the child column in T_Add, T_Emp, T_Info, T_SalDiscount and
            // T_Vacation, and it always points at T_OpMethod.Method_No. A search on B alone
            // therefore returns rows from five different tables.
            raw["B"] = "CalculateNo";
            raw["C"] = "FK_T_Add_T_OpMethod";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // A child table can reference the same parent several times through different columns.
            // Here AccountID, BankBR and LoanAcc all point at T_AccDef.AccDef_No, and each needs
            // its own constraint name, which is why the names carry column suffixes.
            raw["A"] = "T_Advances";
            raw["B"] = "AccountID";
            raw["C"] = "FK_T_Advances_T_AccDef_AccountID";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Advances";
            raw["B"] = "BankBR";
            raw["C"] = "FK_T_Advances_T_AccDef_BankBR";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Advances";
            raw["B"] = "LoanAcc";
            raw["C"] = "FK_T_Advances_T_AccDef_LoanAcc";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Advances";
            // CostCenterEmp is the child column on T_Advances, T_Emp and T_Salary, and all three
            // point at T_CstTbl.Cst_ID. Each constraint is named after its own child table, so the
            // names stay distinct without numeric suffixes.
            raw["B"] = "CostCenterEmp";
            raw["C"] = "FK_T_Advances_T_CstTbl";
            raw["D"] = "PK_T_CstTbl";
            raw["E"] = "Cst_ID";
            raw["F"] = "T_CstTbl";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Advances";
            raw["B"] = "EmpID";
            // Two links meet at T_Advances. This constraint needs PK_T_Emp to exist before it is
            // created, and FK_T_Premiums_T_Advances needs PK_T_Advances_1 to exist before it is
            // created. Neither foreign key depends on the other, so they can be created in either
            // order.
            raw["C"] = "FK_T_Advances_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // T_AinsData references two lookup tables and T_EqarsData. T_EqarContract, T_EqarSale
            // and T_TenantContract each reference T_AinsData in turn, so its key must exist before
            // any of those three foreign keys is created.
            raw["A"] = "T_AinsData";
            raw["B"] = "AinNature";
            raw["C"] = "FK_T_AinsData_T_AinNatural";
            raw["D"] = "PK_T_AinNatural";
            raw["E"] = "AinNatural_No";
            raw["F"] = "T_AinNatural";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AinsData";
            raw["B"] = "AinTyp";
            raw["C"] = "FK_T_AinsData_T_AinTyp";
            raw["D"] = "PK_T_AinTyp";
            raw["E"] = "AinTyp_No";
            raw["F"] = "T_AinTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AinsData";
            raw["B"] = "EqarID";
            raw["C"] = "FK_T_AinsData_T_EqarsData";
            raw["D"] = "PK_T_EqarsData";
            // The link between T_AinsData and T_EqarsData runs one way only. T_AinsData.EqarID
            // points at T_EqarsData, and no row here has T_EqarsData as the child pointing back,
            // so the two keys need no circular ordering.
            raw["E"] = "EqarID";
            raw["F"] = "T_EqarsData";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AlarmTenant";
            // The child column is tenant_ID with an underscore, while the referenced key is
            // tenantID without one. T_TenantContract uses the same tenant_ID spelling against
            // T_Tenant further down.
            raw["B"] = "tenant_ID";
            raw["C"] = "FK_T_AlarmTenant_T_Tenant";
            raw["D"] = "PK_T_Tenant";
            raw["E"] = "tenantID";
            raw["F"] = "T_Tenant";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // Child column and referenced column share the name Day_No here. Most rows use
            // different names on each side, for example EmpID against Emp_ID, so never assume B
            // equals E.
            raw["A"] = "T_Attend";
            raw["B"] = "Day_No";
            raw["C"] = "FK_T_Attend_T_DayOfWeek";
            raw["D"] = "PK_T_DayOfWeek";
            raw["E"] = "Day_No";
            raw["F"] = "T_DayOfWeek";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Attend";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Attend_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AttendOperat";
            // The child column here is Day, while T_Attend uses Day_No for the same target. Two
            // tables referencing one parent need not share a column name, so filtering on F is the
            // way to gather every child of T_DayOfWeek.
            raw["B"] = "Day";
            raw["C"] = "FK_T_AttendOperat_T_DayOfWeek";
            raw["D"] = "PK_T_DayOfWeek";
            raw["E"] = "Day_No";
            raw["F"] = "T_DayOfWeek";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AttendOperat";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_AttendOperat_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AttendOperat";
            raw["B"] = "ProjectNo";
            // T_Project has a row in the primary-key list but no foreign keys of its own. It is
            // referenced only from T_AttendOperat and T_Emp, both through a column named
            // ProjectNo.
            raw["C"] = "FK_T_AttendOperat_T_Project";
            raw["D"] = "PK_T_Project";
            raw["E"] = "Project_No";
            raw["F"] = "T_Project";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Authorization";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Authorization_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // T_AccDef.AccDef_No is targeted from T_Advances, T_BankPeaper, T_Emp, T_EqarsData,
            // T_GDDET, T_per, T_Sal, T_Salary, T_sertyp, T_StoreMnd and T_Tenant. PK_T_AccDef must
            // exist before any of those foreign keys is created.
            raw["A"] = "T_BankPeaper";
            raw["B"] = "CustAcc";
            raw["C"] = "FK_T_BankPeaper_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // The suffixes 1 and 2 on repeated parents are only there to keep constraint names
            // distinct. They carry no order and do not follow the column names.
            raw["A"] = "T_BankPeaper";
            raw["B"] = "BankAcc";
            raw["C"] = "FK_T_BankPeaper_T_AccDef1";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_BankPeaper";
            raw["B"] = "BranchAcc";
            raw["C"] = "FK_T_BankPeaper_T_AccDef2";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_BankPeaper";
            // T_GDHEAD's key constraint is written PK_T_gdhead in lower case. SQL Server name
            // comparison follows the database collation, so matching C and D values in code with a
            // case-sensitive comparison could miss a pair under a case-insensitive collation.
            raw["B"] = "gdID";
            raw["C"] = "FK_T_BankPeaper_T_GDHEAD";
            raw["D"] = "PK_T_gdhead";
            raw["E"] = "gdhead_ID";
            raw["F"] = "T_GDHEAD";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_BankPeaper";
            raw["B"] = "CompanyID";
            // This CompanyID constraint is named after T_SYSSETTING, while most CompanyID rows
            // aimed at the same target carry T_Company in their names. Both spellings lead to the
            // same F and E, so grouping rows by constraint name would split rows that share one
            // target.
            raw["C"] = "FK_T_BankPeaper_T_SYSSETTING";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CallPhone";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_CallPhone_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Cars";
            // T_Cars has two foreign keys, CarType to T_CarTyp and EmpID to T_Emp. T_CarTyp has
            // none of its own here, so PK_T_CarTyp depends on nothing else in these lists.
            raw["B"] = "CarType";
            raw["C"] = "FK_T_Cars_T_CarTyp";
            raw["D"] = "PK_T_CarTyp";
            raw["E"] = "CarTyp_No";
            raw["F"] = "T_CarTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Cars";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Cars_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // Table T_CATEGORY's key constraint is named PK_T_CATERY, and this foreign key uses
            // T_CATERY as well. The name is kept exactly as stored, because a rebuild that drops
            // or checks by name needs the exact text.
            raw["A"] = "T_CATEGORY";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_CATERY_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Commentary";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Commentary_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Commentary";
            // treatmentNo starts in lower case while the target column is treatment_No.
            // DataTable.CaseSensitive defaults to false, so a Select filter on B would also match
            // TreatmentNo, but a database script still needs the exact stored text.
            raw["B"] = "treatmentNo";
            raw["C"] = "FK_T_Commentary_T_treatment";
            raw["D"] = "PK_T_treatment";
            raw["E"] = "treatment_No";
            raw["F"] = "T_treatment";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CstTbl";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_CstTbl_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // T_Curency is both a child and a parent. It references T_SYSSETTING here, and
            // T_GDHEAD, T_INVHED, T_per and T_Snd reference T_Curency.Curency_ID, so PK_T_Curency
            // must exist before those four foreign keys are created.
            raw["A"] = "T_Curency";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_Curency_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // T_EditItemPrice links to T_Items by ItmNo. Its own key, per the primary-key list, is
            // a separate column named ID, so the referencing column and the table's key are
            // unrelated.
            raw["A"] = "T_EditItemPrice";
            raw["B"] = "ItmNo";
            raw["C"] = "FK_T_EditItemPrice_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "AccountID";
            raw["C"] = "FK_T_Emp_T_AccDef_AccountID";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "BankBR";
            raw["C"] = "FK_T_Emp_T_AccDef_BankBR";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "HouseAcc";
            // The suffix in C reads HousAcc while B is HouseAcc, and T_Salary does the same. Names
            // are stored character for character, so deriving C from B would produce a constraint
            // name that matches nothing in the database.
            raw["C"] = "FK_T_Emp_T_AccDef_HousAcc";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "LoanAcc";
            raw["C"] = "FK_T_Emp_T_AccDef_LoanAcc";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "SalAcc";
            raw["C"] = "FK_T_Emp_T_AccDef_SalAcc";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            // Bank and BankBR go to different targets. Bank points at T_Bank.Bank_No, while BankBR
            // points at T_AccDef, and T_Salary carries the same pair with the same split.
            raw["B"] = "Bank";
            raw["C"] = "FK_T_Emp_T_Bank";
            raw["D"] = "PK_T_Bank";
            raw["E"] = "Bank_No";
            raw["F"] = "T_Bank";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "BirthPlace";
            // T_BirthPlace and the other lookup parents of T_Emp, such as T_BloodTyp, T_Religion
            // and T_Sex, have no foreign keys of their own in this list. Their primary keys can
            // therefore be created in any order relative to one another.
            raw["C"] = "FK_T_Emp_T_BirthPlace";
            raw["D"] = "PK_T_BirthPlace";
            raw["E"] = "BirthPlaceNo";
            raw["F"] = "T_BirthPlace";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "BloodTyp";
            raw["C"] = "FK_T_Emp_T_BloodTyp";
            raw["D"] = "PK_T_BloodTyp";
            raw["E"] = "BloodTyp_No";
            raw["F"] = "T_BloodTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            // T_Emp has six columns pointing at T_City.City_No: this CityNo plus the five *_From
            // columns below. T_EqarsData.CityNo and the two T_UpdateDoc document columns point
            // there too.
            raw["B"] = "CityNo";
            raw["C"] = "FK_T_Emp_T_City";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            // ID_From, Passport_From and the other *_From columns all reference T_City.City_No.
            // Each has its own numbered constraint, FK_T_Emp_T_City1 to City5.
            raw["B"] = "ID_From";
            raw["C"] = "FK_T_Emp_T_City1";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Passport_From";
            raw["C"] = "FK_T_Emp_T_City2";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "License_From";
            raw["C"] = "FK_T_Emp_T_City3";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Form_From";
            raw["C"] = "FK_T_Emp_T_City4";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Insurance_From";
            raw["C"] = "FK_T_Emp_T_City5";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "ContrTyp";
            raw["C"] = "FK_T_Emp_T_Contract";
            raw["D"] = "PK_T_Contract";
            raw["E"] = "Contract_No";
            raw["F"] = "T_Contract";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "CostCenterEmp";
            raw["C"] = "FK_T_Emp_T_CstTbl";
            raw["D"] = "PK_T_CstTbl";
            raw["E"] = "Cst_ID";
            raw["F"] = "T_CstTbl";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Dept";
            // T_Emp.Dept and T_Salary.DeptNo both target T_Dept.Dept_No, and Section and SectionNo
            // both target T_Section. Related tables can refer to one parent under different child
            // column names.
            raw["C"] = "FK_T_Emp_T_Dept";
            raw["D"] = "PK_T_Dept";
            raw["E"] = "Dept_No";
            raw["F"] = "T_Dept";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Guarantor";
            raw["C"] = "FK_T_Emp_T_Guarantor";
            // T_Salary.DirBoss also references T_Guarantor.Guarantor_No further down, and nothing
            // in that column's name points to T_Guarantor. The primary-key list's T_Boss table is
            // not referenced by any row here.
            raw["D"] = "PK_T_Guarantor";
            raw["E"] = "Guarantor_No";
            raw["F"] = "T_Guarantor";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "CompanyID";
            // Unlike the other CompanyID rows, T_Emp.CompanyID references T_Info.Company_ID
            // through PK_T_Info, not T_SYSSETTING.
            raw["C"] = "FK_T_Emp_T_Info";
            raw["D"] = "PK_T_Info";
            raw["E"] = "Company_ID";
            raw["F"] = "T_Info";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Job";
            // T_Job is referenced from T_Emp, T_per, T_per1 and T_Salary. The child column is Job
            // on T_Emp and T_Salary, and job in lower case on T_per and T_per1.
            raw["C"] = "FK_T_Emp_T_Job";
            raw["D"] = "PK_T_Job";
            raw["E"] = "Job_No";
            raw["F"] = "T_Job";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "MaritalStatus";
            raw["C"] = "FK_T_Emp_T_MStatus";
            raw["D"] = "PK_T_MStatus";
            raw["E"] = "MStatusNo";
            raw["F"] = "T_MStatus";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Nationalty";
            // Nationality columns vary widely. T_Emp, T_EqarsData, T_Owner and T_Tenant use
            // Nationalty, T_per uses nath, T_per1 uses nat and T_Reserv uses Nat, all pointing at
            // T_Nationalities.Nation_No. Filter by F to gather them.
            raw["C"] = "FK_T_Emp_T_Nationalities";
            raw["D"] = "PK_T_Nationalities";
            raw["E"] = "Nation_No";
            raw["F"] = "T_Nationalities";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "CalculateNo";
            // T_OpMethod.Method_No is targeted from T_Add, T_Emp, T_Info twice, T_SalaryOp twice,
            // T_SalDiscount and T_Vacation. PK_T_OpMethod must therefore exist before eight
            // foreign keys are created.
            raw["C"] = "FK_T_Emp_T_OpMethod";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "ProjectNo";
            raw["C"] = "FK_T_Emp_T_Project";
            raw["D"] = "PK_T_Project";
            raw["E"] = "Project_No";
            raw["F"] = "T_Project";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Religion";
            raw["C"] = "FK_T_Emp_T_Religion";
            raw["D"] = "PK_T_Religion";
            raw["E"] = "Religion_No";
            raw["F"] = "T_Religion";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            // StatusSal points at SalStatusNo, the same words reversed and without an underscore.
            // Column names are free text here, and nothing in this class checks them against a
            // live schema.
            raw["B"] = "StatusSal";
            raw["C"] = "FK_T_Emp_T_SalStatus";
            raw["D"] = "PK_T_SalStatus";
            raw["E"] = "SalStatusNo";
            raw["F"] = "T_SalStatus";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Section";
            raw["C"] = "FK_T_Emp_T_Section";
            raw["D"] = "PK_T_Section";
            raw["E"] = "Section_No";
            raw["F"] = "T_Section";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // This is the last of the 28 rows in which T_Emp is the child, running from AccountID
            // to Sex, and 23 other rows name T_Emp in F. Rebuilding T_Emp's constraints touches
            // both sides: its outgoing keys need their parents' primary keys, and the incoming
            // ones need PK_T_Emp.
            raw["A"] = "T_Emp";
            raw["B"] = "Sex";
            raw["C"] = "FK_T_Emp_T_Sex";
            raw["D"] = "PK_T_Sex";
            raw["E"] = "SexNo";
            raw["F"] = "T_Sex";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EmpCards";
            // T_EmpCards references T_SYSSETTING only. No row links it to T_Emp.
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_EmpCards_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // T_EndService has two foreign keys, to T_Emp and T_LiquidationTyp. Its own key,
            // warnNo under the name PK_T_EndService_1, is in the primary-key list and is not
            // involved in either link.
            raw["A"] = "T_EndService";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_EndService_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EndService";
            raw["B"] = "CauseLiquidation";
            raw["C"] = "FK_T_EndService_T_LiquidationTyp";
            // The referenced key is named PK_T_LiquidationT while the table is T_LiquidationTyp.
            // Look up primary keys by table in F, not by deriving a name from it.
            raw["D"] = "PK_T_LiquidationT";
            raw["E"] = "LiquidationT_No";
            raw["F"] = "T_LiquidationTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarContract";
            raw["B"] = "AinID";
            raw["C"] = "FK_T_EqarContract_T_AinsData";
            // The primary key of T_AinsData is named PK_T_Ain, shorter than the table name, and
            // the three rows pointing at T_AinsData all use it.
            raw["D"] = "PK_T_Ain";
            raw["E"] = "AinID";
            raw["F"] = "T_AinsData";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // T_EqarContract and T_EqarSale carry the same pair of foreign keys, AinID to
            // T_AinsData and EqarID to T_EqarsData. They differ only in the child table and the
            // constraint names.
            raw["A"] = "T_EqarContract";
            raw["B"] = "EqarID";
            raw["C"] = "FK_T_EqarContract_T_EqarsData";
            raw["D"] = "PK_T_EqarsData";
            raw["E"] = "EqarID";
            raw["F"] = "T_EqarsData";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarSale";
            raw["B"] = "AinID";
            raw["C"] = "FK_T_EqarSale_T_AinsData";
            raw["D"] = "PK_T_Ain";
            raw["E"] = "AinID";
            raw["F"] = "T_AinsData";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarSale";
            raw["B"] = "EqarID";
            raw["C"] = "FK_T_EqarSale_T_EqarsData";
            raw["D"] = "PK_T_EqarsData";
            raw["E"] = "EqarID";
            raw["F"] = "T_EqarsData";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarsData";
            // T_EqarsData references T_AccDef, T_City, T_EqarNatural, T_EqarTyp, T_Nationalities
            // and T_Owner. T_Owner in turn references T_Nationalities, so T_Nationalities is
            // reached both directly and through T_Owner.
            raw["B"] = "AccNo";
            raw["C"] = "FK_T_EqarsData_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarsData";
            raw["B"] = "CityNo";
            raw["C"] = "FK_T_EqarsData_T_City";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarsData";
            raw["B"] = "EqarNatureNo";
            raw["C"] = "FK_T_EqarsData_T_EqarNatural";
            raw["D"] = "PK_T_EqarNatural";
            raw["E"] = "EqarNatural_No";
            raw["F"] = "T_EqarNatural";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarsData";
            raw["B"] = "EqarTypNo";
            raw["C"] = "FK_T_EqarsData_T_EqarTyp";
            raw["D"] = "PK_T_EqarTyp";
            raw["E"] = "EqarTyp_No";
            raw["F"] = "T_EqarTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarsData";
            raw["B"] = "Nationalty";
            raw["C"] = "FK_T_EqarsData_T_Nationalities";
            raw["D"] = "PK_T_Nationalities";
            raw["E"] = "Nation_No";
            raw["F"] = "T_Nationalities";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarsData";
            raw["B"] = "OwnerNo";
            raw["C"] = "FK_T_EqarsData_T_Owner";
            raw["D"] = "PK_T_Owner";
            raw["E"] = "Owner_No";
            raw["F"] = "T_Owner";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Family";
            raw["B"] = "EmpID";
            // This is the only row for T_Family, and its constraint ends in 1 with no unsuffixed
            // FK_T_Family_T_Emp in this list. Look constraints up by their exact name rather than
            // expecting a numbered series to start without a suffix.
            raw["C"] = "FK_T_Family_T_Emp1";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDDET";
            raw["B"] = "AccNo";
            // T_GDDET references T_AccDef by AccNo and T_GDHEAD by gdID. T_BankPeaper and
            // T_TenantPayment also reference T_GDHEAD, through gdID and SndNo.
            raw["C"] = "FK_T_GDDET_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDDET";
            raw["B"] = "gdID";
            raw["C"] = "FK_T_GDDET_T_GDHEAD";
            raw["D"] = "PK_T_gdhead";
            raw["E"] = "gdhead_ID";
            raw["F"] = "T_GDHEAD";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDHEAD";
            raw["B"] = "CompanyID";
            // T_GDHEAD has four foreign keys, to T_SYSSETTING, T_CstTbl, T_Curency and T_Mndob,
            // and each of the last three also references T_SYSSETTING by CompanyID.
            // PK_T_SYSSETTING therefore has to come before everything T_GDHEAD needs.
            raw["C"] = "FK_T_GDHEAD_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDHEAD";
            raw["B"] = "gdCstNo";
            raw["C"] = "FK_T_GDHEAD_T_CstTbl";
            raw["D"] = "PK_T_CstTbl";
            raw["E"] = "Cst_ID";
            raw["F"] = "T_CstTbl";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDHEAD";
            raw["B"] = "CurTyp";
            raw["C"] = "FK_T_GDHEAD_T_Curency";
            raw["D"] = "PK_T_Curency";
            raw["E"] = "Curency_ID";
            raw["F"] = "T_Curency";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDHEAD";
            raw["B"] = "gdMnd";
            raw["C"] = "FK_T_GDHEAD_T_Mndob";
            raw["D"] = "PK_T_Mndob";
            raw["E"] = "Mnd_ID";
            raw["F"] = "T_Mndob";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Info";
            // T_Info is both a parent and a child. Creating FK_T_Emp_T_Info needs PK_T_Info, and
            // creating the two T_Info foreign keys, through CalculateNo and CalculatliquidNo,
            // needs PK_T_OpMethod.
            raw["B"] = "CalculateNo";
            raw["C"] = "FK_T_Info_T_OpMethod";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Info";
            raw["B"] = "CalculatliquidNo";
            // When a table references the same parent a second time, the second constraint gets
            // the suffix 1 and the first has none. CalculatliquidNo is spelled as stored.
            raw["C"] = "FK_T_Info_T_OpMethod1";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_InfoTb";
            // T_InfoTb has this foreign key but no row in the primary-key list. A child table
            // needs no primary key of its own for a foreign key to exist, so a lookup from A into
            // that list can come back empty.
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_InfoTb_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVDET";
            raw["B"] = "InvId";
            // T_SINVDET later references both T_INVDET and T_INVHED. PK_T_INVHED must exist before
            // FK_T_INVDET_T_INVHED and FK_T_SINVDET_T_INVHED are created, and PK_T_INVDET before
            // FK_T_SINVDET_T_INVDET.
            raw["C"] = "FK_T_INVDET_T_INVHED";
            raw["D"] = "PK_T_INVHED";
            raw["E"] = "InvHed_ID";
            raw["F"] = "T_INVHED";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVDET";
            raw["B"] = "ItmNo";
            raw["C"] = "FK_T_INVDET_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVDET";
            raw["B"] = "StoreNo";
            // The store column is StoreNo with a capital S on T_INVDET and T_ItemDet, and storeNo
            // in lower case on T_QTYEXP, T_STKSQTY and T_StoreMnd. All five target
            // T_Store.Stor_ID.
            raw["C"] = "FK_T_INVDET_T_Store";
            raw["D"] = "PK_T_Store";
            raw["E"] = "Stor_ID";
            raw["F"] = "T_Store";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVHED";
            raw["B"] = "chauffeurNo";
            raw["C"] = "FK_T_INVHED_T_Chauffeur";
            // T_Chauffeur's primary key is named PK_T_Driv, which matches the primary-key list but
            // not the table name.
            raw["D"] = "PK_T_Driv";
            raw["E"] = "chauffeur_ID";
            raw["F"] = "T_Chauffeur";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVHED";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_INVHED_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVHED";
            raw["B"] = "InvCstNo";
            raw["C"] = "FK_T_INVHED_T_CstTbl";
            raw["D"] = "PK_T_CstTbl";
            raw["E"] = "Cst_ID";
            raw["F"] = "T_CstTbl";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVHED";
            raw["B"] = "CurTyp";
            raw["C"] = "FK_T_INVHED_T_Curency";
            raw["D"] = "PK_T_Curency";
            raw["E"] = "Curency_ID";
            raw["F"] = "T_Curency";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVHED";
            // T_INVHED calls its T_Mndob column MndNo, T_GDHEAD calls it gdMnd and T_AccDef calls
            // it Mnd. The cost-centre columns spread the same way, as InvCstNo and gdCstNo.
            raw["B"] = "MndNo";
            raw["C"] = "FK_T_INVHED_T_Mndob";
            raw["D"] = "PK_T_Mndob";
            raw["E"] = "Mnd_ID";
            raw["F"] = "T_Mndob";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVHED";
            // RoomNo on T_INVHED points at T_Rooms, which in turn points at T_Waiter by waiterNo.
            // T_Rom, keyed on romno, is a separate table with its own rows below.
            raw["B"] = "RoomNo";
            raw["C"] = "FK_T_INVHED_T_Rooms";
            raw["D"] = "PK_T_Rooms";
            // T_Rooms is keyed on a column simply named ID, as are several other tables in the
            // primary-key list.
            raw["E"] = "ID";
            raw["F"] = "T_Rooms";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVSETTING";
            // Like T_InfoTb, T_INVSETTING has no row in the primary-key list. Its CatID targets
            // T_CATEGORY.CAT_ID through the key named PK_T_CATERY.
            raw["B"] = "CatID";
            raw["C"] = "FK_T_INVSETTING_T_CATEGORY";
            raw["D"] = "PK_T_CATERY";
            raw["E"] = "CAT_ID";
            raw["F"] = "T_CATEGORY";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_ItemDet";
            raw["B"] = "ItmNo";
            raw["C"] = "FK_T_ItemDet_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_ItemDet";
            raw["B"] = "StoreNo";
            raw["C"] = "FK_T_ItemDet_T_Store";
            raw["D"] = "PK_T_Store";
            raw["E"] = "Stor_ID";
            raw["F"] = "T_Store";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_ItemDet";
            // The child column name is Unit_ with a trailing underscore, and it must be written
            // exactly that way. Unit_ and Unit are different column names to the database.
            raw["B"] = "Unit_";
            raw["C"] = "FK_T_ItemDet_T_Unit";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "ItmCat";
            // FK_T_Items_T_CATERY follows the short CATERY spelling of T_CATEGORY's key, while
            // FK_T_INVSETTING_T_CATEGORY spells the table in full. Both rows have D equal to
            // PK_T_CATERY and F equal to T_CATEGORY.
            raw["C"] = "FK_T_Items_T_CATERY";
            raw["D"] = "PK_T_CATERY";
            raw["E"] = "CAT_ID";
            raw["F"] = "T_CATEGORY";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw); 
            
            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_Items_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "Unit1";
            // Unit1 to Unit5 map onto constraint names offset by one. Unit1 takes
            // FK_T_Items_T_Unit, Unit2 takes FK_T_Items_T_Unit1, and so on until Unit5 takes
            // FK_T_Items_T_Unit4. Finding a column's constraint means matching on A and B, not
            // building a name from the column's digit.
            raw["C"] = "FK_T_Items_T_Unit";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "Unit2";
            raw["C"] = "FK_T_Items_T_Unit1";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "Unit3";
            raw["C"] = "FK_T_Items_T_Unit2";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "Unit4";
            raw["C"] = "FK_T_Items_T_Unit3";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "Unit5";
            raw["C"] = "FK_T_Items_T_Unit4";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_ItemSerial";
            raw["B"] = "ItmNo";
            // PK_T_Items is D in eleven rows, from T_EditItemPrice through T_StoreMnd. T_Items
            // itself needs PK_T_CATERY, PK_T_SYSSETTING and PK_T_Unit before its own seven foreign
            // keys can be created.
            raw["C"] = "FK_T_ItemSerial_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Mndob";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_Mndob_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferDet";
            raw["B"] = "ItmNo";
            raw["C"] = "FK_T_OfferDet_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferDet";
            // OfferID points at T_Offer.OfferHeadID, and T_OfferQFree uses OfferIDQ for the same
            // target. T_Offer has no foreign keys here, so its key depends on nothing else in
            // these lists.
            raw["B"] = "OfferID";
            raw["C"] = "FK_T_OfferDet_T_Offer";
            raw["D"] = "PK_T_Offer";
            raw["E"] = "OfferHeadID";
            raw["F"] = "T_Offer";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferDet";
            raw["B"] = "ItmUnt";
            raw["C"] = "FK_T_OfferDet_T_Unit";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferQFree";
            raw["B"] = "OfferQFreeItmNo";
            raw["C"] = "FK_T_OfferQFree_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferQFree";
            raw["B"] = "OfferIDQ";
            raw["C"] = "FK_T_OfferQFree_T_Offer";
            raw["D"] = "PK_T_Offer";
            raw["E"] = "OfferHeadID";
            raw["F"] = "T_Offer";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            // T_OfferQFree references T_Offer and also T_OfferDet. T_OfferDet itself references
            // T_Offer, so creating these keys needs T_Offer's primary key first, then
            // T_OfferDet's.
            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferQFree";
            // OfferQFreeID, with no underscore, is a foreign-key column to T_OfferDet.
            // T_OfferQFree's own key column in the primary-key list is OfferQFree_ID, with an
            // underscore. The two names differ by one character and are separate columns.
            raw["B"] = "OfferQFreeID";
            raw["C"] = "FK_T_OfferQFree_T_OfferDet";
            raw["D"] = "PK_T_OfferDet";
            raw["E"] = "OfferDet_ID";
            raw["F"] = "T_OfferDet";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferQFree";
            // OfferQFreeItmUnt and T_OfferDet's ItmUnt both target T_Unit.Unit_ID. Counting
            // T_ItemDet, the five T_Items columns, T_OfferDet and T_OfferQFree, PK_T_Unit is D in
            // eight rows, and T_Unit itself references T_SYSSETTING.
            raw["B"] = "OfferQFreeItmUnt";
            raw["C"] = "FK_T_OfferQFree_T_Unit";
            raw["D"] = "PK_T_Unit";
            raw["E"] = "Unit_ID";
            raw["F"] = "T_Unit";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Owner";
            raw["B"] = "Nationalty";
            raw["C"] = "FK_T_Owner_T_Nationalities";
            raw["D"] = "PK_T_Nationalities";
            raw["E"] = "Nation_No";
            raw["F"] = "T_Nationalities";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_PatientCout";
            // T_PatientCout has only this foreign key. Its own key column is ID, per the
            // primary-key list.
            raw["B"] = "ItmNo";
            raw["C"] = "FK_T_PatientCout_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per";
            // T_per uses the columns Cust_no, curr, pastyp, job and nath, against targets spelled
            // quite differently. Because DataTable.CaseSensitive defaults to false, a Select
            // filter such as B = 'Job' matches job here, while a C# comparison with == does not.
            raw["B"] = "Cust_no";
            raw["C"] = "FK_T_per_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per";
            raw["B"] = "curr";
            raw["C"] = "FK_T_per_T_Curency";
            raw["D"] = "PK_T_Curency";
            raw["E"] = "Curency_ID";
            raw["F"] = "T_Curency";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per";
            raw["B"] = "pastyp";
            raw["C"] = "FK_T_per_T_IDType";
            raw["D"] = "PK_T_IDType";
            raw["E"] = "IDType_ID";
            raw["F"] = "T_IDType";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per";
            raw["B"] = "job";
            raw["C"] = "FK_T_per_T_Job";
            raw["D"] = "PK_T_Job";
            raw["E"] = "Job_No";
            raw["F"] = "T_Job";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per";
            raw["B"] = "nath";
            raw["C"] = "FK_T_per_T_Nationalities";
            raw["D"] = "PK_T_Nationalities";
            raw["E"] = "Nation_No";
            raw["F"] = "T_Nationalities";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per1";
            // T_per1 repeats T_per's pastyp and job references but names its nationality column
            // nat rather than nath. Code that maps columns between the two tables cannot assume
            // identical names.
            raw["B"] = "pastyp";
            raw["C"] = "FK_T_per1_T_IDType";
            raw["D"] = "PK_T_IDType";
            raw["E"] = "IDType_ID";
            raw["F"] = "T_IDType";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per1";
            raw["B"] = "job";
            raw["C"] = "FK_T_per1_T_Job";
            raw["D"] = "PK_T_Job";
            raw["E"] = "Job_No";
            raw["F"] = "T_Job";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per1";
            raw["B"] = "nat";
            raw["C"] = "FK_T_per1_T_Nationalities";
            raw["D"] = "PK_T_Nationalities";
            raw["E"] = "Nation_No";
            raw["F"] = "T_Nationalities";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            // T_per1.perno references T_per.perno, yet T_per1's own primary key is ID. A child's
            // foreign-key column is not its primary key.
            raw["A"] = "T_per1";
            raw["B"] = "perno";
            raw["C"] = "FK_T_per1_T_per";
            raw["D"] = "PK_T_per";
            raw["E"] = "perno";
            raw["F"] = "T_per";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Premiums";
            // Advances_No is the name on both sides. The child table T_Premiums has its own
            // separate key, Premiums_ID, in the primary-key list.
            raw["B"] = "Advances_No";
            raw["C"] = "FK_T_Premiums_T_Advances";
            // The referenced key carries a _1 suffix, PK_T_Advances_1, matching the primary-key
            // list. A suffix on a primary-key name does not mean there is a second key on the
            // table.
            raw["D"] = "PK_T_Advances_1";
            raw["E"] = "Advances_No";
            raw["F"] = "T_Advances";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_QTYEXP";
            // itmNo here starts in lower case, while most child tables use ItmNo. T_STKSQTY and
            // T_StoreMnd use the same lower-case form.
            raw["B"] = "itmNo";
            raw["C"] = "FK_T_QTYEXP_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_QTYEXP";
            raw["B"] = "storeNo";
            raw["C"] = "FK_T_QTYEXP_T_Store";
            raw["D"] = "PK_T_Store";
            raw["E"] = "Stor_ID";
            raw["F"] = "T_Store";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Reserv";
            // T_Reserv's only foreign key in this list is Nat to T_Nationalities. Its own key,
            // ResrvNo, appears in the primary-key list.
            raw["B"] = "Nat";
            raw["C"] = "FK_T_Reserv_T_Nationalities";
            raw["D"] = "PK_T_Nationalities";
            raw["E"] = "Nation_No";
            raw["F"] = "T_Nationalities";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rewards";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Rewards_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rewards";
            // This row repeats the table and column of the row above under another constraint
            // name. Two constraints on the same column pair are kept as two rows.
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Rewards_T_Emp1";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rom";
            // aline on T_Rom points at T_Loc.Loc_ID, and T_Rom's own key is romno. T_per.perno is
            // referenced from T_per1, T_Rom, T_Snd, T_tel and T_tran, five children in all.
            raw["B"] = "aline";
            raw["C"] = "FK_T_Rom_T_Loc";
            raw["D"] = "PK_T_Loc";
            raw["E"] = "Loc_ID";
            raw["F"] = "T_Loc";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rom";
            raw["B"] = "perno";
            raw["C"] = "FK_T_Rom_T_per";
            raw["D"] = "PK_T_per";
            raw["E"] = "perno";
            raw["F"] = "T_per";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rooms";
            // FK_T_Rooms_T_Waiter needs PK_T_Waiter, and FK_T_INVHED_T_Rooms needs PK_T_Rooms. The
            // two foreign keys do not depend on each other.
            raw["B"] = "waiterNo";
            raw["C"] = "FK_T_Rooms_T_Waiter";
            raw["D"] = "PK_T_Waiter";
            raw["E"] = "waiter_ID";
            raw["F"] = "T_Waiter";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Sal";
            // T_Sal.EmpID references the accounts table T_AccDef, not T_Emp, despite the column
            // name. Go by F and E.
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Sal_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "AccountNo";
            // T_Salary mostly mirrors T_Emp's account columns, except that the first is AccountNo
            // rather than AccountID. Its BankBR constraint also ends in BankBr with a lower-case
            // r, and the exact text in C matters when a constraint is dropped by name.
            raw["C"] = "FK_T_Salary_T_AccDef_AccountNo";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "BankBR";
            raw["C"] = "FK_T_Salary_T_AccDef_BankBr";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "HouseAcc";
            raw["C"] = "FK_T_Salary_T_AccDef_HousAcc";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "LoanAcc";
            raw["C"] = "FK_T_Salary_T_AccDef_LoanAcc";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "SalAcc";
            raw["C"] = "FK_T_Salary_T_AccDef_SalAcc";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "Bank";
            raw["C"] = "FK_T_Salary_T_Bank";
            raw["D"] = "PK_T_Bank";
            raw["E"] = "Bank_No";
            raw["F"] = "T_Bank";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "CostCenterEmp";
            raw["C"] = "FK_T_Salary_T_CstTbl";
            raw["D"] = "PK_T_CstTbl";
            raw["E"] = "Cst_ID";
            raw["F"] = "T_CstTbl";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "DeptNo";
            raw["C"] = "FK_T_Salary_T_Dept";
            raw["D"] = "PK_T_Dept";
            raw["E"] = "Dept_No";
            raw["F"] = "T_Dept";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Salary_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "DirBoss";
            raw["C"] = "FK_T_Salary_T_Guarantor";
            raw["D"] = "PK_T_Guarantor";
            raw["E"] = "Guarantor_No";
            raw["F"] = "T_Guarantor";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "Job";
            raw["C"] = "FK_T_Salary_T_Job";
            raw["D"] = "PK_T_Job";
            raw["E"] = "Job_No";
            raw["F"] = "T_Job";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "SectionNo";
            raw["C"] = "FK_T_Salary_T_Section";
            raw["D"] = "PK_T_Section";
            raw["E"] = "Section_No";
            raw["F"] = "T_Section";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalaryOp";
            // T_SalaryOp references T_Emp by EmpID and T_OpMethod twice, by opCalc and AddTo.
            // AddTo takes the suffixed name FK_T_SalaryOp_T_OpMethod1.
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_SalaryOp_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalaryOp";
            raw["B"] = "opCalc";
            raw["C"] = "FK_T_SalaryOp_T_OpMethod";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalaryOp";
            raw["B"] = "AddTo";
            raw["C"] = "FK_T_SalaryOp_T_OpMethod1";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalDiscount";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_SalDiscount_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalDiscount";
            raw["B"] = "CalculateNo";
            raw["C"] = "FK_T_SalDiscount_T_OpMethod";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalDiscount";
            raw["B"] = "SubTyp";
            // T_SubTyp has no foreign keys of its own and is referenced only from this row. Its
            // key column is SubNo.
            raw["C"] = "FK_T_SalDiscount_T_SubTyp";
            raw["D"] = "PK_T_SubTyp";
            raw["E"] = "SubNo";
            raw["F"] = "T_SubTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Secretariats";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Secretariats_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Secretariats";
            // The child column SecretariatsTyp targets SecretariatTyp_No, which is singular and
            // has an underscore. The two sides must be taken from B and E separately.
            raw["B"] = "SecretariatsTyp";
            raw["C"] = "FK_T_Secretariats_T_SecretariatsTyp";
            raw["D"] = "PK_T_SecretariatsTyp";
            raw["E"] = "SecretariatTyp_No";
            raw["F"] = "T_SecretariatsTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_sertyp";
            // T_sertyp references T_AccDef through accno and is itself referenced by T_tran.typ
            // further down. Its chain runs from T_tran to T_sertyp to T_AccDef to T_AccCat to
            // T_SYSSETTING.
            raw["B"] = "accno";
            raw["C"] = "FK_T_sertyp_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SINVDET";
            raw["B"] = "SInvId";
            // T_SINVDET references both a detail row in T_INVDET and the header in T_INVHED, and
            // T_INVDET in turn references T_INVHED.
            raw["C"] = "FK_T_SINVDET_T_INVDET";
            raw["D"] = "PK_T_INVDET";
            raw["E"] = "InvDet_ID";
            raw["F"] = "T_INVDET";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SINVDET";
            // SInvIdHEAD points at T_INVHED directly, alongside SInvId pointing at T_INVDET. Both
            // targets are in the primary-key list, as InvHed_ID and InvDet_ID.
            raw["B"] = "SInvIdHEAD";
            raw["C"] = "FK_T_SINVDET_T_INVHED";
            raw["D"] = "PK_T_INVHED";
            raw["E"] = "InvHed_ID";
            raw["F"] = "T_INVHED";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SINVDET";
            raw["B"] = "SItmNo";
            raw["C"] = "FK_T_SINVDET_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Snd";
            // T_Snd references T_Curency by curr and T_per by perno. Its own key column is gd_ID.
            raw["B"] = "curr";
            raw["C"] = "FK_T_Snd_T_Curency";
            raw["D"] = "PK_T_Curency";
            raw["E"] = "Curency_ID";
            raw["F"] = "T_Curency";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Snd";
            raw["B"] = "perno";
            raw["C"] = "FK_T_Snd_T_per";
            raw["D"] = "PK_T_per";
            raw["E"] = "perno";
            raw["F"] = "T_per";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_STKSQTY";
            raw["B"] = "itmNo";
            raw["C"] = "FK_T_STKSQTY_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_STKSQTY";
            raw["B"] = "storeNo";
            raw["C"] = "FK_T_STKSQTY_T_Store";
            raw["D"] = "PK_T_Store";
            raw["E"] = "Stor_ID";
            raw["F"] = "T_Store";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Store";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_Store_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_StoreMnd";
            // CusVenNo on T_StoreMnd targets the account table. T_StoreMnd also references
            // T_Items, T_Mndob and T_Store, so its four parents' keys must exist before its
            // constraints are created.
            raw["B"] = "CusVenNo";
            raw["C"] = "FK_T_StoreMnd_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_StoreMnd";
            raw["B"] = "itmNo";
            raw["C"] = "FK_T_StoreMnd_T_Items";
            raw["D"] = "PK_T_Items";
            raw["E"] = "Itm_No";
            raw["F"] = "T_Items";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_StoreMnd";
            raw["B"] = "MndNo";
            raw["C"] = "FK_T_StoreMnd_T_Mndob";
            raw["D"] = "PK_T_Mndob";
            raw["E"] = "Mnd_ID";
            raw["F"] = "T_Mndob";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_StoreMnd";
            raw["B"] = "storeNo";
            raw["C"] = "FK_T_StoreMnd_T_Store";
            raw["D"] = "PK_T_Store";
            raw["E"] = "Stor_ID";
            raw["F"] = "T_Store";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TbSalary";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_TbSalary_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_tel";
            raw["B"] = "perno";
            raw["C"] = "FK_T_tel_T_per";
            raw["D"] = "PK_T_per";
            raw["E"] = "perno";
            raw["F"] = "T_per";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Tenant";
            // T_Tenant references T_AccDef and T_Nationalities, and is the parent of T_AlarmTenant
            // and T_TenantContract. Its key sits between those two groups in any creation order.
            raw["B"] = "AccNo";
            raw["C"] = "FK_T_Tenant_T_AccDef";
            raw["D"] = "PK_T_AccDef";
            raw["E"] = "AccDef_No";
            raw["F"] = "T_AccDef";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Tenant";
            raw["B"] = "Nationalty";
            raw["C"] = "FK_T_Tenant_T_Nationalities";
            raw["D"] = "PK_T_Nationalities";
            raw["E"] = "Nation_No";
            raw["F"] = "T_Nationalities";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TenantContract";
            // Ain_ID and Eqar_ID carry underscores that the target columns AinID and EqarID lack.
            // T_EqarContract and T_EqarSale use the names without underscores for the same
            // targets.
            raw["B"] = "Ain_ID";
            raw["C"] = "FK_T_TenantContract_T_AinsData";
            raw["D"] = "PK_T_Ain";
            raw["E"] = "AinID";
            raw["F"] = "T_AinsData";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TenantContract";
            raw["B"] = "Eqar_ID";
            raw["C"] = "FK_T_TenantContract_T_EqarsData";
            raw["D"] = "PK_T_EqarsData";
            raw["E"] = "EqarID";
            raw["F"] = "T_EqarsData";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TenantContract";
            raw["B"] = "tenant_ID";
            raw["C"] = "FK_T_TenantContract_T_Tenant";
            raw["D"] = "PK_T_Tenant";
            raw["E"] = "tenantID";
            raw["F"] = "T_Tenant";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TenantPayment";
            // SndNo on T_TenantPayment targets T_GDHEAD.gdhead_ID, not T_Snd. Traced to its root,
            // T_TenantPayment reaches T_TenantContract, then T_AinsData, T_EqarsData, T_AccDef,
            // T_AccCat and finally T_SYSSETTING.
            raw["B"] = "SndNo";
            raw["C"] = "FK_T_TenantPayment_T_GDHEAD";
            raw["D"] = "PK_T_gdhead";
            raw["E"] = "gdhead_ID";
            raw["F"] = "T_GDHEAD";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TenantPayment";
            raw["B"] = "tenantContract_ID";
            raw["C"] = "FK_T_TenantPayment_T_TenantContract";
            raw["D"] = "PK_T_TenantContract";
            raw["E"] = "ContractID";
            raw["F"] = "T_TenantContract";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Tickets";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Tickets_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Tickets";
            // TickTyp targets T_TicetTyp.TicetT_No, and the table and column are spelled TicetTyp
            // and TicetT as stored. T_TicetTyp has no foreign keys of its own here.
            raw["B"] = "TickTyp";
            raw["C"] = "FK_T_Tickets_T_TicetTyp";
            raw["D"] = "PK_T_TicetTyp";
            raw["E"] = "TicetT_No";
            raw["F"] = "T_TicetTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_tran";
            raw["B"] = "perno";
            raw["C"] = "FK_T_tran_T_per";
            raw["D"] = "PK_T_per";
            raw["E"] = "perno";
            raw["F"] = "T_per";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_tran";
            // typ on T_tran targets Serv_ID on T_sertyp, so PK_T_sertyp must exist before this
            // constraint is created. T_tran's own key is ID.
            raw["B"] = "typ";
            raw["C"] = "FK_T_tran_T_sertyp";
            raw["D"] = "PK_T_sertyp";
            raw["E"] = "Serv_ID";
            raw["F"] = "T_sertyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TransEmployee";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_TransEmployee_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Unit";
            raw["B"] = "CompanyID";
            raw["C"] = "FK_T_Unit_T_Company";
            raw["D"] = "PK_T_SYSSETTING";
            raw["E"] = "SYSSETTING_ID";
            raw["F"] = "T_SYSSETTING";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_UpdateDoc";
            // T_UpdateDoc holds paired columns. DocFrom and DocFromAfter both target T_City, and
            // InsuranceNoBefor and InsuranceNoAfter both target T_Insurance. The city pair marks
            // only the second constraint with _After, while both insurance constraints carry
            // _After or _Befor.
            raw["B"] = "DocFrom";
            raw["C"] = "FK_T_UpdateDoc_T_City";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_UpdateDoc";
            raw["B"] = "DocFromAfter";
            raw["C"] = "FK_T_UpdateDoc_T_City_After";
            raw["D"] = "PK_T_City";
            raw["E"] = "City_No";
            raw["F"] = "T_City";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_UpdateDoc";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_UpdateDoc_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_UpdateDoc";
            raw["B"] = "InsuranceNoAfter";
            raw["C"] = "FK_T_UpdateDoc_T_Insurance_After";
            raw["D"] = "PK_T_Insurance";
            raw["E"] = "Insurance_No";
            raw["F"] = "T_Insurance";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_UpdateDoc";
            raw["B"] = "InsuranceNoBefor";
            raw["C"] = "FK_T_UpdateDoc_T_Insurance_Befor";
            raw["D"] = "PK_T_Insurance";
            raw["E"] = "Insurance_No";
            raw["F"] = "T_Insurance";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Vacation";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_Vacation_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Vacation";
            // EmpCover is a second employee column on T_Vacation, pointing at the same
            // T_Emp.Emp_ID. It takes the suffix 1 to keep its constraint name distinct.
            raw["B"] = "EmpCover";
            raw["C"] = "FK_T_Vacation_T_Emp1";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Vacation";
            raw["B"] = "CalculateNo";
            raw["C"] = "FK_T_Vacation_T_OpMethod";
            raw["D"] = "PK_T_OpMethod";
            raw["E"] = "Method_No";
            raw["F"] = "T_OpMethod";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Vacation";
            raw["B"] = "VacTyp";
            raw["C"] = "FK_T_Vacation_T_VacTyp";
            // T_VacTyp's key constraint is named PK_T_HolidayTyp. It is listed under that name in
            // the primary-key list too.
            raw["D"] = "PK_T_HolidayTyp";
            raw["E"] = "VacT_No";
            raw["F"] = "T_VacTyp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_VisaGoBack";
            raw["B"] = "EmpID";
            // The foreign key keeps the T_ form FK_T_VisaGoBack_T_Emp, even though the table's own
            // key constraint in the primary-key list is PK_VisaGoBack. Both naming styles exist
            // side by side.
            raw["C"] = "FK_T_VisaGoBack_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_FK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_VisaIntroduction";
            raw["B"] = "EmpID";
            raw["C"] = "FK_T_VisaIntroduction_T_Emp";
            raw["D"] = "PK_T_Emp";
            raw["E"] = "Emp_ID";
            raw["F"] = "T_Emp";
            // After the last row the method returns with the table filled. It never calls
            // AcceptChanges or sets a primary key, so callers get a table of Added rows to filter
            // with Select.
            dt_FK_CONSTRAINT_Temp.Rows.Add(raw);
        }

        /// <summary>
        /// Replaces the primary-key list with a new table on every call. Earlier references keep
        /// the old object, and the static field is empty of rows while the rebuild runs. There is
        /// exactly one row per table, and each key is a single column, so composite keys cannot be
        /// expressed here. The list includes tables that no foreign-key row references, such as
        /// T_Printers, and the foreign-key list may name referenced keys only through this list.
        /// Call this method before any code matches D values from the foreign-key list.
        /// </summary>
        public static void Create_DataPK_Keys()
        {
            // Assigned before any column is added, so a reader at this point finds no A, B or C
            // column.
            dt_PK_CONSTRAINT_Temp  = new System.Data.DataTable();
            // The same pattern as the foreign-key table: three string columns, each built from its
            // own DataColumn object, with A as the table, B as its key column and C as the key's
            // constraint name.
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "A";
            dt_PK_CONSTRAINT_Temp.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "B";
            dt_PK_CONSTRAINT_Temp.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "C";
            // No primary key or unique constraint is placed on A, so Rows.Find is unavailable.
            // With one row per table in the shown data, a Select on A returns zero or one row.
            dt_PK_CONSTRAINT_Temp.Columns.Add(column);

            // Rows are mostly alphabetical by table, but not strictly: T_Chauffeur sits among the
            // D names, T_VacTyp among the H names, and TmpTbl comes before T_VisaGoBack at the
            // end. Do not binary-search or rely on sort order. Filter with Select or a loop
            // instead.
            DataRow raw;
            // Each block makes a detached row, fills A, B and C, then adds it. A block that
            // skipped Rows.Add would leave its table out of the list without raising any error.
            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            // The only table here without the T_ prefix apart from TmpTbl. A prefix filter on T_
            // would skip both.
            raw["A"] = "cod";
            raw["B"] = "cod";
            // The table and its key column share the text cod, and the constraint adds the PK_
            // prefix. No foreign-key row references cod.
            raw["C"] = "PK_cod";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AccCat";
            raw["B"] = "AccCat_ID";
            // PK_T_AccCat is the D value of the T_AccDef.AccCat row in the foreign-key list, so
            // this row's B, AccCat_ID, is the E that row carries.
            raw["C"] = "PK_T_AccCat";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AccDef";
            raw["B"] = "AccDef_No";
            raw["C"] = "PK_T_AccDef";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Add";
            // Several unrelated tables use a key column named warnNo, so B alone does not identify
            // a table. Always pair it with A.
            raw["B"] = "warnNo";
            // Keys named with _1 belong to T_Add, T_Advances, T_EndService, T_InvDetNote,
            // T_SalDiscount, T_Tickets and T_Vacation. Of these, only PK_T_Advances_1 appears as a
            // D value in the foreign-key list.
            raw["C"] = "PK_T_Add_1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AddTyp";
            raw["B"] = "AddTyp_No";
            raw["C"] = "PK_T_AddTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Advances";
            raw["B"] = "Advances_No";
            raw["C"] = "PK_T_Advances_1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AinsData";
            raw["B"] = "AinID";
            raw["C"] = "PK_T_Ain";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AinNatural";
            raw["B"] = "AinNatural_No";
            raw["C"] = "PK_T_AinNatural";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AinTyp";
            raw["B"] = "AinTyp_No";
            raw["C"] = "PK_T_AinTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AlarmTenant";
            raw["B"] = "AlarmTenantNo";
            // T_AlarmTenant is keyed on AlarmTenantNo, not on the tenant_ID column it uses for its
            // foreign key to T_Tenant.
            raw["C"] = "PK_T_AlarmTenant";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Attend";
            raw["B"] = "Attend_ID";
            raw["C"] = "PK_T_Attend";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_AttendOperat";
            raw["B"] = "AttendOperat_ID";
            raw["C"] = "PK_T_AttendOperat";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Authorization";
            raw["B"] = "Authorization_No";
            raw["C"] = "PK_T_Authorization";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Bank";
            raw["B"] = "Bank_No";
            raw["C"] = "PK_T_Bank";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_BankPeaper";
            // Many tables here have a key column named simply ID, including T_BankPeaper,
            // T_CarCheckPIC, T_DaysOfMonth, T_EditItemPrice, T_ItemDet, T_PatientCout, T_per1,
            // T_RomChart, T_romtrn, T_Rooms, T_StsReas, T_tel, T_tran and TmpTbl. T_Pine uses id
            // in lower case.
            raw["B"] = "ID";
            raw["C"] = "PK_T_BankPeaper";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_BirthPlace";
            raw["B"] = "BirthPlaceNo";
            raw["C"] = "PK_T_BirthPlace";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_BlackList";
            // T_BlackList is keyed on CustNum and appears only here. No foreign-key row names it
            // in A or F.
            raw["B"] = "CustNum";
            raw["C"] = "PK_T_BlackList";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_BloodTyp";
            raw["B"] = "BloodTyp_No";
            raw["C"] = "PK_T_BloodTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Boss";
            raw["B"] = "Boss_No";
            raw["C"] = "PK_T_Boss";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CallPhone";
            raw["B"] = "Phone_No";
            raw["C"] = "PK_T_CallPhone";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CarCheckPIC";
            raw["B"] = "ID";
            raw["C"] = "PK_T_CarCheckPIC";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CarNames";
            // T_CarNames and T_Cars both use Car_No as their key column, but they are separate
            // tables and no foreign-key row links them. T_Cars references T_CarTyp and T_Emp
            // instead.
            raw["B"] = "Car_No";
            raw["C"] = "PK_T_CarNames";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Cars";
            raw["B"] = "Car_No";
            raw["C"] = "PK_T_Cars";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CarTyp";
            raw["B"] = "CarTyp_No";
            raw["C"] = "PK_T_CarTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CATEGORY";
            raw["B"] = "CAT_ID";
            raw["C"] = "PK_T_CATERY";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_City";
            raw["B"] = "City_No";
            raw["C"] = "PK_T_City";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Commentary";
            // T_Commentary's key is warnNo, while its two foreign keys go through EmpID and
            // treatmentNo. warnNo never appears as the referencing column of any foreign-key row.
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_Commentary";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Company";
            // T_Company has a key here, PK_T_Company on Cop_ID, yet no foreign-key row has F equal
            // to T_Company. The constraints named with T_Company all point at T_SYSSETTING, so
            // this key has no dependants in these lists.
            raw["B"] = "Cop_ID";
            raw["C"] = "PK_T_Company";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Contract";
            raw["B"] = "Contract_No";
            raw["C"] = "PK_T_Contract";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_CstTbl";
            raw["B"] = "Cst_ID";
            raw["C"] = "PK_T_CstTbl";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Curency";
            raw["B"] = "Curency_ID";
            raw["C"] = "PK_T_Curency";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_DayOfWeek";
            raw["B"] = "Day_No";
            raw["C"] = "PK_T_DayOfWeek";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_DaysOfMonth";
            raw["B"] = "ID";
            raw["C"] = "PK_T_DaysOfMonth";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Dept";
            raw["B"] = "Dept_No";
            raw["C"] = "PK_T_Dept";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            // Listed out of alphabetical order under its constraint name PK_T_Driv.
            raw["A"] = "T_Chauffeur";
            raw["B"] = "chauffeur_ID";
            raw["C"] = "PK_T_Driv";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EditItemPrice";
            raw["B"] = "ID";
            raw["C"] = "PK_T_EditItemPrice";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Emp";
            raw["B"] = "Emp_ID";
            raw["C"] = "PK_T_Emp";
            // PK_T_Emp is D in 23 foreign-key rows, including two each from T_Rewards and
            // T_Vacation. SQL Server will not drop a primary key that a foreign key references, so
            // dropping and recreating this key means dropping those 23 constraints first.
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EmpCards";
            raw["B"] = "EmpCards_ID";
            raw["C"] = "PK_T_EmpCards";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EndService";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_EndService_1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarContract";
            raw["B"] = "ContractID";
            raw["C"] = "PK_T_EqarContract";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarNatural";
            raw["B"] = "EqarNatural_No";
            raw["C"] = "PK_T_EqarNatural";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarSale";
            raw["B"] = "EqarSaleID";
            raw["C"] = "PK_T_EqarSale";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarsData";
            raw["B"] = "EqarID";
            raw["C"] = "PK_T_EqarsData";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_EqarTyp";
            raw["B"] = "EqarTyp_No";
            raw["C"] = "PK_T_EqarTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Family";
            raw["B"] = "Person_No";
            // T_Family is keyed on Person_No, a column that no foreign-key row references.
            raw["C"] = "PK_T_Family";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDDET";
            raw["B"] = "GDDET_ID";
            raw["C"] = "PK_T_GDDET";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_GDHEAD";
            raw["B"] = "gdhead_ID";
            // The lower-case gdhead in C differs from the upper-case table name T_GDHEAD in A.
            // Three foreign-key rows carry PK_T_gdhead as D: those from T_BankPeaper, T_GDDET and
            // T_TenantPayment.
            raw["C"] = "PK_T_gdhead";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Guarantor";
            raw["B"] = "Guarantor_No";
            raw["C"] = "PK_T_Guarantor";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            // Listed where its constraint name PK_T_HolidayTyp would sort, not where the table
            // name would.
            raw["A"] = "T_VacTyp";
            raw["B"] = "VacT_No";
            raw["C"] = "PK_T_HolidayTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_IDType";
            raw["B"] = "IDType_ID";
            raw["C"] = "PK_T_IDType";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Info";
            raw["B"] = "Company_ID";
            raw["C"] = "PK_T_Info";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Insurance";
            raw["B"] = "Insurance_No";
            raw["C"] = "PK_T_Insurance";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVDET";
            raw["B"] = "InvDet_ID";
            raw["C"] = "PK_T_INVDET";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVDET_Repair";
            raw["B"] = "InvDet_ID_Repair";
            // T_INVDET_Repair and T_InvDetNote have key rows here but appear in no foreign-key
            // row, either as child or as parent.
            raw["C"] = "PK_T_INVDET_Repair";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_InvDetNote";
            raw["B"] = "InvDetNote_ID";
            raw["C"] = "PK_T_InvDetNote_1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_INVHED";
            raw["B"] = "InvHed_ID";
            raw["C"] = "PK_T_INVHED";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_ItemDet";
            raw["B"] = "ID";
            raw["C"] = "PK_T_ItemDet";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Items";
            raw["B"] = "Itm_No";
            raw["C"] = "PK_T_Items";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_ItemSerial";
            raw["B"] = "SerialKey";
            raw["C"] = "PK_T_ItemSerial";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Job";
            raw["B"] = "Job_No";
            raw["C"] = "PK_T_Job";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_LiquidationTyp";
            raw["B"] = "LiquidationT_No";
            raw["C"] = "PK_T_LiquidationT";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Loc";
            raw["B"] = "Loc_ID";
            raw["C"] = "PK_T_Loc";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_mInvPrint";
            raw["B"] = "mInvPrint_ID";
            // The lower-case m in T_mInvPrint places it between T_Loc and T_Mndob only under a
            // case-insensitive comparison. An ordinal sort would move it after every upper-case
            // name.
            raw["C"] = "PK_T_mInvPrint";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Mndob";
            raw["B"] = "Mnd_ID";
            raw["C"] = "PK_T_Mndob";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_MStatus";
            raw["B"] = "MStatusNo";
            raw["C"] = "PK_T_MStatus";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Nationalities";
            raw["B"] = "Nation_No";
            raw["C"] = "PK_T_Nationalities";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Offer";
            raw["B"] = "OfferHeadID";
            raw["C"] = "PK_T_Offer";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferDet";
            raw["B"] = "OfferDet_ID";
            raw["C"] = "PK_T_OfferDet";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OfferQFree";
            raw["B"] = "OfferQFree_ID";
            raw["C"] = "PK_T_OfferQFree";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_OpMethod";
            raw["B"] = "Method_No";
            raw["C"] = "PK_T_OpMethod";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Owner";
            raw["B"] = "Owner_No";
            raw["C"] = "PK_T_Owner";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_PatientCout";
            raw["B"] = "ID";
            raw["C"] = "PK_T_PatientCout";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per";
            raw["B"] = "perno";
            raw["C"] = "PK_T_per";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_per1";
            raw["B"] = "ID";
            raw["C"] = "PK_T_per1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Pine";
            // T_Pine's key column is id in lower case. SQL Server resolves column names by the
            // database collation, so under a case-sensitive collation ID and id would be different
            // names.
            raw["B"] = "id";
            raw["C"] = "PK_T_Pine";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Premiums";
            raw["B"] = "Premiums_ID";
            raw["C"] = "PK_T_Premiums";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Printers";
            raw["B"] = "P_ID";
            raw["C"] = "PK_T_Printers";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Project";
            raw["B"] = "Project_No";
            raw["C"] = "PK_T_Project";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_QTYEXP";
            raw["B"] = "QtyExp_ID";
            raw["C"] = "PK_T_QTYEXP";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Religion";
            raw["B"] = "Religion_No";
            raw["C"] = "PK_T_Religion";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Reserv";
            raw["B"] = "ResrvNo";
            raw["C"] = "PK_T_Reserv";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rewards";
            raw["B"] = "Reward_No";
            // T_Rewards is keyed on Reward_No, while both of its foreign keys in the other list
            // use EmpID.
            raw["C"] = "PK_T_Rewards";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rom";
            // T_Rom, T_RomChart and T_romtrn are three separate tables, keyed on romno, ID and ID.
            // Only T_Rom appears in the foreign-key list.
            raw["B"] = "romno";
            raw["C"] = "PK_T_Rom";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_RomChart";
            raw["B"] = "ID";
            raw["C"] = "PK_T_RomChart";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_romtrn";
            raw["B"] = "ID";
            raw["C"] = "PK_T_romtrn";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Rooms";
            raw["B"] = "ID";
            raw["C"] = "PK_T_Rooms";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Sal";
            raw["B"] = "SalaryID";
            // T_Sal and T_Salary both use a key column named SalaryID, but each has its own
            // constraint, PK_T_Sal and PK_T_Salary. No foreign-key row references either table.
            raw["C"] = "PK_T_Sal";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Salary";
            raw["B"] = "SalaryID";
            raw["C"] = "PK_T_Salary";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalaryOp";
            raw["B"] = "warnNo";
            // warnNo is the key column on twelve tables: T_Add, T_Commentary, T_EndService,
            // T_SalaryOp, T_SalDiscount, T_Secretariats, T_Tickets, T_TransEmployee, T_UpdateDoc,
            // T_Vacation, T_VisaIntroduction and T_VisaGoBack. A Select on B = 'warnNo' therefore
            // returns twelve rows.
            raw["C"] = "PK_T_SalaryOp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalDiscount";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_SalDiscount_1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SalStatus";
            raw["B"] = "SalStatusNo";
            raw["C"] = "PK_T_SalStatus";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Secretariats";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_Secretariats";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SecretariatsTyp";
            raw["B"] = "SecretariatTyp_No";
            raw["C"] = "PK_T_SecretariatsTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Section";
            raw["B"] = "Section_No";
            raw["C"] = "PK_T_Section";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_sertyp";
            raw["B"] = "Serv_ID";
            raw["C"] = "PK_T_sertyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Sex";
            raw["B"] = "SexNo";
            raw["C"] = "PK_T_Sex";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SINVDET";
            raw["B"] = "SInvDet_ID";
            raw["C"] = "PK_T_SINVDET";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Snd";
            raw["B"] = "gd_ID";
            // T_Snd's key is gd_ID. T_TenantPayment.SndNo points at T_GDHEAD rather than here, so
            // no foreign-key row has F equal to T_Snd.
            raw["C"] = "PK_T_Snd";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_STKSQTY";
            raw["B"] = "StksQty_ID";
            raw["C"] = "PK_T_STKSQTY";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Store";
            raw["B"] = "Stor_ID";
            raw["C"] = "PK_T_Store";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_StoreMnd";
            // T_StoreMnd's key column is StksQty_ID, the same name as T_STKSQTY's key, but the
            // constraint names differ. The rows are separate keys on separate tables.
            raw["B"] = "StksQty_ID";
            raw["C"] = "PK_T_StoreMnd";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_StsReas";
            raw["B"] = "ID";
            raw["C"] = "PK_T_StsReas";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SubTyp";
            raw["B"] = "SubNo";
            raw["C"] = "PK_T_SubTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_SYSSETTING";
            raw["B"] = "SYSSETTING_ID";
            // PK_T_SYSSETTING is D in 15 foreign-key rows, all through a CompanyID column.
            // T_SYSSETTING references nothing itself, so its key can be created before any other.
            raw["C"] = "PK_T_SYSSETTING";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TbSalary";
            raw["B"] = "TbSalary_ID";
            raw["C"] = "PK_T_TbSalary";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_tel";
            raw["B"] = "ID";
            raw["C"] = "PK_T_tel";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_telmn";
            // T_telmn's key column is pl. T_telmn and T_tel are separate tables, and only T_tel
            // appears in the foreign-key list, through perno.
            raw["B"] = "pl";
            raw["C"] = "PK_T_telmn";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Tenant";
            raw["B"] = "tenantID";
            raw["C"] = "PK_T_Tenant";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TenantContract";
            raw["B"] = "ContractID";
            raw["C"] = "PK_T_TenantContract";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TenantPayment";
            raw["B"] = "PaymentID";
            // T_TenantPayment, keyed on PaymentID, is only ever a child. No foreign-key row
            // references it.
            raw["C"] = "PK_T_TenantPayment";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TicetTyp";
            raw["B"] = "TicetT_No";
            raw["C"] = "PK_T_TicetTyp";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Tickets";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_Tickets_1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_tran";
            raw["B"] = "ID";
            raw["C"] = "PK_T_tran";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_TransEmployee";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_TransEmployee";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_treatment";
            raw["B"] = "treatment_No";
            raw["C"] = "PK_T_treatment";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Unit";
            raw["B"] = "Unit_ID";
            raw["C"] = "PK_T_Unit";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_UpdateDoc";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_UpdateDoc";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Vacation";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_Vacation_1";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_VisaIntroduction";
            raw["B"] = "warnNo";
            raw["C"] = "PK_T_VisaIntroduction";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "T_Waiter";
            raw["B"] = "waiter_ID";
            raw["C"] = "PK_T_Waiter";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            raw["A"] = "TmpTbl";
            raw["B"] = "ID";
            // TmpTbl takes part in no foreign-key row, either as child or as parent.
            raw["C"] = "PK_TmpTbl";
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);

            raw = dt_PK_CONSTRAINT_Temp.NewRow();
            // Added after TmpTbl, and its constraint name PK_VisaGoBack drops the T_ that the
            // other T_ tables carry in their key names.
            raw["A"] = "T_VisaGoBack";
            raw["B"] = "warnNo";
            raw["C"] = "PK_VisaGoBack";
            // This last Rows.Add completes the list. The method leaves the table with Added rows
            // and no primary key, the same state the foreign-key method leaves its table in.
            dt_PK_CONSTRAINT_Temp.Rows.Add(raw);
        }
    }
}
