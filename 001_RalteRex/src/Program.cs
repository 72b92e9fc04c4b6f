using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RalteRex.Tests")]

namespace RalteRex
{
    static class Program
    {
        /// <summary>
        /// Opens the invoiceXML window. The program ends when its last window closes, not with this
        /// one: ButREP and Buttcle close it after handing the invoice to Form1.
        /// </summary>
        [STAThread]
        static void Main()
        {
            invoiceXML.Default.Show();
            EventHandler last = (s, e) => { if (Application.OpenForms.Count == 0) Application.ExitThread(); };
            Application.Idle += last;
            Application.Run();
            Application.Idle -= last;
        }

        /// <summary>
        /// True when the text reads as a number, as Visual Basic's IsNumeric decides.
        /// </summary>
        public static bool sIsNumeric(string Text)
        {
            return Microsoft.VisualBasic.Information.IsNumeric(Text);
        }
    }
}
