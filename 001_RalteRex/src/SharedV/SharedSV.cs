using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace RalteRex.SharedV
{
    /// <summary>
    /// State shared by the whole program: the branch connection string, the search-form settings,
    /// the language and the database version, plus the log and text helpers the classes call.
    /// </summary>
    public class SharedSV
    {
        /// <summary>
        /// The branch database, read from the program's App.config (connectionStrings); the
        /// settings default, which holds the same string, stands in where the entry is missing.
        /// </summary>
        public static string BranchCS = ConfigurationManager.ConnectionStrings["RalteRex.Properties.Settings.MINEMEX_default_1ConnectionStringh"]?.ConnectionString
            ?? Properties.Settings.Default.MINEMEX_default_1ConnectionStringh;

        /// <summary>
        /// Search type: 0 searches the accounts of T_AccDef.
        /// </summary>
        public static int SSSTyp = 0;
        /// <summary>
        /// Table the search form lists.
        /// </summary>
        public static string SFrmTyp = "";
        /// <summary>
        /// Account category (T_AccDef.AccCat) the search form lists.
        /// </summary>
        public static int AccTyp = 0;
        /// <summary>
        /// "0" or empty is Arabic, anything else English.
        /// </summary>
        public static string CurrentLang = "0";
        public static string currentDbVersion = "";

        public static class DebLog
        {
            /// <summary>
            /// Appends one line to DebLog.txt beside the program: time, place and message, with the
            /// whole exception (stack trace included) when full is true. A failure to write is ignored.
            /// </summary>
            public static void writeLog(string place, Exception ex, bool full)
            {
                try
                {
                    File.AppendAllText(Path.Combine(Application.StartupPath, "DebLog.txt"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + place + " " + (full ? ex.ToString() : ex.Message) + Environment.NewLine);
                }
                catch
                {
                }
            }
        }

        public static class TString
        {
            /// <summary>
            /// Blank text becomes "0", so that Convert.ToDecimal can take it.
            /// </summary>
            public static string TEmpty(string value)
            {
                return string.IsNullOrWhiteSpace(value) ? "0" : value;
            }
        }
    }
}
