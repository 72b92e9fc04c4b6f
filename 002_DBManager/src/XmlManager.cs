/*
 * Declares XmlManager, a class with no fields, methods or state.
 */
namespace DBManager
{
    public class XmlManager
    {
    }
}
