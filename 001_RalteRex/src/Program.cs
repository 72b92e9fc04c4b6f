using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RalteRex.Tests")]

namespace RalteRex
{
    static class Program
    {
        /// <summary>
        /// Opens the invoiceXML window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(invoiceXML.Default);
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
