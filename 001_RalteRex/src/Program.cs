using System;
using System.Linq;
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
            ApplicationContext context = new ApplicationContext(invoiceXML.Default);
            FormClosedEventHandler next = null;
            next = (s, e) =>
            {
                // Another open window takes the place of the one that closed.
                Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != s);
                if (open != null) { context.MainForm = open; open.FormClosed += next; }
            };
            invoiceXML.Default.FormClosed += next;
            Application.Run(context);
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
