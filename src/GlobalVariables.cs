/*
 * Holds program-wide static state that forms share: the connection string, an SQL fragment that
 * formats bill dates, and fields for company details, printing, bill totals and report ranges.
 * These fields start empty, zero or true until code assigns them, and Program.Main sets the
 * company name and state before any form opens.
 */
namespace GeneralInventoryGSTBilling
{
    static class GlobalVariables
    {
        /// <summary>
        /// Data Source is a relative path, so the database file is looked up from the process's
        /// working directory.
        /// </summary>
        public static string ConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Data/GSTBilling2020.mdb; Jet OLEDB:Database Password=YOUR_DB_PASSWORD;Mode=Share Exclusive";
        // BillDate (yyyymmdd) as dd/mm/yyyy text
        public static string DateSqlVar = "(substr(BillDate,7,2) || '/' || substr(BillDate,5,2) || '/' || substr(BillDate,1,4))";
        public static string CompNameVar = "";
        public static string CompStateVar = "";
        public static string PrintHeadingVar = "";
        public static string RepTypeNameVar = "";
        public static string StrVar = "";
        /// <summary>
        /// Fixed at 3 rows by 4 columns, so any index past [2,3] throws IndexOutOfRangeException.
        /// </summary>
        public static string[,] DataValues = new string[3, 4];
        public static int NoLinesVar = 0;
        public static bool PrintPriviewVar = true;
        /// <summary>
        /// Thirteen slots, indexes 0 to 12, each null until assigned.
        /// </summary>
        public static string[] CustAddAr = new string[13];
        public static int BillNoVar = 0;
        public static string BillDateVar = "";
        public static int BillTypeVar = 0;
        public static double CashDisVar = 0;
        public static double TotalAmtVar = 0;
        public static string TotalAmtWordsVar = "";
        public static double TotalSgstVar = 0;
        public static double TotalCgstVar = 0;
        public static int gFromDateVar = 0;
        public static int gToDateVar = 0;
        public static int itemlistcountVar = 0;
    }
}
