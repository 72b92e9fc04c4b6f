/*
 * Each new instance builds its own list of table names in a fixed order.
 */
using System.Collections.Generic;

namespace RalteRex.Melrono_Data
{
    public class Cls_Tables
    {
        /// <summary>
        /// A public, writable field, so callers can add, remove or replace entries after the
        /// constructor has filled it.
        /// </summary>
        public List<string> Tables;

        public Cls_Tables()
        {
            Tables = new List<string>();

            Tables.Add("T_AccCat");
            Tables.Add("T_AccDef");
            Tables.Add("T_Bank");
            Tables.Add("T_CATEGORY");
            Tables.Add("T_Unit");
            Tables.Add("T_Items");
            Tables.Add("T_INVHED");
            Tables.Add("T_INVDET");
            Tables.Add("T_INVDET_Repair");
            Tables.Add("T_GDHEAD");
            Tables.Add("T_GDDET");
            // All is stored as an ordinary string, so code looping over Tables meets it as the
            // last entry, after the real table names.
            Tables.Add("All");

        }
    }
}
