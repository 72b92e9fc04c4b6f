/*
 * Defines an empty class with a parameterless constructor and no state.
 */
namespace RalteRex.DbClasses.New_Classes
{
    class Cls_Start_Balanc
    {
        public Cls_Start_Balanc()
        { }
    }
}
