/*
 * Receives the JSON object parsed by Cls_Keys.Compliance_CSID_DataTable_End, one instance per
 * response.
 */
namespace RalteRex
{
    public class Output_End
    {
        public string requestID { get; set; }
        public string tokenType { get; set; }
        public string dispositionMessage { get; set; }
        public string binarySecurityToken { get; set; }
        public string secret { get; set; }

    }
 
}
