using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace RalteRex.DbClasses.linqC
{
    /// <summary>
    /// LINQ to SQL context of the branch database (db/MINEMEX_default_1.sql): the tables and
    /// columns the program reads through it, mapped by attributes.
    /// </summary>
    [Database(Name = "MINEMEX_default_1")]
    public partial class User_DataDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public User_DataDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public Table<T_INVHED> T_INVHEDs { get { return GetTable<T_INVHED>(); } }
        public Table<T_INVDET> T_INVDETs { get { return GetTable<T_INVDET>(); } }
        public Table<T_Item> T_Items { get { return GetTable<T_Item>(); } }
        public Table<T_AccDef> T_AccDefs { get { return GetTable<T_AccDef>(); } }
        public Table<T_Company> T_Companies { get { return GetTable<T_Company>(); } }

        /// <summary>
        /// The company rows.
        /// </summary>
        public IQueryable<T_Company> StockCompanyList()
        {
            return T_Companies.OrderBy(t => t.Cop_ID);
        }

        /// <summary>
        /// The account with this AccDef_ID, or null.
        /// </summary>
        public T_AccDef StockAccDefs(int AccDef_ID)
        {
            return T_AccDefs.FirstOrDefault(t => t.AccDef_ID == AccDef_ID);
        }

        /// <summary>
        /// The account with this number, or null; its balance columns are read as stored.
        /// </summary>
        public T_AccDef StockAccDefWithOutBalance(string AccDef_No)
        {
            return T_AccDefs.FirstOrDefault(t => t.AccDef_No == AccDef_No);
        }

        /// <summary>
        /// The AccDef_ID a new account takes: one above the highest in use (1 in an empty table).
        /// </summary>
        public int MaxAccDefNo
        {
            get { return (T_AccDefs.Max(t => (int?)t.AccDef_ID) ?? 0) + 1; }
        }
    }

    [Table(Name = "T_INVHED")]
    public partial class T_INVHED
    {
        private EntitySet<T_INVDET> _T_INVDETs = new EntitySet<T_INVDET>();

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int InvHed_ID { get; set; }
        [Column] public string InvNo { get; set; }
        [Column] public int? InvTyp { get; set; }
        [Column] public string GDat { get; set; }
        [Column] public string DATE_CREATED { get; set; }
        [Column] public string LTim { get; set; }
        [Column] public DateTime? Delevery_Date { get; set; }
        [Column] public int? InvCashPay { get; set; }
        [Column] public string CusVenNo { get; set; }
        [Column] public double? InvTotLocCur { get; set; }
        [Column] public double? InvNetLocCur { get; set; }
        [Column] public double? InvDisValLocCur { get; set; }
        [Column] public double? InvAddTax { get; set; }
        [Column] public double? InvAddTaxlLoc { get; set; }
        [Column] public bool? IsTaxUse { get; set; }
        [Column] public bool? IsTaxLines { get; set; }
        [Column] public bool? Desc_After_Tax { get; set; }
        [Column] public bool? Is_debt { get; set; }
        [Column] public bool? Is_Tax2_Actev { get; set; }
        [Column] public bool? Is_CLEARED { get; set; }
        [Column] public string RefNo { get; set; }
        [Column] public string Remark { get; set; }
        [Column] public string Zacat_QR { get; set; }

        [Association(Storage = "_T_INVDETs", ThisKey = "InvHed_ID", OtherKey = "InvId")]
        public EntitySet<T_INVDET> T_INVDETs
        {
            get { return _T_INVDETs; }
            set { _T_INVDETs.Assign(value); }
        }
    }

    [Table(Name = "T_INVDET")]
    public partial class T_INVDET
    {
        private EntityRef<T_Item> _T_Item;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int InvDet_ID { get; set; }
        [Column] public int? InvId { get; set; }
        [Column] public string ItmNo { get; set; }
        [Column] public string ItmDes { get; set; }
        [Column] public double? Qty { get; set; }
        [Column] public double? Price { get; set; }
        [Column] public double? Amount { get; set; }
        [Column] public double? ItmDis { get; set; }
        [Column] public double? ItmTax { get; set; }

        [Association(Storage = "_T_Item", ThisKey = "ItmNo", OtherKey = "Itm_No", IsForeignKey = true)]
        public T_Item T_Item
        {
            get { return _T_Item.Entity; }
            set { _T_Item.Entity = value; }
        }
    }

    [Table(Name = "T_Items")]
    public partial class T_Item
    {
        [Column(IsPrimaryKey = true)] public string Itm_No { get; set; }
        [Column] public string Vat_Types_Symbol { get; set; }
    }

    [Table(Name = "T_AccDef")]
    public partial class T_AccDef
    {
        [Column(IsPrimaryKey = true)] public string AccDef_No { get; set; }
        [Column] public int AccDef_ID { get; set; }
        [Column] public string Arb_Des { get; set; }
        [Column] public string Eng_Des { get; set; }
        [Column] public string ParAcc { get; set; }
        [Column] public int? Lev { get; set; }
        [Column] public int? AccCat { get; set; }
        [Column] public double? MaxDisCust { get; set; }
        [Column] public double? vColNum1 { get; set; }
        [Column] public double? DepreciationPercent { get; set; }
        [Column] public string vColStr2 { get; set; }
        [Column] public string vColStr3 { get; set; }
        [Column] public int? DC { get; set; }
        [Column] public int? Trn { get; set; }
        [Column] public bool? StopedState { get; set; }
        [Column] public int? Sts { get; set; }
        [Column] public double? MaxLemt { get; set; }
        [Column] public double? StrAm { get; set; }
        [Column] public string Typ { get; set; }
        [Column] public string Telphone1 { get; set; }
        [Column] public string Mobile { get; set; }
        [Column] public string DesPers { get; set; }
        [Column] public string Adders { get; set; }
        [Column] public int? Mnd { get; set; }
        [Column] public double? TotPoints { get; set; }
        [Column] public int? CompanyID { get; set; }
        [Column] public double? MainSal { get; set; }
        [Column] public double? Credit { get; set; }
        [Column] public double? Debit { get; set; }
        [Column] public double? Balance { get; set; }
    }

    [Table(Name = "T_Company")]
    public partial class T_Company
    {
        [Column(IsPrimaryKey = true)] public int Cop_ID { get; set; }
        [Column] public string CopNam { get; set; }
        [Column] public string Tax_no { get; set; }
    }
}
