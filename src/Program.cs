/*
 * Starts one of six report or admin forms, named by the first command-line argument. First it
 * reads the company name and state from the database into GlobalVariables, so the form finds them
 * set. It then creates the form by reflection and runs it.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace GeneralInventoryGSTBilling
{
    static class Program
    {
        static readonly string[] FormNames = { "TranReportForm", "PurchaseReportForm", "AccReportForm", "Admin1Report", "AdminCompanyReportForm", "Admin3GSTForm" };

        [STAThread]
        static void Main(string[] args)
        {
            // The match is exact and case-sensitive, so "tranreportform" is rejected, and nothing
            // touches the database in that case.
            if (args.Length == 0 || Array.IndexOf(FormNames, args[0]) < 0)
            {
                Console.WriteLine("Start one of: " + string.Join(", ", FormNames));
                return;
            }
            OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select * from CompanyTab", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            // Only the first row is used; if CompanyTab is empty, both values stay "".
            if (reader.Read())
            {
                GlobalVariables.CompNameVar = reader[0].ToString();
                GlobalVariables.CompStateVar = reader["CompAdd2"].ToString();
            }
            Conn.Close();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The class is looked up by its namespace-qualified name and needs a public
            // parameterless constructor.
            Application.Run((Form)Activator.CreateInstance(Type.GetType("GeneralInventoryGSTBilling." + args[0])));
        }
    }
}
