/*
 * Receives one compliance response object deserialized by Newtonsoft.Json in
 * Cls_Keys.Compliance_CSID_DataTable.
 */
namespace RalteRex
{
    public class Output
    {
        public string requestID { get; set; }
        public string dispositionMessage { get; set; }
        public string binarySecurityToken { get; set; }
        public string secret { get; set; }
        public string errors { get; set; }
    }
}
