using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using RalteRex.DbClasses.Zatca;

namespace RalteRex {
    /// <summary>
    /// Sends a signed invoice to the gateway: reporting (ButtV2), clearance (Button5) and compliance
    /// invoices (Button4), each as the JSON {invoiceHash, uuid, invoice} with the Authorization and
    /// Accept-Version headers. The answer is shown in TextResult and ok_s says whether it was accepted.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// True when the gateway answered the last send with a success status.
        /// </summary>
        public bool ok_s;
        /// <summary>
        /// Key of the Cls_URL tables the sends use: the company's Type_Conection once Fill_Comp has
        /// read it, else 2, the simulation environment, where the invoiceXML window keeps its
        /// invoices (Xml_File\Smulation).
        /// </summary>
        private int Type_Con => Cls_T_Company.Type_Conection != 0 ? Cls_T_Company.Type_Conection : 2;

        public Form1() {
            InitializeComponent();
            if (defaultInstance == null) defaultInstance = this;
        }

        /// <summary>
        /// Default instance of the <see cref="Form1"/> class, created on first use.
        /// </summary>
        public static Form1 Default {
            get {
                if (defaultInstance == null) {
                    defaultInstance = new Form1();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
            set {
                defaultInstance = value;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e) {
            defaultInstance = null;
        }

        /// <summary>
        /// Reports a simplified invoice.
        /// </summary>
        public void ButtV2_Click(object sender, EventArgs e) {
            Send(new Cls_URL().Type_Conection_reporting, invoiceHash.Text, uuid.Text, invoice.Text);
        }

        /// <summary>
        /// Sends a standard invoice for clearance.
        /// </summary>
        public void Button5_Click(object sender, EventArgs e) {
            Send(new Cls_URL().Type_Conection, invoiceHash_CLR.Text, uuid_CLR.Text, CLEARED.Text);
        }

        /// <summary>
        /// Sends an invoice to the compliance check.
        /// </summary>
        public void Button4_Click(object sender, EventArgs e) {
            Send(new Cls_URL().Type_compliance_invoice, invoiceHash2.Text, uuid2.Text, invoice2.Text);
        }

        private void Send(Dictionary<int, string> Urls, string P_invoiceHash, string P_uuid, string P_invoice) {
            ok_s = false;
            try {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Urls[Type_Con]);
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Accept = "application/json";
                httpWebRequest.Headers.Add("Accept-Version", "V2");
                httpWebRequest.Headers.Add("Authorization", Authorization.Text.Trim());
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { invoiceHash = P_invoiceHash.Trim(), uuid = P_uuid.Trim(), invoice = P_invoice.Trim() }));
                using (Stream stream = httpWebRequest.GetRequestStream()) {
                    stream.Write(data, 0, data.Length);
                }

                // GetResponse throws for any status outside 2xx, so reaching here means accepted.
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse()) {
                    TextResult.Text = (int)httpResponse.StatusCode + "\r\n" + new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    ok_s = true;
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse httpResponse) {
                TextResult.Text = (int)httpResponse.StatusCode + "\r\n" + new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
            }
            catch (Exception ex) {
                TextResult.Text = ex.Message;
            }
        }
    }
}
