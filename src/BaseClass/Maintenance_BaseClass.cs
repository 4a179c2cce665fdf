/*
 * Reads master reference data from the KPCeGateWay_DB database. Maintenance_ApplClass.FindByFilter
 * opens a fresh MaintenanceLayerDataContext for each call and runs the caller's filter against the
 * table mapped to T. It returns a list that no longer needs the connection, or an empty list when
 * nothing matches. The master_* classes are row shapes mapped by property name.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.MySql;

namespace SolvoRio.SyriTia.Maintenance_BaseClass
{
    public static class Maintenance_TableInfo
    {
        /// <summary>
        /// This is looked up on each access, so a missing config entry throws
        /// NullReferenceException when the first query is built.
        /// </summary>
        public static string KPCeGateWay_DB => ConfigurationManager.ConnectionStrings["KPCeGateWay_DB"].ConnectionString;
    }

    public class MaintenanceLayerDataContext : DataConnection
    {
        public MaintenanceLayerDataContext(string connectionString)
            : base(new DataOptions().UseMySql(connectionString, MySqlVersion.MariaDB10, MySqlProvider.MySqlConnector)) { }

        public ITable<master_scn> master_scns => this.GetTable<master_scn>();
    }

    public class master_scn
    {
        public string internal_scn { get; set; }
        public string scn_no { get; set; }
        public string vsl_name { get; set; }
        public string voy_no { get; set; }
        public DateTime? eta { get; set; }
        public DateTime? etd { get; set; }
        public DateTime? open_date { get; set; }
        public DateTime? closing_date { get; set; }
    }

    /// <summary>
    /// These three share the code/name shape that RefTable_SetLookup binds by property name, so
    /// renaming either property breaks the look-up editors.
    /// </summary>
    public class master_port { public string code { get; set; } public string name { get; set; } }
    public class master_trader { public string code { get; set; } public string name { get; set; } }
    public class master_conttype { public string code { get; set; } public string name { get; set; } }

    public static class Maintenance_ApplClass
    {
        public static List<T> FindByFilter<T>(Expression<Func<T, bool>> filter) where T : class
        {
            using (MaintenanceLayerDataContext db = new MaintenanceLayerDataContext(Maintenance_TableInfo.KPCeGateWay_DB))
                return db.GetTable<T>().Where(filter).ToList();
        }
    }
}

namespace SolvoRio.SyriTia.Maintenance_BaseClass.LinqHelpers { }
