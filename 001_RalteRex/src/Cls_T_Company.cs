/*
 * Loads the company's details and signing credentials from the T_Company table into static
 * properties, giving one copy per process that any code can read once Fill_Comp has run. Before
 * that call, strings are null, numbers 0 and Is_Tax2_Actev false. The row holds four credential
 * groups (base, _dev, _smul and _End), and only the _End group is also copied into
 * CSID_Certificate. A second call overwrites everything from the current first row.
 */
using System;
using RalteRex.DbClasses.New_Classes;
using System.Data;

namespace RalteRex
{
    /// <summary>
    /// Every member is static, so all callers share the same values.
    /// </summary>
    class Cls_T_Company
    {
        public static string Cop_ID { get; set; }
        public static string CopNam { get; set; }
        public static string Active { get; set; }
        public static string Adder { get; set; }
        public static string Tel1 { get; set; }
        public static string Tel2 { get; set; }
        public static string Fax { get; set; }
        public static string Pox { get; set; }
        public static string Symbl { get; set; }
        public static string Eamil { get; set; }
        public static string Mobl { get; set; }
        public static string Tax_no { get; set; }
        public static string privet_Key { get; set; }
        public static string CSID { get; set; }
        public static string Crn { get; set; }
        public static string BuildingNumber { get; set; }
        public static bool Is_Tax2_Actev { get; set; }
        public static string Street { get; set; }
        public static string District { get; set; }
        public static string Unit_number { get; set; }
        public static string Additional_Number { get; set; }
        public static string City { get; set; }
        public static string CR_no { get; set; }
        public static int Type_Conection { get; set; }
        public static int OTP { get; set; }
        public static string Owner_name { get; set; }
        public static string RequestID { get; set; }
        public static string secret { get; set; }
        public static string Certificate { get; set; }
        public static string CSID_Authorization { get; set; }
        public static string RequestID_End { get; set; }
        public static string secret_End { get; set; }
        public static string CSID_End { get; set; }
        public static string Certificate_End { get; set; }
        public static string CSID_Authorization_End { get; set; }
        public static string CSID_dev { get; set; }
        public static string RequestID_dev { get; set; }
        public static string secret_dev { get; set; }
        public static string Certificate_dev { get; set; }
        public static string CSID_Authorization_dev { get; set; }
        public static string CSID_smul { get; set; }
        public static string RequestID_smul { get; set; }
        public static string secret_smul { get; set; }
        public static string Certificate_smul { get; set; }
        public static string CSID_Authorization_smul { get; set; }
        /// <summary>
        /// Starts at 0 and keeps that value until a Fill_Comp call reaches its column.
        /// </summary>
        public static int Cop_ID_App { get; set; } = 0;
        /// <summary>
        /// Reads the whole table and uses only its first row; with no rows it returns quietly, and
        /// every property, CSID_Certificate included, keeps its previous value. Convert.ToString
        /// turns a DBNull column into an empty string, so null text columns load as "" rather than
        /// null. A column missing from the table makes the indexer throw, which ends the load
        /// part-way.
        /// </summary>
        public static void Fill_Comp()
        {
            try
            {
                Cls_DBCon clDBCon = new DbClasses.New_Classes.Cls_DBCon();

                DataTable dt = new DataTable();
                dt = clDBCon.Fill_DataTable("SELECT * FROM  T_Company");
                if (dt.Rows.Count > 0)
                {
                    Cop_ID = Convert.ToString(dt.Rows[0]["Cop_ID"]);
                    CopNam = Convert.ToString(dt.Rows[0]["CopNam"]);
                    Active = Convert.ToString(dt.Rows[0]["Active"]);
                    Adder = Convert.ToString(dt.Rows[0]["Adder"]);
                    Tel1 = Convert.ToString(dt.Rows[0]["Tel1"]);
                    Tel2 = Convert.ToString(dt.Rows[0]["Tel2"]);
                    Fax = Convert.ToString(dt.Rows[0]["Fax"]);
                    Pox = Convert.ToString(dt.Rows[0]["Pox"]);
                    Symbl = Convert.ToString(dt.Rows[0]["Symbl"]);
                    Eamil = Convert.ToString(dt.Rows[0]["Eamil"]);
                    Mobl = Convert.ToString(dt.Rows[0]["Mobl"]);
                    Tax_no = Convert.ToString(dt.Rows[0]["Tax_no"]);
                    privet_Key = Convert.ToString(dt.Rows[0]["privet_Key"]);
                    CSID = Convert.ToString(dt.Rows[0]["CSID"]);
                    Crn = Convert.ToString(dt.Rows[0]["Crn"]);
                    BuildingNumber = Convert.ToString(dt.Rows[0]["BuildingNumber"]);
                    // Convert.ToInt32 throws on a DBNull value, which aborts the rest of the load
                    // and reaches the caller; fields set before it keep new values, later ones
                    // keep old.
                    Cop_ID_App = Convert.ToInt32(dt.Rows[0]["Cop_ID_App"]);
                    // Unlike the other fields, a DBNull, a value Convert.ToBoolean can't read, or
                    // a missing column here falls back to false instead of ending the load.
                    try
                    {
                        Is_Tax2_Actev = Convert.ToBoolean(dt.Rows[0]["Is_Tax2_Actev"]);
                    }
                    catch { Is_Tax2_Actev = false; }
                    Street = Convert.ToString(dt.Rows[0]["Street"]);
                    District = Convert.ToString(dt.Rows[0]["District"]);
                    Unit_number = Convert.ToString(dt.Rows[0]["Unit_number"]);
                    Additional_Number = Convert.ToString(dt.Rows[0]["Additional_Number"]);
                    City = Convert.ToString(dt.Rows[0]["City"]);
                    CR_no = Convert.ToString(dt.Rows[0]["CR_no"]);
                    // Type_Conection and OTP are read the same way as Cop_ID_App, so a DBNull in
                    // either also stops the load here, before any credential column below is read.
                    Type_Conection = Convert.ToInt32(dt.Rows[0]["Type_Conection"]);
                    OTP = Convert.ToInt32(dt.Rows[0]["OTP"]);
                    Owner_name = Convert.ToString(dt.Rows[0]["Owner_name"]);
                    RequestID = Convert.ToString(dt.Rows[0]["RequestID"]);
                    secret = Convert.ToString(dt.Rows[0]["secret"]);
                    Certificate = Convert.ToString(dt.Rows[0]["Certificate"]);
                    CSID_Authorization = Convert.ToString(dt.Rows[0]["CSID_Authorization"]);

                    // The _dev and _smul groups are only loaded and kept here; unlike _End, this
                    // method copies them nowhere.
                    CSID_dev = Convert.ToString(dt.Rows[0]["CSID_dev"]);
                    RequestID_dev = Convert.ToString(dt.Rows[0]["RequestID_dev"]);
                    secret_dev = Convert.ToString(dt.Rows[0]["secret_dev"]);
                    Certificate_dev = Convert.ToString(dt.Rows[0]["Certificate_dev"]);
                    CSID_Authorization_dev = Convert.ToString(dt.Rows[0]["CSID_Authorization_dev"]);

                    CSID_smul = Convert.ToString(dt.Rows[0]["CSID_smul"]);
                    RequestID_smul = Convert.ToString(dt.Rows[0]["RequestID_smul"]);
                    secret_smul = Convert.ToString(dt.Rows[0]["secret_smul"]);
                    Certificate_smul = Convert.ToString(dt.Rows[0]["Certificate_smul"]);
                    CSID_Authorization_smul = Convert.ToString(dt.Rows[0]["CSID_Authorization_smul"]);

                    RequestID_End = Convert.ToString(dt.Rows[0]["RequestID_End"]);
                    secret_End = Convert.ToString(dt.Rows[0]["secret_End"]);
                    CSID_End = Convert.ToString(dt.Rows[0]["CSID_End"]);
                    Certificate_End = Convert.ToString(dt.Rows[0]["Certificate_End"]);
                    CSID_Authorization_End = Convert.ToString(dt.Rows[0]["CSID_Authorization_End"]);

                    // These copies run only after every column above has loaded without error, so
                    // one call never leaves CSID_Certificate with a mix of old and new values.
                    CSID_Certificate.RequestID = RequestID_End;
                    CSID_Certificate.secret = secret_End;
                    CSID_Certificate.CSID = CSID_End;
                    CSID_Certificate.Certificate = Certificate_End;
                    CSID_Certificate.CSID_Authorization = CSID_Authorization_End;

                }

            }
            catch (Exception ex)
            {
                // Rethrows the same exception with its stack intact, so callers see the database
                // or conversion error itself.
                throw;
            }

        }
    }
}
