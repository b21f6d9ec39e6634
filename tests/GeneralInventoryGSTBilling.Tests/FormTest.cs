/*
 * Gives each test a fresh SQLite database file built from schema.sql, points the program's
 * GlobalVariables at it, and drives forms through controls found by name. Show records each form
 * so Dispose can dispose it and delete the file, while Rows, Headers and Print read back what a
 * button produced. Tests run one at a time, because they share the static GlobalVariables and the
 * desktop report file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneralInventoryGSTBilling.Tests
{
    // Each test gets its own database made from Data/schema.sql, and shows its forms as the program does.
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Day1 and Day2 are 1 and 2 May 2024; bills dated 3 May fall just outside this range.
        /// </summary>
        protected static readonly DateTime Day1 = new DateTime(2024, 5, 1), Day2 = new DateTime(2024, 5, 2);
        protected static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        readonly string dbPath = Path.GetTempFileName();
        readonly List<Form> forms = new List<Form>();

        protected FormTest()
        {
            // The program's forms read their connection from this static string, whose Data Source
            // is the same temp file that Execute writes.
            GlobalVariables.ConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath;
            GlobalVariables.CompNameVar = "Sri Traders";
            // This base constructor runs before a subclass's, so the tables exist by the time the
            // subclass inserts its rows.
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        }

        protected void Execute(string sql)
        {
            // Each call opens and closes its own connection, so none stays open while a form reads
            // the file.
            using (var conn = new SqliteConnection("Data Source=" + dbPath))
            {
                conn.Open();
                using (var cmd = new SqliteCommand(sql, conn))
                    cmd.ExecuteNonQuery();
            }
        }

        protected T Show<T>() where T : Form, new()
        {
            var form = new T();
            forms.Add(form);
            // Show raises Load, so whatever Load fills in is there when this returns.
            form.Show();
            return form;
        }

        protected T Show<T>(DateTime from, DateTime to) where T : Form, new()
        {
            T form = Show<T>();
            // Dates set after Load replace any defaults it chose.
            SetDates(form, from, to);
            return form;
        }

        protected static void SetDates(Form form, DateTime from, DateTime to)
        {
            Control<DateTimePicker>(form, "dateTimePicker1").Value = from;
            Control<DateTimePicker>(form, "dateTimePicker2").Value = to;
        }

        protected static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static void Click(Form form, string button)
        {
            Control<Button>(form, button).PerformClick();
        }

        // The form's own handler for a click on a grid cell
        protected static void ClickCell(Form form, int row)
        {
            MethodInfo handler = form.GetType().GetMethod("DataGridView1_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // IgnoreCase lets the name match however the handler was cased; the event names column
            // 0 of the given row.
            handler.Invoke(form, new object[] { Control<DataGridView>(form, "dataGridView1"), new DataGridViewCellEventArgs(0, row) });
        }

        // The grid's rows as text, without the row for new entries
        protected static List<string[]> Rows(Form form)
        {
            DataGridView grid = Control<DataGridView>(form, "dataGridView1");
            // Cells are read by Value, not FormattedValue, so assertions see what each form
            // stored.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, CultureInfo.InvariantCulture)).ToArray())
                .ToList();
        }

        protected static string[] Headers(Form form)
        {
            return Control<DataGridView>(form, "dataGridView1").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
        }

        // Clicks the button and closes the message box it shows; returns the message
        protected static string ClickForMessage(Form form, string button)
        {
            string message = null;
            // MessageBox.Show runs its own modal loop that keeps pumping messages, so Tick still
            // fires every 100 ms during the click and closes the box; message stays null if none
            // opens.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
                if (box == null) return;
                // Mono's message box keeps its text in a private field
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            Click(form, button);
            timer.Dispose();
            return message;
        }

        // B: 1 April of this financial year; - and +: first of the previous or next month; C: today
        protected static void AssertDateButtons(Form form)
        {
            DateTimePicker from = Control<DateTimePicker>(form, "dateTimePicker1");
            // Starting from 1 May 2024, - gives 1 April and two presses of + give 1 June; B
            // pressed in February 2025 would give 1 April 2024.
            Click(form, "buttonMm");
            Assert.Equal(new DateTime(2024, 4, 1), from.Value);
            Click(form, "buttonMp");
            Click(form, "buttonMp");
            Assert.Equal(new DateTime(2024, 6, 1), from.Value);
            Click(form, "buttonB1");
            DateTime today = DateTime.Today;
            Assert.Equal(new DateTime(today.Month < 4 ? today.Year - 1 : today.Year, 4, 1), from.Value);
            Click(form, "buttonC1");
            // Only the date part is compared, so a time of day in the picker does not matter.
            Assert.Equal(today, from.Value.Date);
        }

        // Print writes the report and hands it to xdg-open; null when it writes none
        protected static string Print(Form form, string button)
        {
            string file = Path.Combine(Desktop, "cyretiareport.htm");
            // Deleting first keeps a report left by an earlier test from being read as this one's.
            File.Delete(file);
            Click(form, button);
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
            File.Delete(dbPath);
        }
    }
}
