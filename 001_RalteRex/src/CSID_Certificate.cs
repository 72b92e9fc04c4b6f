/*
 * Static, process-wide credential strings; Cls_T_Company.Fill_Comp fills them from the company
 * row's _End columns.
 */
namespace RalteRex
{
    public class CSID_Certificate
    {
        public static string RequestID { get; set; }
        public static string secret { get; set; }
        public static string CSID { get; set; }
        public static string Certificate { get; set; }
        public static string CSID_Authorization { get; set; }

    }
}
