/*
 * LoadData fills the discharge detail form for the SCN held in MyCoprarHdr. It first shows header
 * values taken from CoprarHdr rows with that scn, then reads master_scn rows for the same number.
 * It then builds two queries that join CoprarItems to Web_CoprarHdrs and binds them to two grids
 * through server-mode sources. The first grid gets containers whose header status is "S", the
 * second gets those with any other status, and both are limited to trx_type "IMP". MyCoprarHdr
 * must be set before LoadData runs, since every query filters on its scn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;

using SolvoRio.SyriTia.Import_BaseClass;
using SolvoRio.SyriTia.Maintenance_BaseClass;
using SolvoRio.SyriTia.RefTable_ApplClass;
using SolvoRio.Library.Resources;
using SolvoRio.Library.DBLayer;
using SolvoRio.SyriTia.Utilities;

namespace SolvoRio.SyriTia.Import
{
    public partial class DischargeDetailFrm : DevExpress.XtraEditors.XtraForm
    {       
        #region <-- Initialization -->

        private void LoadData()
        {
            txtSCN.Text = MyCoprarHdr.scn;

            // The null check below means a null result simply leaves the header fields as they
            // were.
            List<CoprarHdr> MyCoprarHdrs = Import_ApplClass.FindByFilter<CoprarHdr>(Fields => Fields.scn == MyCoprarHdr.scn);
            if (MyCoprarHdrs != null)
            {
                // more value..
                foreach (CoprarHdr MyInner in MyCoprarHdrs)
                {
                    // The eta goes through FormatValue with Default_Value.DateValue as its
                    // default, so the result can be formatted as a DateTime before it is shown.
                    string RefETA = RA_DBColumn<DateTime>.FormatValue(MyInner.eta, Default_Value.DateValue).ToString("dd/MM/yyyy hh:mm");
                    // Each pass of the loop writes to the same controls, so when several headers
                    // share the scn, the last one in list order is what stays on screen.
                    RA_DisplayFields.InputValue(txtETA, RefETA, Editable.Disable);
                    RA_DisplayFields.InputValue(txtVessel, MyInner.vesselname, Editable.Disable);
                    RA_DisplayFields.InputValue(txtVoyageNo, MyInner.voyno, Editable.Disable);
                    // Open and closing dates come from MyCoprarHdr rather than MyInner, so they
                    // are the same on every pass.
                    RA_DisplayFields.InputValue(txtOpenDate, MyCoprarHdr.open_date, Editable.Disable);
                    RA_DisplayFields.InputValue(txtClosingDate, MyCoprarHdr.closing_date, Editable.Disable);
                }
            }

            // Import Open Date 

            List<master_scn> MyMaster = Maintenance_ApplClass.FindByFilter<master_scn>(Fields => Fields.scn_no == MyCoprarHdr.scn);
            if (MyMaster != null)
            {
                foreach (master_scn MyInner in MyMaster)
                {
                    string RefOpenDate = RA_DBColumn<DateTime>.FormatValue(MyInner.open_date, Default_Value.DateValue).ToString("dd/MM/yyyy hh:mm");
                    string RefClosingDate = RA_DBColumn<DateTime>.FormatValue(MyInner.closing_date, Default_Value.DateValue).ToString("dd/MM/yyyy hh:mm");
                }
            }

            // Import Container List..
            ImportLayerDataContext db = new ImportLayerDataContext(Import_TableInfo.SYRITIA_DB);

            // The join uses anonymous objects as a composite key, so an item matches a header only
            // when both scn and refno are equal. The member names on both sides must agree for the
            // join to compile.
            var container = from row in db.CoprarItems
                            join hdr in db.Web_CoprarHdrs on new { row.scn, row.refno } equals new { hdr.scn, hdr.refno }
                            where row.scn == MyCoprarHdr.scn
                            where hdr.status == "S"
                            where hdr.trx_type == "IMP"

                            select new
                            {
                                // grossweight joins weight and unit with a space; a weight of
                                // 24000 and a unit of "KGM" give "24000 KGM".
                                scn = row.scn,
                                refno = row.refno,
                                agent = hdr.agent,
                                cont_size = row.cont_size,
                                cont_status = row.cont_status,
                                cont_type = row.cont_type,
                                containerno = row.containerno,
                                seal_no = row.seal_no,
                                grossweight = row.gross_weight + " " + row.gross_weight_unit,
                                isDG = row.isDG,
                                DG_Remark = row.DG_Remark,
                                @operator = row.@operator,
                                imo = row.imo,
                                unno = row.unno,
                                transhipment = row.transhipment,

                                temperature = row.temperature,
                                restow = row.restow,
                                customs = row.customs,
                                fumigation = row.fumigation,
                                stuffing = row.stuffing,
                                dg_class = row.dg_class,
                                submitted_date = hdr.submitted_date
                            };

            // The query is handed over as an IQueryable and is not run here. The server-mode
            // source runs it later when the grid asks for rows, sorting or filtering.
            linqServerModeSource1.QueryableSource = container;
            // KeyExpression lists key fields separated by semicolons, so each grid row is
            // identified by its scn, refno and containerno together.
            linqServerModeSource1.KeyExpression = "scn;refno;containerno";
            gridSubmittedList.DataSource = linqServerModeSource1;

            // This query is the counterpart of the first one, taking every status except "S". It
            // has no submitted_date column.
            var container2 = from row in db.CoprarItems
                             join hdr in db.Web_CoprarHdrs on new { row.scn, row.refno } equals new { hdr.scn, hdr.refno }
                             where row.scn == MyCoprarHdr.scn
                             where hdr.status != "S"
                             where hdr.trx_type == "IMP"


                             select new
                             {
                                 scn = row.scn,
                                 refno = row.refno,
                                 agent = hdr.agent,
                                 cont_size = row.cont_size,
                                 cont_status = row.cont_status,
                                 cont_type = row.cont_type,
                                 seal_no = row.seal_no,
                                 grossweight = row.gross_weight + " " + row.gross_weight_unit,
                                 containerno = row.containerno,
                                 isDG = row.isDG,
                                 DG_Remark = row.DG_Remark,
                                 @operator = row.@operator,
                                 imo = row.imo,
                                 unno = row.unno,
                                 transhipment = row.transhipment,

                                 temperature = row.temperature,
                                 restow = row.restow,
                                 customs = row.customs,
                                 fumigation = row.fumigation,
                                 stuffing = row.stuffing,
                                 dg_class = row.dg_class
                             };

            // Keyed the same way as the submitted list, so rows in both grids are identified by
            // the same three fields.
            linqPreforecast.QueryableSource = container2;
            linqPreforecast.KeyExpression = "scn;refno;containerno";
            gridPendingList.DataSource = linqPreforecast;
        }
        #endregion
    }
}
