/*
 * Runs SQL against the database named by the SYRITIA_DB connection string and drives Windows Forms
 * screens in-process. It can show a form, find controls by name, read grid rows as displayed text,
 * and click buttons while catching any modal dialogs they open. Tests run one at a time because
 * they share one database and the process-wide list of open forms that Click scans.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolvoRio.SyriTia.Import.Tests
{
    // Drives a screen as a user would: its controls by name, its grids as shown, its dialogs.
    static class Screen
    {
        /// <summary>
        /// A T followed by the first 12 hex digits of a new GUID, 13 characters in all, so each
        /// call gives a fresh number.
        /// </summary>
        public static string NewScn() => "T" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Runs a statement and discards the scalar result.
        /// </summary>
        public static void Execute(string sql) => Value(sql);

        /// <summary>
        /// Each call opens its own connection and closes it on return, so statements run one by one
        /// with no shared transaction. The result is the first column of the first row, DBNull for
        /// a NULL, or null when no row comes back.
        /// </summary>
        public static object Value(string sql)
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["SYRITIA_DB"].ConnectionString))
            {
                connection.Open();
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }

        public static T Open<T>(T form) where T : Form
        {
            // DoEvents lets the messages queued by Show, such as Load, run before the test looks
            // at the controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches all nested controls; Single throws when the name matches no control or more
        /// than one.
        /// </summary>
        public static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// The named control is a container, and its single direct DataGridView child holds the
        /// rows.
        /// </summary>
        public static DataGridView Grid(Control form, string name) => Find<Control>(form, name).Controls.OfType<DataGridView>().Single();

        // The shown text of each row, by column header.
        public static List<Dictionary<string, string>> Rows(DataGridView grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(row => grid.Columns.Cast<DataGridViewColumn>()
                .ToDictionary(column => column.HeaderText, column => Convert.ToString(row.Cells[column.Index].FormattedValue))).ToList();

        // Clicks the control; each dialog it opens is handed to onDialog, which must close it.
        public static List<Form> Click(Button button, Action<Form> onDialog = null)
        {
            // Dialogs in the order they were seen.
            List<Form> dialogs = new List<Form>();
            // A modal dialog holds PerformClick inside its own message loop, but a Windows Forms
            // timer still ticks in that loop. The handler can therefore find the dialog and close
            // it, letting the click return.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Skipping forms already handled keeps a dialog that is still closing from being
                // handed over a second time.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && !dialogs.Contains(form));
                if (dialog == null)
                    return;
                dialogs.Add(dialog);
                // Lets the dialog finish loading before onDialog looks at it.
                Application.DoEvents();
                (onDialog ?? (form => form.Close()))(dialog);
            };
            timer.Start();
            // Focus moves to the button first, as with a real click, so the control that had focus
            // can leave, such as a grid cell still in edit.
            button.Focus();
            button.PerformClick();
            // Once the click has returned, no further dialog is looked for; the last DoEvents
            // handles messages the click left queued, such as a form closing.
            timer.Dispose();
            Application.DoEvents();
            return dialogs;
        }
    }
}
