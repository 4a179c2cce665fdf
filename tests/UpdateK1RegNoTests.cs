/*
 * Checks the screen that sets K1 numbers on a ship call's import containers. It covers picking the
 * call through the look-up dialog, filtering the call's items into the grid, and saving typed
 * numbers to ImportItem and gatepass. OpenWithItems inserts three items under two booking
 * references, gives only the first a gate pass, and filters the screen to them. Tests then type
 * into the grid with Type and read the saved values back with Value. Click catches the dialogs
 * raised by Save, and the tests check them by caption.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.SyriTia.Utilities;
using Xunit;
using static SolvoRio.SyriTia.Import.Tests.Screen;

namespace SolvoRio.SyriTia.Import.Tests
{
    public class UpdateK1RegNoTests
    {
        readonly string scn = NewScn();

        UpdateK1RegNo_Form OpenWithItems()
        {
            // Three items on two booking references; the Filter test expects all three, so the
            // grid lists items by call number whatever their reference.
            Execute($@"INSERT INTO ImportItem (scn, refno, containerno, cylocation, contStatus, contType, size, tonnage) VALUES
                ('{scn}', 'R1', 'AAAU0000001', 'A01', 'F', 'GP', '20', 20.5), ('{scn}', 'R1', 'AAAU0000002', 'A02', 'E', 'HC', '40', 4),
                ('{scn}', 'R2', 'AAAU0000003', 'A03', 'F', 'GP', '20', 18)");
            // Only AAAU0000001 has a gate pass row, so Save can be checked both with and without
            // one.
            Execute($"INSERT INTO gatepass (scn, BookRefNo, containerno) VALUES ('{scn}', 'R1', 'AAAU0000001')");
            UpdateK1RegNo_Form form = Open(new UpdateK1RegNo_Form());
            // Setting EditValue directly skips the look-up dialog, which only the two look-up
            // tests open.
            Find<ButtonEdit>(form, "LookUpSCN").EditValue = scn;
            Click(Find<Button>(form, "btnFilter"));
            return form;
        }

        /// <summary>
        /// The button inside the ButtonEdit opens the ship call look-up dialog.
        /// </summary>
        static Button LookUpButton(Form form) => Find<ButtonEdit>(form, "LookUpSCN").Controls.OfType<Button>().Single();

        [Fact]
        public void Opening_lists_the_ship_calls_in_the_look_up()
        {
            Execute($"INSERT INTO master_scn (internal_scn, vsl_name, voy_no) VALUES ('{scn}', 'MV LISTED', 'V1')");
            UpdateK1RegNo_Form form = Open(new UpdateK1RegNo_Form());
            Click(LookUpButton(form), dialog =>
            {
                // The look-up lists master_scn rows, with the internal call number as Code and the
                // vessel name as Name.
                Assert.Contains(Rows(Find<DataGridView>(dialog, "gridLookUp")), row => row["Code"] == scn && row["Name"] == "MV LISTED");
                dialog.Close();
            });
        }

        [Fact]
        public void Picking_a_ship_call_fills_the_header_and_cancel_leaves_it()
        {
            Execute($"INSERT INTO master_scn (internal_scn, vsl_name, voy_no, eta, etd) VALUES ('{scn}', 'MV PICKED', 'V7', '2026-12-11 08:00', '2026-12-12 18:00')");
            UpdateK1RegNo_Form form = Open(new UpdateK1RegNo_Form());
            // Cancel must leave the header untouched, so the vessel field stays empty.
            Click(LookUpButton(form), dialog => Find<Button>(dialog, "btnCancel").PerformClick());
            Assert.Equal("", Find<TextEdit>(form, "hdrVessel").Text);

            Click(LookUpButton(form), dialog =>
            {
                DataGridView grid = Find<DataGridView>(dialog, "gridLookUp");
                // The row is picked by making one of its cells current, and then OK is pressed.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells["Code"].Value == scn).Cells[0];
                Find<Button>(dialog, "btnOK").PerformClick();
                // After OK, the look-up reports a selection through bSelected.
                Assert.True(((LookUpFrm)dialog).bSelected);
            });
            // OK copies the call number, vessel and voyage from master_scn into the header fields.
            Assert.Equal(new[] { scn, "MV PICKED", "V7" }, new[] { "LookUpSCN", "hdrVessel", "hdrVoyage" }.Select(name => Find<TextEdit>(form, name).Text));
            Assert.Equal(new System.DateTime(2026, 12, 11, 8, 0, 0).ToString(), Find<TextEdit>(form, "hdrETA").Text);
            Assert.Equal(new System.DateTime(2026, 12, 12, 18, 0, 0).ToString(), Find<TextEdit>(form, "hdrETD").Text);
        }

        [Fact]
        public void Filter_shows_just_that_ship_calls_items()
        {
            UpdateK1RegNo_Form form = OpenWithItems();
            // A second Filter with the same call must still give three rows, not six.
            Click(Find<Button>(form, "btnFilter"));
            DataGridView grid = Grid(form, "dbGridSCN");
            Assert.Equal(new[] { "AAAU0000001", "AAAU0000002", "AAAU0000003" }, Rows(grid).Select(row => row["Container No"]).OrderBy(no => no));
            Assert.Equal("F", Rows(grid).First(row => row["Container No"] == "AAAU0000001")["Status"]);
            // The label inside the grid's container counts the rows shown.
            Assert.Equal("Total Container : 3", Find<Control>(form, "dbGridSCN").Controls.OfType<Label>().Single().Text);

            string other = NewScn();
            Execute($"INSERT INTO ImportItem (scn, containerno) VALUES ('{other}', 'BBBU0000001')");
            Find<ButtonEdit>(form, "LookUpSCN").EditValue = other;
            Click(Find<Button>(form, "btnFilter"));
            // Filtering another call replaces the rows, so only its single item remains.
            Assert.Equal(new[] { "BBBU0000001" }, Rows(grid).Select(row => row["Container No"]));
        }

        [Fact]
        public void Save_writes_typed_K1_numbers_to_the_items_and_their_gate_pass()
        {
            UpdateK1RegNo_Form form = OpenWithItems();
            DataGridView grid = Grid(form, "dbGridSCN");
            // The numbers are typed in reverse order and in lower case. The second call leaves the
            // cell for AAAU0000001 still in edit, so Save has to pick up the pending edit.
            Type(grid, "AAAU0000002", "k1-second");
            Type(grid, "AAAU0000001", "k1-first");

            var dialogs = Click(Find<Button>(form, "SaveSCNButton"));

            // Exactly one dialog, with an empty caption, follows a successful save.
            Assert.Equal("", Assert.Single(dialogs).Text);
            // Numbers are stored in upper case, both on the item and, as CustomNo, on its gate
            // pass.
            Assert.Equal("K1-FIRST", Value($"SELECT CustomK1No FROM ImportItem WHERE scn = '{scn}' AND containerno = 'AAAU0000001'"));
            Assert.Equal("K1-FIRST", Value($"SELECT CustomNo FROM gatepass WHERE scn = '{scn}' AND containerno = 'AAAU0000001'"));
            // No gate pass: the item is saved all the same.
            Assert.Equal("K1-SECOND", Value($"SELECT CustomK1No FROM ImportItem WHERE scn = '{scn}' AND containerno = 'AAAU0000002'"));
            // An item left blank stays NULL.
            Assert.Equal(System.DBNull.Value, Value($"SELECT CustomK1No FROM ImportItem WHERE scn = '{scn}' AND containerno = 'AAAU0000003'"));
        }

        [Fact]
        public void Save_with_no_K1_number_typed_writes_nothing()
        {
            // Before any Filter, and after it with nothing typed.
            Assert.Empty(Click(Find<Button>(Open(new UpdateK1RegNo_Form()), "SaveSCNButton")));
            UpdateK1RegNo_Form form = OpenWithItems();
            Assert.Empty(Click(Find<Button>(form, "SaveSCNButton")));
            // COUNT skips NULLs, and MySQL returns it as a 64-bit integer, hence 0L when no K1
            // number was written.
            Assert.Equal(0L, Value($"SELECT COUNT(CustomK1No) FROM ImportItem WHERE scn = '{scn}'"));
        }

        [Fact]
        public void Save_that_fails_on_the_gate_pass_reports_the_error_not_success()
        {
            UpdateK1RegNo_Form form = OpenWithItems();
            Type(Grid(form, "dbGridSCN"), "AAAU0000002", "k1-second");
            // With the table renamed, the statement against gatepass fails, even though
            // AAAU0000002 has no gate pass row.
            Execute("RENAME TABLE gatepass TO gatepass_down");
            try
            {
                // An ERROR dialog comes first, then one captioned Save.
                Assert.Equal(new[] { "ERROR", "Save" }, Click(Find<Button>(form, "SaveSCNButton")).Select(dialog => dialog.Text));
            }
            finally
            {
                // Restores the table so that later tests, which run one at a time against the same
                // database, find it.
                Execute("RENAME TABLE gatepass_down TO gatepass");
            }
        }

        [Fact]
        public void Exit_closes_the_screen()
        {
            UpdateK1RegNo_Form form = Open(new UpdateK1RegNo_Form());
            Click(Find<Button>(form, "ButtonExit"));
            Assert.True(form.IsDisposed);
        }

        // Pastes into the row's K1 No cell and leaves it in edit, as a user may before clicking Save.
        static void Type(DataGridView grid, string containerNo, string text)
        {
            // Focus goes to the grid first, as it would for a user clicking into a cell.
            grid.Focus();
            // gridColumn7 holds the container number; the K1 cell of the matching row becomes
            // current.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => (string)row.Cells["gridColumn7"].Value == containerNo).Cells["CustomK1No"];
            // BeginEdit(true) selects the cell's text, so the paste replaces whatever was there.
            grid.BeginEdit(true);
            ((TextBox)grid.EditingControl).Paste(text);
        }
    }
}
