/*
 * Reads import-side tables from the SYRITIA_DB database and flattens row objects into DataTables.
 * Each Import_ApplClass query opens its own ImportLayerDataContext from the configured connection
 * string. It then runs the caller's filter as a LINQ-to-DB query against the table mapped to T,
 * materialises the result and disposes the connection before returning, so the returned objects no
 * longer hold a connection. The row classes are matched to columns by property name.
 * ConvertDataTable turns a sequence of any of them into a DataTable whose columns follow T's
 * public properties.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.MySql;

namespace SolvoRio.SyriTia.Import_BaseClass
{
    public static class Import_TableInfo
    {
        /// <summary>
        /// This is read on every access, so a missing SYRITIA_DB entry in the config file gives a
        /// null entry and throws NullReferenceException at the first query, not at start-up.
        /// </summary>
        public static string SYRITIA_DB => ConfigurationManager.ConnectionStrings["SYRITIA_DB"].ConnectionString;
    }

    public class ImportLayerDataContext : DataConnection
    {
        public ImportLayerDataContext(string connectionString)
            : base(new DataOptions().UseMySql(connectionString, MySqlVersion.MariaDB10, MySqlProvider.MySqlConnector)) { }

        /// <summary>
        /// Each access builds a new query root over this same connection, so these are only valid
        /// while the context is undisposed.
        /// </summary>
        public ITable<CoprarItem> CoprarItems => this.GetTable<CoprarItem>();
        public ITable<Web_CoprarHdr> Web_CoprarHdrs => this.GetTable<Web_CoprarHdr>();
        public ITable<ImportItem> ImportItems => this.GetTable<ImportItem>();
    }

    public class CoprarHdr
    {
        public string scn { get; set; }
        public string vesselname { get; set; }
        public string voyno { get; set; }
        public DateTime? eta { get; set; }
        public DateTime? open_date { get; set; }
        public DateTime? closing_date { get; set; }
    }

    public class Web_CoprarHdr
    {
        public string scn { get; set; }
        public string refno { get; set; }
        public string agent { get; set; }
        public string status { get; set; }
        public string trx_type { get; set; }
        public DateTime? submitted_date { get; set; }
    }

    public class CoprarItem
    {
        public string scn { get; set; }
        public string refno { get; set; }
        public string containerno { get; set; }
        public string cont_size { get; set; }
        public string cont_status { get; set; }
        public string cont_type { get; set; }
        public string seal_no { get; set; }
        public decimal? gross_weight { get; set; }
        public string gross_weight_unit { get; set; }
        public bool? isDG { get; set; }
        public string DG_Remark { get; set; }
        public string @operator { get; set; }
        public string imo { get; set; }
        public string unno { get; set; }
        public string dg_class { get; set; }
        public bool? transhipment { get; set; }
        public decimal? temperature { get; set; }
        public bool? restow { get; set; }
        public bool? customs { get; set; }
        public bool? fumigation { get; set; }
        public bool? stuffing { get; set; }
    }

    public class ImportItem
    {
        public string scn { get; set; }
        public string refno { get; set; }
        public string containerno { get; set; }
        public string CustomK1No { get; set; }
        public string cylocation { get; set; }
        public string contStatus { get; set; }
        public string contType { get; set; }
        public string size { get; set; }
        public decimal? tonnage { get; set; }
    }

    public static class Import_ApplClass
    {
        /// <summary>
        /// The filter is translated to SQL, so it may use only members LINQ-to-DB can map to
        /// columns; when nothing matches the result is an empty list.
        /// </summary>
        public static List<T> FindByFilter<T>(Expression<Func<T, bool>> filter) where T : class
        {
            using (ImportLayerDataContext db = new ImportLayerDataContext(Import_TableInfo.SYRITIA_DB))
                return db.GetTable<T>().Where(filter).ToList();
        }

        /// <summary>
        /// This gives the first matching row in whatever order the database returns, or null when
        /// none matches, and extra matches are dropped silently. Program passes the result straight
        /// to DischargeDetailFrm, so an unknown scn reaches that form as null.
        /// </summary>
        public static T FindUnique<T>(Expression<Func<T, bool>> filter) where T : class
        {
            using (ImportLayerDataContext db = new ImportLayerDataContext(Import_TableInfo.SYRITIA_DB))
                return db.GetTable<T>().Where(filter).FirstOrDefault();
        }
    }

    public static class ConvertDataTable
    {
        // One column a property of T; rowDelegate is the callers' row hook, the properties give the values.
        public static DataTable ToADOTable<T>(IEnumerable<T> rows, Func<T, object[]> rowDelegate, string tableName)
        {
            DataTable table = new DataTable(tableName);
            // The same props array drives both the column loop and the cell loop, so each cell
            // lands in its own column whatever order GetProperties returns.
            PropertyInfo[] props = typeof(T).GetProperties();
            foreach (PropertyInfo prop in props)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            foreach (T row in rows)
                table.Rows.Add(props.Select(prop => prop.GetValue(row, null) ?? DBNull.Value).ToArray());
            return table;
        }
    }
}
