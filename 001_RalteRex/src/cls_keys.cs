/*
 * Drives openssl.exe in the relative 64 folder to produce an EC key pair and a certificate signing
 * request, then posts the request to a compliance endpoint and pulls values out of the JSON reply.
 * The steps hand data on through files in that folder, so order matters: Create_PrivetKey,
 * Create_PublicKey, Create_CSR (which also needs Csr_Config.WriteFile's config),
 * Create_CSRbase64Encoded4, then a Compliance_CSID call. Callers set OTP2, and Accept_Version
 * while CheckBoVV is true, before a request. Most failures come back as false, an error string or
 * null rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using RalteRex.DbClasses.Zatca;
using Newtonsoft.Json;

namespace RalteRex
{
    public class Cls_Keys
    {
        Cls_URL URl = new Cls_URL();
        public string OTP2;
        public string Accept_Version;
        public string RequestID;
        public string P_secret;
        /// <summary>
        /// Holds the base64 CSR as one line; each method that uses it rebuilds it from the file.
        /// </summary>
        public string cst2 = "";
        public bool CheckBoVV = true;
        public Cls_Keys()
        {
            // Called on every construction, before any request method can read
            // URl.Type_compliance.
            URl.Fill_Type_Conection();
        }

        /// <summary>
        /// True means openssl was started and has exited, not that it succeeded: its exit code
        /// isn't checked, so a failed run still returns true. False comes only from Process.Start
        /// throwing, as when 64\openssl.exe is missing. Each run writes a new secp256k1 key over
        /// any existing privatekey.pem. The other Create_ methods report results the same way.
        /// </summary>
        public bool Create_PrivetKey()
        {
            try
            {
                // Waits for openssl to finish, so the next step finds the file it wrote.
                System.Diagnostics.Process.Start(@"64\openssl.exe", @"ecparam -name secp256k1 -genkey -noout -out 64\privatekey.pem").WaitForExit();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool Create_PublicKey()
        {
            try
            {
                // Needs privatekey.pem from Create_PrivetKey.
                System.Diagnostics.Process.Start(@"64\openssl.exe", @"ec -in 64\privatekey.pem -pubout -out 64\publickey.pem").WaitForExit();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool Create_PublicKey_bin()
        {
            try
            {
                System.Diagnostics.Process.Start(@"64\openssl.exe", @"base64 -d -in 64\publickey.pem -out 64\publickey.bin").WaitForExit();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Needs privatekey.pem and the 64\csr_config.txt written by Csr_Config.WriteFile;
        /// -extensions v3_req names the [v3_req] section of that file. Writes taxpayer.csr.
        /// </summary>
        public bool Create_CSR()
        {
            try
            {
                System.Diagnostics.Process.Start(@"64\openssl.exe", @"req -new -sha256 -key 64\privatekey.pem -extensions v3_req -config 64\csr_config.txt -out 64\taxpayer.csr").WaitForExit();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// openssl base64 wraps its output over several lines; joining them with no separator gives
        /// the single unbroken string that can sit inside a JSON value. cst2 is cleared first so a
        /// repeat call doesn't append to the previous CSR, and a missing output file makes
        /// ReadLines throw, returning false.
        /// </summary>
        public bool Create_CSRbase64Encoded4()
        {
            try
            {
                System.Diagnostics.Process.Start(@"64\openssl.exe", @"base64 -in 64\taxpayer.csr -out 64\taxpayerCSRbase64Encoded.txt").WaitForExit();
                cst2 = "";
                foreach (var line in File.ReadLines(@"64\taxpayerCSRbase64Encoded.txt"))
                {
                 
                    cst2 += line;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the raw response body on success. The CSR is read again from the base64 file, so
        /// a fresh instance works as long as the file exists; that read is outside the try, so a
        /// missing file throws to the caller instead of becoming an error string.
        /// </summary>
        public string Compliance_CSID(int Type_con)
        {
            cst2 = "";
            foreach (var line in File.ReadLines(@"64\taxpayerCSRbase64Encoded.txt"))
            {
                cst2 += line;
            }

            try
            {
                HttpWebRequest httpWebRequest = null;
                HttpWebResponse httpResponse = null;
                // These ServicePointManager settings are process-wide and stay in force for every
                // later request in the application.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                httpWebRequest = (HttpWebRequest)WebRequest.Create(URl.Type_compliance[Type_con]);

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("OTP", OTP2.Trim());
                // Adds the version header only when CheckBoVV is set; Accept_Version must be non-null then,
                // as must OTP2 always.
                if (CheckBoVV)
                    httpWebRequest.Headers.Add("Accept-Version", Accept_Version.Trim());
               

                // Built by concatenation without escaping, which works because base64 text uses
                // only letters, digits, +, / and =.
                var data = "{\n  \"csr\":\"" + cst2.Trim() + "\"\n}";
                httpWebRequest.GetRequestStream().Write(Encoding.UTF8.GetBytes(data), 0, Encoding.UTF8.GetBytes(data).Count());

                // GetResponse throws a WebException for an error status, so a rejected request
                // ends in the catch and the server's error body is not returned.
                httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                var streamReader = new StreamReader(httpResponse.GetResponseStream());
                return streamReader.ReadToEnd();
            }
            catch (System.Exception ex)
            {

                // Errors come back as ordinary strings, so callers must check for this prefix to
                // tell them from a response body.
                return "Error154 !!  = " + ex.Message;
            }
        }
        /// <summary>
        /// Sends the same request as Compliance_CSID, with OTP repeated in the JSON body, but
        /// returns only binarySecurityToken from the reply, or an "Error !!  = " string on any
        /// failure.
        /// </summary>
        public string Compliance_CSID_DataTable(int Type_con)
        {
           
            cst2 = "";
            foreach (var line in File.ReadLines(@"64\taxpayerCSRbase64Encoded.txt"))
            {

                cst2 += line;
            }
           
            try
            {
                HttpWebRequest httpWebRequest = null;
                HttpWebResponse httpResponse = null;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                httpWebRequest = (HttpWebRequest)WebRequest.Create(URl.Type_compliance[Type_con]);

                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Headers.Add("OTP", OTP2.Trim());
                if (CheckBoVV)
                    httpWebRequest.Headers.Add("Accept-Version", Accept_Version.Trim());
               

                var data = "{\"csr\":\"" + cst2.Trim() + "\",\"OTP\":\"" + OTP2.Trim() + "\"}";

                httpWebRequest.GetRequestStream().Write(Encoding.UTF8.GetBytes(data), 0, Encoding.UTF8.GetBytes(data).Count());

                httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                var streamReader = new StreamReader(httpResponse.GetResponseStream());
                var result = streamReader.ReadToEnd();

              
                // Wrapping the single reply object in brackets lets it deserialize as a
                // one-element List<Output>.
                result = "[" + result + "]";
                // 1.Deserialize JSON > C#
                List<Output> data2 =
    JsonConvert.DeserializeObject<List<Output>>(result);

                // 2.DeSerialize C# > Data Table
                System.Data.DataTable myDataTavle = new System.Data.DataTable();
                // Throws when the list is empty or an item's requestID is null, so such a reply
                // returns the error string instead of a token.
                var leng = data2.Select(x => x.requestID.Length).Max();
                myDataTavle.Columns.Add(new System.Data.DataColumn("requestID"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("binarySecurityToken"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("dispositionMessage"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("secret"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("errors"));

                foreach (var d in data2)
                {
                    myDataTavle.Rows.Add(myDataTavle.NewRow());
                    myDataTavle.Rows[0]["requestID"] = d.requestID;
                    myDataTavle.Rows[0]["binarySecurityToken"] = d.binarySecurityToken;
                    myDataTavle.Rows[0]["dispositionMessage"] = d.dispositionMessage;
                    myDataTavle.Rows[0]["secret"] = d.secret;
                }

                var shortKey =Convert.ToString( myDataTavle.Rows[0]["binarySecurityToken"]);
      



                return  shortKey;
            }
            catch (System.Exception ex)
            {

                return "Error !!  = " + ex.Message;
            }
        }
        /// <summary>
        /// Parses an already-received reply; unlike the int overload it adds no brackets, so Txt_R
        /// must be a JSON array. On success it stores the trimmed requestID in RequestID and secret
        /// in P_secret and returns the trimmed token; on failure both fields keep their old values.
        /// </summary>
        public string Compliance_CSID_DataTable(string Txt_R)
        {
            try
            {
               

                // 1.Deserialize JSON > C#
                List<Output> data2 =
    JsonConvert.DeserializeObject<List<Output>>(Txt_R);

                // 2.DeSerialize C# > Data Table
                System.Data.DataTable myDataTavle = new System.Data.DataTable();
                var leng = data2.Select(x => x.requestID.Length).Max();
                myDataTavle.Columns.Add(new System.Data.DataColumn("requestID"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("binarySecurityToken"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("dispositionMessage"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("secret"));
                myDataTavle.Columns.Add(new System.Data.DataColumn("errors"));

                // Every item adds a row but writes into row 0, so for an array of two replies the
                // values read below come from the second.
                foreach (var d in data2)
                {
                    myDataTavle.Rows.Add(myDataTavle.NewRow());
                    myDataTavle.Rows[0]["requestID"] = d.requestID;
                    myDataTavle.Rows[0]["binarySecurityToken"] = d.binarySecurityToken;
                    myDataTavle.Rows[0]["dispositionMessage"] = d.dispositionMessage;
                    myDataTavle.Rows[0]["secret"] = d.secret;
                }

                RequestID=Convert.ToString(myDataTavle.Rows[0]["requestID"]).Trim();
                P_secret = Convert.ToString(myDataTavle.Rows[0]["secret"]).Trim();
                var shortKey = Convert.ToString(myDataTavle.Rows[0]["binarySecurityToken"]).Trim();

                return shortKey;


            }
            catch (System.Exception ex)
            {

                return "Error !!  = " + ex.Message;
            }
        }
        /// <summary>
        /// Expects one JSON object and returns it in a one-element list. A Txt_R of "null" gives a
        /// list holding a null entry; invalid JSON shows a message box and returns null, so callers
        /// must check for null before using the list.
        /// </summary>
        public List<Output_End> Compliance_CSID_DataTable_End(string Txt_R)
        {
            try
            {


                // 1.Deserialize JSON > C#
                Output_End data2 = JsonConvert.DeserializeObject<Output_End>(Txt_R);
                List <Output_End> list = new List<Output_End>();
                list.Add(data2);

                return list;


            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error !!  = " + ex.Message);
                return null;
            }
        }
    }
}
