/*
 * Builds five lookup tables that map an environment key to a gateway address, one each for
 * clearance, reporting, csids, compliance and compliance invoices. Keys 1, 2 and 3 select the
 * developer-portal, simulation and core paths. Key 1 of the clearance and reporting maps holds the
 * same compliance-invoices path as Type_compliance_invoice. The constructor fills the tables, so
 * the field initializers are replaced at once, and an optional appSettings host can swap the host
 * part of every address.
 */
using RalteRex.SharedV;
using System.Collections.Generic;


namespace RalteRex.DbClasses.Zatca
{
    public class Cls_URL
    {

        /// <summary>
        /// Creates fresh dictionaries on every call, so calling it again drops any entries a caller
        /// has changed or added.
        /// </summary>
        public void Fill_Type_Conection()
        {
                Type_Conection = new Dictionary<int, string>();
                Type_Conection.Add(1, "https://gw-fatoora.zatca.gov.sa/e-invoicing/developer-portal/compliance/invoices");
                Type_Conection.Add(2, "https://gw-fatoora.zatca.gov.sa/e-invoicing/simulation/invoices/clearance/single");
                Type_Conection.Add(3, "https://gw-fatoora.zatca.gov.sa/e-invoicing/core/invoices/clearance/single");

                Type_Conection_reporting = new Dictionary<int, string>();
                Type_Conection_reporting.Add(1, "https://gw-fatoora.zatca.gov.sa/e-invoicing/developer-portal/compliance/invoices");
                Type_Conection_reporting.Add(2, "https://gw-fatoora.zatca.gov.sa/e-invoicing/simulation/invoices/reporting/single");
                Type_Conection_reporting.Add(3, "https://gw-fatoora.zatca.gov.sa/e-invoicing/core/invoices/reporting/single");

                Type_Conection_csids = new Dictionary<int, string>();
                Type_Conection_csids.Add(1, "https://gw-fatoora.zatca.gov.sa/e-invoicing/developer-portal/production/csids");
                Type_Conection_csids.Add(2, "https://gw-fatoora.zatca.gov.sa/e-invoicing/simulation/production/csids");
                Type_Conection_csids.Add(3, "https://gw-fatoora.zatca.gov.sa/e-invoicing/core/production/csids");

                Type_compliance = new Dictionary<int, string>();
                Type_compliance.Add(1, "https://gw-fatoora.zatca.gov.sa/e-invoicing/developer-portal/compliance");
                Type_compliance.Add(2, "https://gw-fatoora.zatca.gov.sa/e-invoicing/simulation/compliance");
                Type_compliance.Add(3, "https://gw-fatoora.zatca.gov.sa/e-invoicing/core/compliance");

                Type_compliance_invoice = new Dictionary<int, string>();
                Type_compliance_invoice.Add(1, "https://gw-fatoora.zatca.gov.sa/e-invoicing/developer-portal/compliance/invoices");
                Type_compliance_invoice.Add(2, "https://gw-fatoora.zatca.gov.sa/e-invoicing/simulation/compliance/invoices");
                Type_compliance_invoice.Add(3, "https://gw-fatoora.zatca.gov.sa/e-invoicing/core/compliance/invoices");

                // The appSettings entry Cls_URL (App.config) puts another gateway host before every
                // path; without it the addresses above stay.
                string host = System.Configuration.ConfigurationManager.AppSettings["Cls_URL"];
                // Only the path of each address is kept. A trailing slash on the host is trimmed
                // so the joined address has a single slash, and an empty setting leaves just the
                // path. The keys are copied to a list first so the map can be written inside the
                // loop.
                if (host != null)
                    foreach (var map in new[] { Type_Conection, Type_Conection_reporting, Type_Conection_csids, Type_compliance, Type_compliance_invoice })
                        foreach (int key in new List<int>(map.Keys)) map[key] = host.TrimEnd('/') + new System.Uri(map[key]).AbsolutePath;

        }
        public Dictionary<int, string> Type_Conection = new Dictionary<int, string>();
        public Dictionary<int, string> Type_Conection_reporting = new Dictionary<int, string>();
        public Dictionary<int, string> Type_Conection_csids = new Dictionary<int, string>();
        public Dictionary<int, string> Type_compliance = new Dictionary<int, string>();
        public Dictionary<int, string> Type_compliance_invoice = new Dictionary<int, string>();

        /// <summary>
        /// Fills the tables at construction, so each new instance reads the appSettings host
        /// afresh.
        /// </summary>
        public Cls_URL()
        {
            Fill_Type_Conection();
        }
    }
}
