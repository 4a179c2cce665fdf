/*
 * Opens the discharge detail screen for a fresh ship call in the database and checks what a user
 * sees there. It covers the read-only header, the submitted and pending import container grids,
 * the size and status summary, code-to-name lookups and the Exit button. Each test runs on its own
 * instance, so the constructor writes a new header row under a new call number before the test
 * body runs. Every row a test inserts is keyed by that number, and rows are never deleted: the
 * unique number alone keeps tests apart.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.SyriTia.Import_BaseClass;
using Xunit;
using static SolvoRio.SyriTia.Import.Tests.Screen;

namespace SolvoRio.SyriTia.Import.Tests
{
    public class DischargeDetailTests
    {
        readonly string scn = NewScn();

        // As Program.Main starts it for a ship call number.
        DischargeDetailFrm OpenCall() => Open(new DischargeDetailFrm(Import_ApplClass.FindUnique<CoprarHdr>(Fields => Fields.scn == scn)));

        // A ship call with a submitted and a pending import header, an export header, and items under each.
        DischargeDetailFrm OpenCallWithItems()
        {
            // The first ten characters of the call number serve as both the agent code and a
            // container type code, so the name lookups can be checked against names that carry the
            // same call number.
            string agent = scn.Substring(0, 10);
            Execute($"INSERT INTO master_trader VALUES ('{agent}', 'Agent {scn}')");
            Execute($"INSERT INTO master_conttype VALUES ('{agent}', 'Type {scn}')");
            // Statuses S and P split the two import headers between the submitted and pending
            // grids; the EXP header also has status S, so only its trx_type keeps its item out of
            // the import grids.
            Execute($@"INSERT INTO Web_CoprarHdr (scn, refno, agent, status, trx_type, submitted_date) VALUES
                ('{scn}', 'SUB', '{agent}', 'S', 'IMP', '2026-12-10 09:15'), ('{scn}', 'PEN', '{agent}', 'P', 'IMP', NULL),
                ('{scn}', 'EXP', '{agent}', 'S', 'EXP', '2026-12-10 09:15')");
            // Only SUBU0000001 uses the inserted type code; the others use GP. The export item is
            // a 20 E container, so counting it would turn the summary's 20 E 2 into 20 E 3.
            Execute($@"INSERT INTO CoprarItem (scn, refno, containerno, cont_size, cont_status, cont_type, gross_weight, gross_weight_unit) VALUES
                ('{scn}', 'SUB', 'SUBU0000001', '40', 'F', '{agent}', 22500, 'KGM'), ('{scn}', 'SUB', 'SUBU0000002', '20', 'E', 'GP', 2100, 'KGM'),
                ('{scn}', 'PEN', 'PENU0000001', '20', 'E', 'GP', 2000, 'KGM'), ('{scn}', 'PEN', 'PENU0000002', '20', 'F', 'GP', 9000, 'KGM'),
                ('{scn}', 'EXP', 'EXPU0000001', '20', 'E', 'GP', 2000, 'KGM')");
            return OpenCall();
        }

        public DischargeDetailTests()
        {
            // The header row must exist before OpenCall, since the form is built from the header
            // found by call number.
            Execute($@"INSERT INTO CoprarHdr VALUES ('{scn}', 'MV DISCHARGE', 'V9', '2026-12-11 08:30', '2026-12-09 00:00', '2026-12-13 00:00')");
        }

        [Fact]
        public void Header_shows_the_ship_call_read_only()
        {
            DischargeDetailFrm form = OpenCall();
            string[] names = { "txtSCN", "txtVessel", "txtVoyageNo", "txtETA", "txtOpenDate", "txtClosingDate" };
            // The ETA is compared with fixed text, while the open and closing dates below go
            // through DateTime.ToString and so follow the current culture.
            Assert.Equal(new[] { scn, "MV DISCHARGE", "V9", "11/12/2026 08:30" }, names.Take(4).Select(name => Find<TextEdit>(form, name).Text));
            Assert.Equal(new System.DateTime(2026, 12, 9).ToString(), Find<TextEdit>(form, "txtOpenDate").Text);
            Assert.Equal(new System.DateTime(2026, 12, 13).ToString(), Find<TextEdit>(form, "txtClosingDate").Text);
            // All six fields must be read-only, including the two dates checked separately.
            Assert.All(names, name => Assert.True(Find<TextEdit>(form, name).ReadOnly));
        }

        [Fact]
        public void Submitted_grid_lists_the_calls_submitted_import_containers()
        {
            DischargeDetailFrm form = OpenCallWithItems();
            var rows = Rows(Grid(form, "gridSubmittedList"));
            // Container numbers are sorted before comparing, so the grid's row order does not
            // matter.
            Assert.Equal(new[] { "SUBU0000001", "SUBU0000002" }, rows.Select(row => row["Container No"]).OrderBy(no => no));
            var row40 = rows.Single(row => row["Container No"] == "SUBU0000001");
            // Gross weight is shown with three decimals and then its unit code, as in 22500.000
            // KGM.
            Assert.Equal(new[] { "40", "F", "22500.000 KGM" }, new[] { row40["Size"], row40["Status"], row40["Gross Weight"] });
            Assert.Equal(new System.DateTime(2026, 12, 10, 9, 15, 0).ToString(), row40["Submitted Date"]);
        }

        [Fact]
        public void Pending_grid_lists_the_calls_unsubmitted_import_containers()
        {
            DischargeDetailFrm form = OpenCallWithItems();
            // Only PEN items appear; the SUB and EXP items of the same call are left out.
            Assert.Equal(new[] { "PENU0000001", "PENU0000002" }, Rows(Grid(form, "gridPendingList")).Select(row => row["Container No"]).OrderBy(no => no));
        }

        [Fact]
        public void Summary_counts_import_containers_by_size_and_status()
        {
            DischargeDetailFrm form = OpenCallWithItems();
            // Counts over the four import items: SUBU0000002 and PENU0000001 give 20 E 2,
            // PENU0000002 gives 20 F 1, SUBU0000001 gives 40 F 1; the export item is not counted.
            Assert.Equal(new[] { "20 E 2", "20 F 1", "40 F 1" }, Rows(Grid(form, "gridSumListing")).Select(row => $"{row["Size"]} {row["Status"]} {row["Total"]}").OrderBy(row => row));
        }

        [Fact]
        public void Agent_and_type_codes_show_as_their_names()
        {
            DischargeDetailFrm form = OpenCallWithItems();
            var submitted = Rows(Grid(form, "gridSubmittedList")).Single(row => row["Container No"] == "SUBU0000001");
            // The Agent and Type columns show the names from master_trader and master_conttype,
            // not the stored codes.
            Assert.Equal(new[] { $"Agent {scn}", $"Type {scn}" }, new[] { submitted["Agent"], submitted["Type"] });
            // Every pending row has the same agent, so checking the first row is enough.
            Assert.Equal($"Agent {scn}", Rows(Grid(form, "gridPendingList")).First()["Agent"]);
        }

        [Fact]
        public void A_call_with_no_items_shows_empty_grids()
        {
            DischargeDetailFrm form = OpenCall();
            // A header without items still opens, and each of the three grids has zero rows.
            Assert.All(new[] { "gridSubmittedList", "gridPendingList", "gridSumListing" }, name => Assert.Empty(Rows(Grid(form, name))));
        }

        [Fact]
        public void Exit_closes_the_screen()
        {
            DischargeDetailFrm form = OpenCall();
            Click(Find<Button>(form, "btnExit"));
            // Closing a shown, non-modal form disposes it, so IsDisposed confirms that Exit closed
            // the screen.
            Assert.True(form.IsDisposed);
        }
    }
}
