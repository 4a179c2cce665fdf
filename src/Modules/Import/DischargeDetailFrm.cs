/*
 * Part of an XtraForm that shows discharge details. It binds the port, trader and container-type
 * lookup editors to shared reference queries, and fills a server-mode summary grid that counts the
 * current header's import container items by size and status. It also formats weight cells and
 * disposes the designer components. LoadSummaryInfo reads MyCoprarHdr, so that header must be set
 * before it runs.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.SyriTia.Import_BaseClass;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Linq;
using SolvoRio.SyriTia;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using System.Linq.Expressions;
using SolvoRio.SyriTia.Import;

namespace SolvoRio.SyriTia.Import
{
    public partial class DischargeDetailFrm : XtraForm
    {
        void LoadRefTable()
        {

            // Both port lookups, and likewise both trader lookups, receive the same query field by
            // ref, so the second call sees whatever the first left in that field.
            SyriTia.RefTable_ApplClass.RefTable_SetLookup.Port(repositoryItemLookUpPort, ref port_query);
            SyriTia.RefTable_ApplClass.RefTable_SetLookup.Port(repositoryItemLookUpPOD1, ref port_query);
            SyriTia.RefTable_ApplClass.RefTable_SetLookup.Trader(repositoryItemLookUpSA, ref trader_query);
            SyriTia.RefTable_ApplClass.RefTable_SetLookup.Trader(repositoryItemLookUpSA1, ref trader_query);
            SyriTia.RefTable_ApplClass.RefTable_SetLookup.ContType(repositoryItemLookUpContType, ref conttype_query);
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {

            }
        }

        private void LoadSummaryInfo()
        {
            try
            {
                
                ImportLayerDataContext dt = new ImportLayerDataContext(Import_TableInfo.SYRITIA_DB);

                // Items are joined to headers on the composite scn+refno key, kept only for the
                // current header's scn with trx_type "IMP", then counted per size/status; e.g.
                // three 20/F items and one 40/E item give two rows with counts 3 and 1.
                var import_coprarsumm = from row in dt.CoprarItems
                                        join hdr in dt.Web_CoprarHdrs on new {row.scn,row.refno} equals new { hdr.scn,hdr.refno}
                                        where (row.scn == MyCoprarHdr.scn) && (hdr.trx_type == "IMP")
                                        group row by new { row.cont_size, row.cont_status} into grp
                                        orderby grp.Key.cont_size
                                        select new
                                        {
                                            CONT_SIZE = grp.Key.cont_size,
                                            CONT_STATUS = grp.Key.cont_status,
                                            total_qty = grp.Count()
                                        };


                linqServerModeSource2.QueryableSource = import_coprarsumm;
                // Neither grouping column is unique alone, so the server-mode key combines both.
                linqServerModeSource2.KeyExpression = "CONT_SIZE;CONT_STATUS";
                gridSumListing.DataSource = linqServerModeSource2;
            }
            catch (Exception err)
            {
                // Any failure while building or binding the query is reported, and the grid keeps
                // its previous source.
                MessageBox.Show("Error " + err.Message);
            }
        }


        private void gridViewSumList_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            string strFieldName = e.Column.FieldName;
            switch (strFieldName)
            {

                case "total_grossweight":
                    Decimal m_qty = Convert.ToDecimal(e.Value);
                    // Rounds to four places and appends the unit, e.g. 12.345678 shows as "12.3457
                    // TNE"; a null value converts to 0.
                    e.DisplayText = Math.Round(m_qty, 4) + " TNE";
                    break;

                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
