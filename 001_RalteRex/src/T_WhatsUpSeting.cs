/*
 * Plain property bag for one row of the T_WhatsUpSeting table, whose column names match these
 * properties; Local_Cls_Functions.Get_WhatsUpSeting fills its shared instance.
 */
namespace RalteRex
{
    public class T_WhatsUpSeting
    {
        public bool Active  { get; set; }
        public string Phon_Numper  { get; set; }
        public string UserName  { get; set; }
        public string PassWord  { get; set; }
        public string Code_Num  { get; set; }
        public string Key_Contry { get; set; }
        public bool Send_PDF  { get; set; }
        public bool Ext  { get; set; }
        public bool Res  { get; set; }
        public bool Sale  { get; set; }
        public bool Sale_Ret  { get; set; }
        public bool Push  { get; set; }
        public bool Push_Ret  { get; set; }
        public bool Rpt_Acc  { get; set; }

        /// <summary>
        /// Leaves every bool false and every string null until the properties are assigned.
        /// </summary>
        public T_WhatsUpSeting()
        {

        }

    }
}
