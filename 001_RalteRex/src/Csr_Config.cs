/*
 * Builds an OpenSSL request configuration from the taxpayer's details and writes it to
 * 64\csr_config.txt, the file Cls_Keys.Create_CSR passes to openssl with -config, so WriteFile
 * must run before that step. WriteFile picks the certificate template name from the connection
 * type. It then reads the machine's BIOS serial through WMI and appends the current time to form
 * the serial in the alternative name, and concatenates the properties into fixed sections.
 */
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Web;


namespace RalteRex
{
    public class Csr_Config
    {

        /// <summary>
        /// Each property fills one config entry: Tax_no becomes UID, EmailAddress emailAddress,
        /// Owner_Name OU, Comp_Name O and CN the CN, while RegisteredAddress and BusinessCategory
        /// go into alt_names; all but Tax_no and CN are trimmed first, and unset ones keep these
        /// defaults.
        /// </summary>
        public string Tax_no { get; set; } = "";
        public string BusinessCategory { get; set; } = "moh";
        public string RegisteredAddress { get; set; } = "moh";
        public string EmailAddress { get; set; } = "";
        public string Owner_Name { get; set; } = "";
        public string Comp_Name { get; set; } = "";
        public string CN { get; set; } = "127.0.0.1";

        /// <summary>
        /// Relative path, so it resolves against the current working directory, the same base the
        /// openssl calls in Cls_Keys use.
        /// </summary>
        string path = @"64\csr_config.txt";
        /// <summary>
        /// Each call replaces any existing file at path; a missing 64 folder or another I/O error
        /// escapes to the caller, since only the WMI query is caught.
        /// </summary>
        public void WriteFile(int Type_con)
        {
             
            string certificateTemplateName = "";
            // Only 3 selects the production template; every other value, including 0 and
            // negatives, gets the pre-production one.
            if (Type_con == 3)
            {
                // PROD
                certificateTemplateName = "ASN1:PRINTABLESTRING:ZATCA-Code-Signing";
            }
            else
            { 
                // PreProd
                certificateTemplateName = "ASN1:PRINTABLESTRING:PREZATCA-Code-Signing";
            }
            string serialNumber2="";
            try
            {
                // Create a ManagementObjectSearcher to query the serial number
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BIOS");

                // Iterate over the results and take the serial number
                foreach (ManagementObject obj in searcher.Get())
                {
                    // With several results the last one wins; a null SerialNumber gives "".
                    serialNumber2 = Convert.ToString(obj["SerialNumber"]);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("An error occurred: " + ex.Message);
            }
            // Makes the serial differ between runs on the same machine: a BIOS serial ABC read at
            // 14:05:09 gives ABC140509, and a machine with no serial or a failed WMI query gives
            // just 140509.
            if (serialNumber2.Trim().Length > 0)
            {
                serialNumber2 = serialNumber2 + DateTime.Now.ToString("HHmmss");
            }
            else
            {
                serialNumber2 = DateTime.Now.ToString("HHmmss");
                
            }
            
            
            string fileContent = "";

            
          fileContent = "oid_section = OIDs\n" 
                + "[OIDs]\n" 
                + "certificateTemplateName = 1.3.6.1.4.1.311.20.2\n" 
                + "[req]\n" 
                + "default_bits = 2048\n" 
                + "emailAddress = " + EmailAddress.Trim() + "\n" 
                + "req_extensions = v3_req\n" 
                + "x509_extensions = v3_ca\n" 
                // CSR
                 + "prompt = no\n" 
                + "default_md = sha 256\n" 
                + "req_extensions = req_ext\n" 
                + "distinguished_name = dn\n" 
                + "[dn]\n" 
                + "C=SA\n" 
                + "OU=" + Owner_Name.Trim() + "\n" 
                + "O=" + Comp_Name.Trim() + "\n" 
                + "CN=" + CN + "\n" 
                + "[v3_req]\n" 
                + "basicConstraints = CA:FALSE\n" 
                + "keyUsage = digitalSignature, nonRepudiation, keyEncipherment\n" 
                + "[req_ext]\n"
                + "certificateTemplateName = " + certificateTemplateName + "\n" 
                + "subjectAltName = dirName:alt_names\n" 
                + "[alt_names]\n" 
                + "SN=1-MINEMEX|2-PROERPSYSTEM|3-" + serialNumber2.Trim() + "\n" 
                + "UID=" + Tax_no + "\n" 
                + "title=1100\n" 
                + "registeredAddress=" + RegisteredAddress.Trim() + "\n" 
                + "businessCategory=" + BusinessCategory.Trim();

            // Create a StreamWriter to write the file

            StreamWriter writer = new StreamWriter(path);
            // Write the formatted string to the file
            writer.WriteLine(fileContent);
            // Close the StreamWriter
            writer.Close();
        }

    }
}
