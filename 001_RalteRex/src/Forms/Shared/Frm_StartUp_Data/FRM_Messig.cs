using System.Windows.Forms;

namespace RalteRex.Forms.Shared.Frm_StartUp_Data
{
    /// <summary>
    /// Message window: textBox1 shows a text (Cls_Invo_Xml_H puts the invoice it sends there).
    /// </summary>
    public partial class FRM_Messig : Form
    {
        public FRM_Messig()
        {
            InitializeComponent();
        }
    }
}
