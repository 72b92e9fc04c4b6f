using System.Data;

namespace Framework.Data
{
    /// <summary>
    /// The DataSet that ExecuteMyDataSet fills.
    /// </summary>
    public class MyDataSet : DataSet
    {
    }
}
