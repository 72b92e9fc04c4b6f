namespace RalteRex.Classes
{
    /// <summary>The direction of a branch sync: Get pulls rows into con_To, Set pushes them.</summary>
    public enum Melrono_Type
    {
        Get,
        Set
    }

    /// <summary>
    /// The kind of a sync: ALL replaces the whole table, Add inserts rows, Edt updates them.
    /// Its name is written into Barnsh_Melrono_TAble.IS_ALL and T_Triger_pk1.Op_Type.
    /// </summary>
    public enum op_Type
    {
        ALL,
        Add,
        Edt
    }
}
