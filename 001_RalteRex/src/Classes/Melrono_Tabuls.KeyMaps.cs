/*
 * Adds two public static Hashtables to the partial class; they are created empty once and shared
 * process-wide.
 */
namespace RalteRex.Classes
{
    partial class Melrono_Tabuls
    {
        public static System.Collections.Hashtable ht = new System.Collections.Hashtable();
        public static System.Collections.Hashtable ht_PK = new System.Collections.Hashtable();
    }
}
