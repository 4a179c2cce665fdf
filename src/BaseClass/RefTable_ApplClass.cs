/*
 * Each public method loads a whole master table into the editor's DataSource. It also hands the
 * caller, through the ref parameter, an IQueryable over that same table for further querying.
 */
using System.Linq;
using LinqToDB;
using DevExpress.XtraEditors.Repository;
using SolvoRio.SyriTia.Maintenance_BaseClass;

namespace SolvoRio.SyriTia.RefTable_ApplClass
{
    // Fills a look-up editor from a reference table, so a code shows as its name.
    public static class RefTable_SetLookup
    {
        public static void Port(RepositoryItemLookUpEdit lookUp, ref IQueryable query) { query = SetLookup<master_port>(lookUp); }

        public static void Trader(RepositoryItemLookUpEdit lookUp, ref IQueryable query) { query = SetLookup<master_trader>(lookUp); }

        public static void ContType(RepositoryItemLookUpEdit lookUp, ref IQueryable query) { query = SetLookup<master_conttype>(lookUp); }

        static IQueryable SetLookup<T>(RepositoryItemLookUpEdit lookUp) where T : class
        {
            // The context stays open so the returned query can still run later; ToList reads the
            // whole table once now, and each later enumeration of the query runs again.
            IQueryable<T> table = new MaintenanceLayerDataContext(Maintenance_TableInfo.KPCeGateWay_DB).GetTable<T>();
            lookUp.DataSource = table.ToList();
            // These strings are resolved against T's properties, so T must expose code and name.
            lookUp.ValueMember = "code";
            lookUp.DisplayMember = "name";
            return table;
        }
    }
}

namespace SolvoRio.SyriTia.RefTable_ApplClass.LinqHelpers { }
