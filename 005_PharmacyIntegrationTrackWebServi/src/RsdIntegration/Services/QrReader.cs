using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RsdIntegration.Services
{
    public class QrReader
    {

        public static DateTime FormatXD(string xd)
        {
            int d, m;
            try
            {
                if (!string.IsNullOrEmpty(xd))
                {
                    d = Convert.ToInt32(xd.Substring(4, 2));
                    m = Convert.ToInt32(xd.Substring(2, 2));

                    // Year is "20" plus the first two digits; a zero month or day becomes 1, so
                    // "250000" gives 2025-01-01.
                    return new DateTime(Convert.ToInt32((2.ToString() + 0.ToString()) + xd.Substring(0, 2)),  m == 0 ? 1 : m, d == 0 ? 1: d);
                }
                else
                    return new DateTime();
            }
            catch (Exception e)
            {
                // Any parse or range failure yields default(DateTime), which GetXDIndex treats as
                // an invalid date.
                return new DateTime();
            }
        }

        /// <summary>
        /// Tries to read XD =17
        /// </summary>
        /// <param name="code"></param>
        /// <returns>Dictionary keyed by the application identifiers 01, 17, 10 and 21</returns>
        public static Dictionary<string, string> GetCodeSpec(string code)
        {
            Dictionary<string, string> dictResult = new Dictionary<string, string>();

            //first 
            int n = code.IndexOf("01");
            dictResult.Add("01", code.Substring(n + 2, 14));
            // Removes the "01" identifier and its fourteen digits so later searches cannot match
            // inside the product code.
            code = code.Remove(n, 16);     //add str len for last remove parameter
            int n2 = GetXDIndex(code);
            dictResult.Add("17", code.Substring(n2 + 2, 6));
            code = code.Remove(n2, 8).Trim('\u001d');

            string first2 = code.Substring(0, 2);
            // The GS1 group separator (0x1D), trimmed from the ends, ends the first of batch and
            // serial, so the other starts where it stood; without one the other's identifier is
            // searched for.
            int gs = code.IndexOf('\u001d');
            code = code.Replace("\u001d", "");
            int n3 = 0;
            if (first2 != "10")
            {
                n3 = gs > 0 ? gs : code.IndexOf("10", 2);
            }

            int n4 = first2 == "10" && gs > 0 ? gs : code.IndexOf("21");
            // Batch length runs to the "21" marker when serial follows, otherwise to the end of
            // the string.
            dictResult.Add("10", code.Substring(n3 + 2, n4 > n3 ? n4 - 2 : code.Length - (n3 + 2)));        
            dictResult.Add("21", code.Substring(n4 + 2, n3 > n4 ? n3 - 2 : code.Length - (n4 + 2)));

            return dictResult;
        }

        private static int GetXDIndex(string code, int startIndex = 0)
        {
            int n2 = code.IndexOf("17", startIndex);
            // No (further) 17: -1 goes back, and GetCodeSpec's Remove throws for it.
            if (n2 < 0)
            {
                return n2;
            }

            //n2 pozitionon a 17-es van keresem a következő 2 sorban verziózó szeret
            string sub = code.Substring(n2 + 2 + 6).TrimStart('\u001d');
            // A genuine 17 field must be followed, after its six digits and any group separator,
            // by 10 or 21, or end the code; otherwise search again past this match.
            if (sub != "" && !sub.StartsWith("10") && !sub.StartsWith("21"))
            {
                //if there was no number 10 or 21 probably invalid 17 was
                startIndex = n2 + 2;
                n2 = GetXDIndex(code, startIndex);
            }

            //megnezni egyáltalán jó-e a datum
            else if (FormatXD(code.Substring(n2 + 2, 6)) == new DateTime())
            {
                // An unparseable date means this "17" is data, not an identifier, so skip it and
                // retry.
                n2 += 2;
                n2 = GetXDIndex(code, n2);
            }

            return n2;
        }
    }
}
