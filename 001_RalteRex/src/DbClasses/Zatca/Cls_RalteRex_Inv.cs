/*
 * Turns one saved invoice (T_INVHED with its T_INVDETs lines) into detail models and then builds a
 * header model that writes the XML file. If a ping succeeds, it signs that file and reports it
 * through the header model. Each line's net, discount and tax come from its stored tax-inclusive
 * Amount by one of four rules. The rule depends on whether the invoice has a header discount and,
 * if so, whether Desc_After_Tax is set; without one, it depends on whether the line has its own
 * discount. The customer's tax number is looked up from T_AccDef before the XML is built. The
 * invoice row is marked cleared and its QR text stored only when signing and reporting both
 * succeed, and that outcome is returned.
 */
using Newtonsoft.Json.Linq;
using RalteRex.DbClasses.linqC;
using RalteRex.DbClasses.New_Classes;
using RalteRex.SharedV;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RalteRex.DbClasses.Zatca
{
    /// <summary>
    /// Working state lives in fields (the detail list, the last header model and the cleared flag),
    /// so each call overwrites what the previous one left, and one instance cannot run two invoices
    /// at the same time.
    /// </summary>
    public class Cls_RalteRex_Inv
    {
        Cls_Invo_Xml_D v_Cls_Invo_Xml_D;
        List<Cls_Invo_Xml_D> List_Cls_Invo_Xml_D = new List<Cls_Invo_Xml_D>();
        Cls_Invo_Xml_H v_Cls_Invo_Xml_H;
        Cls_DBCon Con = new Cls_DBCon();
        public string P_Hash = "";

        DataTable dt = new DataTable();
        public Bitmap P_QR_img;
        public string P_TxtQRCode = "";

        User_DataDataContext dbInstance;

        /// <summary>
        /// Creates the LINQ data context on first use with the branch connection string and hands
        /// back that same instance on every later access.
        /// </summary>
        private User_DataDataContext db
        {
            get
            {
                if (dbInstance == null)
                    dbInstance = new User_DataDataContext(SharedV.SharedSV.BranchCS);
                return dbInstance;
            }
        }

        // Default is False, This if it is wrong not affected
        bool P_Is_CLEARED = false;
        BindingSource bs = new BindingSource();

		/// <summary>
		/// Returns false at once when Is_Tax2_Actev or Is_CLEARED is already true. Otherwise it
		/// returns true only when the type is 1 (sale) or 3 (refund), the ping succeeds, and
		/// signing and reporting both return true.
		/// </summary>
		public bool	RalteRex_Inv(T_INVHED V_data_this )
        {
			// This if the incoice not affect in Tax, or it is already affect
			if ((V_data_this.Is_Tax2_Actev == false || V_data_this.Is_Tax2_Actev == null)  && ( V_data_this.Is_CLEARED == false || V_data_this.Is_CLEARED == null ))
			{
                // Reset because the field outlives each call and would otherwise carry the
                // previous invoice's result.
                P_Is_CLEARED = false;
                int i = 0;
                Ping pingSender = new Ping();
                PingOptions options = new PingOptions();

                byte[] buffer = new byte[32];
                // Starts false and, after the ping, is reused as the overall success flag for
                // signing and reporting.
                bool Connection = false; //internet Connection
                PingReply reply = null;

                String P_Paytype_Id = "";
                String Colum_Cus_Tax = "";

				try
                {
                    // Maps the pay type to the payment code passed to the header: 0 gives "10", 1
                    // gives "30" and any other value gives "48". If reading InvCashPay throws, the
                    // code falls back to "10" and logs the error.
                    if (V_data_this.InvCashPay.Value == 00 ) // Cash 
                    {
                        P_Paytype_Id = "10";
                    }
                    else if (V_data_this.InvCashPay == 1) // Creadit
                    {
                        P_Paytype_Id = "30";
                    }
                    else
                    {
                        P_Paytype_Id = "48"; // Cash And creadit
                    }
                }
                catch (Exception exx)
                {
                    P_Paytype_Id = "10";
                    SharedSV.DebLog.writeLog("Frm_Melrono_Invo - Tax2_Actev :", exx, true);
                }

		
                // Replaced on each call so lines from an earlier invoice are not carried into this
                // one.
                List_Cls_Invo_Xml_D = new List<Cls_Invo_Xml_D>();
                // Add Detailes To Detlies List
                for (i = 0; i < V_data_this.T_INVDETs.Count(); i++)
				{
                    // Lines with a blank item number are skipped, but counter still takes the loop
                    // index, so counters can have gaps, e.g. 0 then 2 when the second line is
                    // blank.
                    if (V_data_this.T_INVDETs[i].ItmNo.Trim() != "")
                    {
                        v_Cls_Invo_Xml_D = new Cls_Invo_Xml_D();

                        v_Cls_Invo_Xml_D.counter = i;
                        // Item numbers longer than 6 characters are replaced by the 1-based
                        // position, so the third line becomes "3".
                        if (V_data_this.T_INVDETs[i].ItmNo.Trim().Length > 6)
                        {
                            v_Cls_Invo_Xml_D.Item_no = Convert.ToString(i + 1);
                        }
                        else
                        {
                            v_Cls_Invo_Xml_D.Item_no = V_data_this.T_INVDETs[i].ItmNo;
                        }
                        v_Cls_Invo_Xml_D.Item_name = V_data_this.T_INVDETs[i].ItmDes;
                        v_Cls_Invo_Xml_D.Quantity = Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(Math.Abs(V_data_this.T_INVDETs[i].Qty.Value))));
                        // Both fields start as the stored line Amount, which every branch below
                        // treats as the tax-inclusive line total, and neither is reassigned later.
                        v_Cls_Invo_Xml_D.Total_Amount_WithTax = Convert.ToDecimal(V_data_this.T_INVDETs[i].Amount);
                        v_Cls_Invo_Xml_D.Taxable_Amount = Convert.ToDecimal(V_data_this.T_INVDETs[i].Amount);

                        v_Cls_Invo_Xml_D.Vat_Types_Symbol = V_data_this.T_INVDETs[i].T_Item.Vat_Types_Symbol; ;

                        // A null or zero header discount takes this path, and the line's own
                        // percent discount then picks one of the two branches below.
                        if (Convert.ToString(V_data_this.InvDisValLocCur) == "" || V_data_this.InvDisValLocCur == 0)
                        {
                            if (Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(Math.Abs(V_data_this.T_INVDETs[i].ItmDis.Value)))) > 0 )
                            {
                                decimal _v_itemDesc = Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(Math.Abs(V_data_this.T_INVDETs[i].ItmDis.Value))));
                                v_Cls_Invo_Xml_D.Unit_Price = Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(Math.Abs(V_data_this.T_INVDETs[i].Price.Value))));
                                // Worked through: price 10, quantity 2 and a 10% discount give a
                                // gross of 20, a discount of 2 and a net of 18.
                                v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax = v_Cls_Invo_Xml_D.Unit_Price * v_Cls_Invo_Xml_D.Quantity;
                                decimal _v_AmountDesc_AFterTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax * (_v_itemDesc / 100);
                                v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax - _v_AmountDesc_AFterTax;
                                v_Cls_Invo_Xml_D.Tax_Rate = Math.Round(Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(V_data_this.T_INVDETs[i].ItmTax.Value))), 2);

                                // Tax here is not rate times net but whatever the stored Amount
                                // leaves over the net. An Amount of 20.70 against a net of 18
                                // gives 2.70, and Tax_Rate is only recorded.
                                decimal _Taxa_mo = v_Cls_Invo_Xml_D.Total_Amount_WithTax - v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax;

                                v_Cls_Invo_Xml_D.Amount_AFterDesc_AFterTax = v_Cls_Invo_Xml_D.Taxable_Amount;
                                v_Cls_Invo_Xml_D.Amount_BeforDesc_AFterTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax + _Taxa_mo;

                                v_Cls_Invo_Xml_D.Unit_Price_OutDesc = v_Cls_Invo_Xml_D.Unit_Price;

                                v_Cls_Invo_Xml_D.Total_Pound_Descount = _v_AmountDesc_AFterTax;
                                v_Cls_Invo_Xml_D.Tax_Amount = _Taxa_mo;

								List_Cls_Invo_Xml_D.Add(v_Cls_Invo_Xml_D);

                            }
                            else
                            {
                                // Runs when the line's discount percent is not above zero. Tax is
                                // then rate times the rounded net instead of the Amount remainder
                                // used in the branch above.
                                v_Cls_Invo_Xml_D.Tax_Rate = Math.Round(Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(V_data_this.T_INVDETs[i].ItmTax.Value))), 2);
                                v_Cls_Invo_Xml_D.Unit_Price = Math.Round(Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(Math.Abs( V_data_this.T_INVDETs[i].Price.Value)))), 3);
                                v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax = v_Cls_Invo_Xml_D.Unit_Price * v_Cls_Invo_Xml_D.Quantity;
                                
                                decimal _v_AmountDesc_AFterTax =  v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax * ( Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(Math.Abs(V_data_this.T_INVDETs[i].ItmDis.Value)))) / 100) ;

                                v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax - _v_AmountDesc_AFterTax  ;

                                // Tax is computed on the net rounded to 2 places. The lines below
                                // then rebuild the net and the unit price backwards from the
                                // stored Amount. For example, an Amount of 23 with a tax of 3
                                // gives a net of 20 and, for quantity 2, a unit price of 10.
                                decimal _Taxa_mo =  Math.Round(  v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax,2) * (v_Cls_Invo_Xml_D.Tax_Rate / 100);

                                v_Cls_Invo_Xml_D.Amount_AFterDesc_AFterTax = v_Cls_Invo_Xml_D.Taxable_Amount;
                                v_Cls_Invo_Xml_D.Amount_BeforDesc_AFterTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax + _Taxa_mo;

                                v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax = v_Cls_Invo_Xml_D.Taxable_Amount - _Taxa_mo;
                                // With a zero line percent the discount is zero, so the
                                // before-discount net equals the net just rebuilt from the Amount.
                                v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax = v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax - _v_AmountDesc_AFterTax;

                                // The quantity is an absolute value, so a zero quantity would
                                // divide by zero here and in both header-discount branches.
                                v_Cls_Invo_Xml_D.Unit_Price = v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax / v_Cls_Invo_Xml_D.Quantity;
                                v_Cls_Invo_Xml_D.Unit_Price_OutDesc = v_Cls_Invo_Xml_D.Unit_Price;

                                v_Cls_Invo_Xml_D.Total_Pound_Descount = _v_AmountDesc_AFterTax;
                                v_Cls_Invo_Xml_D.Tax_Amount = _Taxa_mo;

                                List_Cls_Invo_Xml_D.Add(v_Cls_Invo_Xml_D);

                            }

                        }
						else
						{
							//if head desc not =0 , desc will after tax
							if (Convert.ToBoolean(V_data_this.Desc_After_Tax))
							{
								decimal _v_Tax_AMOUNT;
								decimal _v_headDesc;
								decimal _Tax2Desc;

								// All det and all head have same tax out of zero
								v_Cls_Invo_Xml_D.Pound_Descount = _v_headDesc = Convert.ToDecimal( (V_data_this.InvDisValLocCur / ( V_data_this.InvTotLocCur  + V_data_this.InvDisValLocCur  ) ) * 100) ;
								v_Cls_Invo_Xml_D.Tax_Rate = Math.Round(Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(V_data_this.T_INVDETs[i].ItmTax.Value))), 2);

								// The discount is taken from the tax-inclusive Amount and kept to
								// 10 places, so an Amount of 115 at 10% gives 11.5.
								_Tax2Desc = Local_Cls_Functions.RoundToDecimalplaces(v_Cls_Invo_Xml_D.Taxable_Amount * (_v_headDesc / 100), 10);
								// First tax estimate, backed out of the inclusive Amount: 115 at
								// 15% gives 115 − 115 / 1.15 = 15.
								_v_Tax_AMOUNT = (v_Cls_Invo_Xml_D.Taxable_Amount - (v_Cls_Invo_Xml_D.Taxable_Amount / ((decimal)1 + v_Cls_Invo_Xml_D.Tax_Rate / 100)));

								// this kind of Desk for this Fatora only, if the Desc in the same line of item Amount
								v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax = (v_Cls_Invo_Xml_D.Taxable_Amount / (((decimal)1 + v_Cls_Invo_Xml_D.Tax_Rate / 100)));
								v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax = Local_Cls_Functions.RoundToDecimalplaces(v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax - _Tax2Desc, 10);
								v_Cls_Invo_Xml_D.Amount_BeforDesc_AFterTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax + _v_Tax_AMOUNT;

								// Continuing 115 at 15% with 11.5 off: the pre-tax base is 100,
								// the after-discount base 88.5, the before-discount total with tax
								// 115 and the after-discount total with tax 103.5.
								v_Cls_Invo_Xml_D.Amount_AFterDesc_AFterTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_AFterTax - _Tax2Desc;

								// the total value will not equal
								_v_Tax_AMOUNT = (v_Cls_Invo_Xml_D.Amount_AFterDesc_AFterTax - (v_Cls_Invo_Xml_D.Amount_AFterDesc_AFterTax / ((decimal)1 + v_Cls_Invo_Xml_D.Tax_Rate / 100)));
								// The recomputed tax replaces the first estimate and both bases:
								// 103.5 − 103.5 / 1.15 = 13.5, so the before-discount base becomes
								// 115 − 13.5 = 101.5 and the after-discount base becomes 101.5 −
								// 11.5 = 90.
								v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax =	v_Cls_Invo_Xml_D.Taxable_Amount - _v_Tax_AMOUNT;
								v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax = (v_Cls_Invo_Xml_D.Taxable_Amount - _v_Tax_AMOUNT) - _Tax2Desc;

								// The unit price uses the before-discount base, e.g. 101.5 / 2 =
								// 50.75 for a quantity of 2.
								v_Cls_Invo_Xml_D.Unit_Price = (v_Cls_Invo_Xml_D.Taxable_Amount - _v_Tax_AMOUNT) / v_Cls_Invo_Xml_D.Quantity;
								v_Cls_Invo_Xml_D.Unit_Price_OutDesc = v_Cls_Invo_Xml_D.Unit_Price;

								v_Cls_Invo_Xml_D.Total_Pound_Descount = _Tax2Desc;
								v_Cls_Invo_Xml_D.Tax_Amount = _v_Tax_AMOUNT; // the total tax value will be same

								List_Cls_Invo_Xml_D.Add(v_Cls_Invo_Xml_D);

							}
							//if head desc not =0 , desc will first tax
							else
							{
								decimal _v_headDesc;
								decimal _v_C2Desc;
								
								// All det and all head have same tax out of zero
								_v_headDesc = Convert.ToDecimal((V_data_this.InvDisValLocCur / (V_data_this.InvNetLocCur + V_data_this.InvDisValLocCur)) * 100);

								_v_C2Desc = Local_Cls_Functions.RoundToDecimalplaces(_v_headDesc, 10);
								v_Cls_Invo_Xml_D.Tax_Rate = Math.Round(Convert.ToDecimal(SharedSV.TString.TEmpty(Convert.ToString(V_data_this.T_INVDETs[i].ItmTax.Value))), 2);
								// Worked through with an Amount of 115 at 15% and a 10% header
								// discount: base 100, discount 10, after-discount base 90, tax 90
								// × 0.15 = 13.5, after-discount total 103.5 and before-discount
								// total 113.5. The unit price is 100 divided by the quantity.
								v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax = v_Cls_Invo_Xml_D.Taxable_Amount / ((decimal)1 + v_Cls_Invo_Xml_D.Tax_Rate / 100);
								decimal _v_Tax2Desc = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax * (_v_C2Desc / 100);
								v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax - _v_Tax2Desc;

								v_Cls_Invo_Xml_D.Unit_Price = (v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax ) / v_Cls_Invo_Xml_D.Quantity;

								decimal _Taxa_mo = (v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax * (v_Cls_Invo_Xml_D.Tax_Rate / 100));


								v_Cls_Invo_Xml_D.Amount_AFterDesc_AFterTax = v_Cls_Invo_Xml_D.Amount_AFterDesc_BeforTax + _Taxa_mo;
								v_Cls_Invo_Xml_D.Amount_BeforDesc_AFterTax = v_Cls_Invo_Xml_D.Amount_BeforDesc_BeforTax + _Taxa_mo;

								v_Cls_Invo_Xml_D.Unit_Price_OutDesc = v_Cls_Invo_Xml_D.Unit_Price;

								v_Cls_Invo_Xml_D.Total_Pound_Descount = _v_Tax2Desc;
								v_Cls_Invo_Xml_D.Tax_Amount = _Taxa_mo;

								List_Cls_Invo_Xml_D.Add(v_Cls_Invo_Xml_D);

							}
						}
					}

				}

                string Cus_Tax = "";
                string Colum_Ven_Tax = "";

                // Looks up the account's tax number. A null or blank CusVenNo, a missing row
                // (Rows[0] throws), a database NULL or any database error all leave Cus_Tax empty.
                if (V_data_this.CusVenNo != null)
                {
                    if (V_data_this.CusVenNo.Trim().Length > 0)
                    {
                        SqlConnection sqlcon = new SqlConnection(SharedSV.BranchCS);
                        SqlDataAdapter da = new SqlDataAdapter();
                        string _SQL = " SELECT a.TaxNo  FROM T_AccDef a where a.AccDef_no=@AccDef_no ";
                        da = new SqlDataAdapter(_SQL, sqlcon);
                        da.SelectCommand.Parameters.AddWithValue("@AccDef_no", V_data_this.CusVenNo);
                        DataTable dt = new DataTable();
                        if (sqlcon.State == ConnectionState.Open) sqlcon.Close();
                        try
                        {
                            sqlcon.Open();
                            da.Fill(dt);
                            sqlcon.Close();
                            da.Dispose();
                            Cus_Tax =Convert.ToString( dt.Rows[0][0]);
                        }
                        catch (Exception)
                        {
                            Cus_Tax = "";
                        }

                    }
                    else
                    {
                        Cus_Tax = "";
                    }
                }
                else
                {
                    Cus_Tax = "";
                }

                // Set to true when no tax number was found and false otherwise. It is assigned on
                // Local_Cls_Functions, outside this instance, before the header model is built.
                Local_Cls_Functions.Is_Percon_Inv = (Cus_Tax.Trim().Length > 0) ? false : true;

                // Create Zatca XML Model , Regular
                if (V_data_this.InvTyp == 1)
				{

					if (V_data_this.Is_debt == true)
					{
						// "383" is used for debt invoices, "388" for ordinary sales and "381"
						// (below) for refunds. Only the debt and refund documents carry RefNo
						// and Remark; the ordinary sale passes "NONE".
						v_Cls_Invo_Xml_H = new Cls_Invo_Xml_H(V_data_this, List_Cls_Invo_Xml_D, "383", V_data_this.InvNo, "", P_Paytype_Id, "S",
					"15", V_data_this.RefNo, V_data_this.Remark);
					}
					else
					{
						v_Cls_Invo_Xml_H = new Cls_Invo_Xml_H(V_data_this, List_Cls_Invo_Xml_D, "388", V_data_this.InvNo, "", P_Paytype_Id, "S",
					"15", "NONE", "NONE");
					}
					
					// Xml_Save writes the sale XML under the startup folder's Xml_File\Inv, and
					// its return value is kept in Patchuser.
					v_Cls_Invo_Xml_H.Patchuser = v_Cls_Invo_Xml_H.Xml_Save(V_data_this.InvNo, Application.StartupPath + "\\Xml_File\\Inv");

				}
				// Create Zatca XML Model , Refund
				else if (V_data_this.InvTyp == 3)
				{

					v_Cls_Invo_Xml_H = new Cls_Invo_Xml_H(V_data_this, List_Cls_Invo_Xml_D, "381", V_data_this.InvNo, "", P_Paytype_Id, "S",
				"15", V_data_this.RefNo , V_data_this.Remark);
					
					// Refunds are written under Xml_File\Inv_r by Xml_Save_r instead.
					v_Cls_Invo_Xml_H.Patchuser = v_Cls_Invo_Xml_H.Xml_Save_r(V_data_this.InvNo, Application.StartupPath + "\\Xml_File\\Inv_r");
				}

				// CHeck if Internet is Available
				try
                {
                    // Reachability is judged by a single ping with a 1 second timeout. A failure
                    // or exception counts as offline, and the invoice is then not sent. The
                    // appSettings entry Cls_RalteRex_Inv (App.config) names another host to ping.
                    reply = pingSender.Send(System.Configuration.ConfigurationManager.AppSettings["Cls_RalteRex_Inv"] ?? "google.com", 1000, buffer, options);
                    if (reply.Status == IPStatus.Success)
                    {
                        Connection = true;
                    }
                    else
                    {
                        Connection = false;
                    }
                }
                catch
                {
                    Connection = false;
                }

                // Send Isvoice To Zatca
                if (Connection )
                {
                    // Check Invoice Type,Marge both if connection is ok
                    if (V_data_this.InvTyp == 1)
                    {
                        // Send Regular Invoics
                        if (v_Cls_Invo_Xml_H.Signing_E_Invoice(V_data_this.InvNo, Application.StartupPath + "\\Xml_File\\Inv", Application.StartupPath + "\\Xml_File\\Inv_Sign"))
                        {
                            // The signed file is read back from Inv_Sign as InvNo plus
                            // "_sign.xml", the folder given to the signing call as its third
                            // argument.
                            if (v_Cls_Invo_Xml_H.Reporting_API_V2(Application.StartupPath + "\\Xml_File\\Inv_Sign\\" + V_data_this.InvNo + "_sign.xml"))
                            {
                                Connection = true;
                            }
                            else
                            {
                                Connection = false;
                            }
                        }
                        else
                        {
                            Connection = false;
                        }
                    }
                    // Send Refund Invoics
                    else if (V_data_this.InvTyp == 3)
                    {

                        // Refund signing is given only the Inv_r folder, and the report then reads
                        // InvNo plus "_r_sign.xml" from Inv_r_Sign.
                        if (v_Cls_Invo_Xml_H.Signing_E_Invoice_r(V_data_this.InvNo, Application.StartupPath + "\\Xml_File\\Inv_r"))
                        {
                            if (v_Cls_Invo_Xml_H.Reporting_API_V2(Application.StartupPath + "\\Xml_File\\Inv_r_Sign\\" + V_data_this.InvNo + "_r_sign.xml"))
                            {
                                Connection = true;
                            }
                            else
                            {
                                Connection = false;
                            }
                        }
                        else
                        {
                            Connection = false;
                        }
                    }
                    // Any other type was neither built nor sent.
                    else
                    {
                        Connection = false;
                    }
                }


                // From here Connection means the whole send succeeded. A failed ping, signing step
                // or report leaves the invoice uncleared and makes the method return false.
                P_Is_CLEARED = Connection;
                if (Connection)
				{
					P_Is_CLEARED = Connection;
					try
					{
						try
						{
							if (v_Cls_Invo_Xml_H.P_TextQR == "")
							{

							}
						}
						catch
						{

						}

						SqlConnection sqlcon = new SqlConnection(SharedSV.BranchCS);
						SqlCommand cmd;
						// Marks this row cleared and stores the header model's QR text, matching
						// on both InvHed_ID and InvTyp. Is_CLEARED is written as the bool's string
						// form, "True".
						String _SQL = "update T_INVHED set Is_CLEARED=@Is_CLEARED,Zacat_QR=@Zacat_QR where T_INVHED.InvHed_ID=@InvHed_ID"
							+ " and T_INVHED.InvTyp=@InvTyp"
							+ "  ";
						cmd = new SqlCommand(_SQL, sqlcon);
						cmd.Parameters.AddWithValue("@Is_CLEARED", Convert.ToString(P_Is_CLEARED));
						// A null QR text is written as an empty string.
						cmd.Parameters.AddWithValue("@Zacat_QR", (object)v_Cls_Invo_Xml_H.P_TextQR ?? "");
						cmd.Parameters.AddWithValue("@InvHed_ID", (object)V_data_this.InvHed_ID ?? DBNull.Value);
						cmd.Parameters.AddWithValue("@InvTyp", (object)V_data_this.InvTyp ?? DBNull.Value);
						sqlcon.Open();
						cmd.ExecuteNonQuery();
						sqlcon.Close();
					}
					catch (Exception)
					{
						Int32 c = 0;
					}

				}
				// Returns the gateway outcome; a failed database update above does not change it.
				return P_Is_CLEARED;

			}
            else
            {
                return false;
            }

        }

    }
}
