/*
 * Declares a MariaDB connection class for gate-pass data, opened through MySqlConnector, and the
 * gatepass row shape holding scn, a booking reference, a container number and a customs number.
 */
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.MySql;

namespace SolvoRio.SyriTia.GatePass_BaseClass
{
    public class GatePass_LayerDataContext : DataConnection
    {
        public GatePass_LayerDataContext(string connectionString)
            : base(new DataOptions().UseMySql(connectionString, MySqlVersion.MariaDB10, MySqlProvider.MySqlConnector)) { }
    }

    public class gatepass
    {
        public string scn { get; set; }
        public string BookRefNo { get; set; }
        public string containerno { get; set; }
        public string CustomNo { get; set; }
    }
}

namespace SolvoRio.SyriTia.GatePass_BaseClass.LinqHelpers { }
