/*
 * Gives the program raw SQL access to MySQL through a shared DBMethods instance.
 * OpenSystem_DBConnection must run first: it reads a named connection string from the application
 * configuration, stores it in DBMethods and probes each listed table. After that, GetTableRecords
 * and DBExecuteNonQuery each open their own connection from that string. RA_DBColumn unwraps
 * column values that may be DBNull, and RA_DisplayFields puts a value into a DevExpress text
 * editor and sets whether it can be edited.
 */
using System;
using System.Configuration;
using System.Data;
using DevExpress.XtraEditors;
using MySqlConnector;

namespace SolvoRio.Library.DBLayer
{
    // Raw-SQL access to the database that Open_Connection points it at.
    public class DBMethods
    {
        /// <summary>
        /// Every query here builds a new connection from this string, so it must be set before any
        /// query runs.
        /// </summary>
        internal string ConnectionString;

        // Fills the named table of the data set with the query's rows, replacing those it held.
        public bool GetTableRecords(string tableName, string sql, ref DataSet dataSet)
        {
            try
            {
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, ConnectionString))
                {
                    // Clearing keeps the table's columns but drops its old rows; without it, Fill
                    // would add the new rows to the old ones.
                    if (dataSet.Tables.Contains(tableName))
                        dataSet.Tables[tableName].Clear();
                    adapter.Fill(dataSet, tableName);
                }
                return true;
            }
            catch (MySqlException)
            {
                // Only MySQL errors become false; any other exception, such as one from a null
                // data set, reaches the caller.
                return false;
            }
        }

        /// <summary>
        /// Returns the number of affected rows and lets every exception reach the caller.
        /// </summary>
        public int DBExecuteNonQuery(string sql)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }

    public static class Open_Connection
    {
        // Points dbMethods at the named connection string; false when it or one of the tables can't be opened.
        public static bool OpenSystem_DBConnection(string connectionName, ref DBMethods dbMethods, string[] tables)
        {
            try
            {
                // A name missing from the configuration gives null here, so the property access
                // throws and the method returns false.
                dbMethods.ConnectionString = ConfigurationManager.ConnectionStrings[connectionName].ConnectionString;
                using (MySqlConnection connection = new MySqlConnection(dbMethods.ConnectionString))
                {
                    connection.Open();
                    foreach (string table in tables)
                        new MySqlCommand("Select * from " + table + " where 1 = 0", connection).ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public static class RA_DBColumn<T>
    {
        // The column's value, or defaultValue when it is null.
        public static T FormatValue(object value, T defaultValue)
        {
            // The cast only unboxes, so T must match the column's runtime type: an Int64 value
            // read with T = int throws InvalidCastException.
            return value == null || value is DBNull ? defaultValue : (T)value;
        }
    }

    public static class Default_Value
    {
        public static readonly DateTime DateValue = new DateTime(1900, 1, 1);
    }
}

namespace SolvoRio.Library.Resources
{
    public enum Editable { Enable, Disable }

    public static class RA_DisplayFields
    {
        public static void InputValue(TextEdit edit, object value, Editable editable)
        {
            edit.EditValue = value;
            edit.Properties.ReadOnly = editable == Editable.Disable;
        }
    }
}

namespace SolvoRio.Library.UI { }
