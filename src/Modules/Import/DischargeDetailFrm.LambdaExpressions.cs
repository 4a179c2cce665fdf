/*
 * Supplies two match predicates for the discharge detail form, each comparing one record against
 * the SCN value of the form's current CoPRAR header, MyCoprarHdr.
 */
#region

using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SolvoRio.SyriTia.Import.Properties;
using DevExpress.XtraGrid.Columns;
using SolvoRio.SyriTia.Import;
using DevExpress.XtraEditors.Repository;
using SolvoRio.SyriTia.Utilities;
using SolvoRio.Library.UI;
using SolvoRio.SyriTia.Import_BaseClass;
using SolvoRio.SyriTia.DBLib_Class;
using SolvoRio.SyriTia.GatePass_BaseClass;
using SolvoRio.SyriTia.GatePass_BaseClass.LinqHelpers;
using SolvoRio.SyriTia.RefTable_ApplClass;
using SolvoRio.SyriTia.RefTable_ApplClass.LinqHelpers;
using SolvoRio.SyriTia.Maintenance_BaseClass;
using SolvoRio.SyriTia.Maintenance_BaseClass.LinqHelpers;
using SolvoRio.Library.DBLayer;
using SolvoRio.Library.Resources;
using SolvoRio.SyriTia.Common;
using Enum = System.Enum;

#endregion

namespace SolvoRio.SyriTia.Import
{
    public partial class DischargeDetailFrm : DevExpress.XtraEditors.XtraForm
    {
        #region Lambda expressions
        /// <summary>
        /// True when the header record's scn equals MyCoprarHdr.scn; the current header is read on
        /// every call, so matches follow whichever header is set at that moment.
        /// </summary>
        bool Find_ID_in_Entity_CoprarHdr(Import_BaseClass.CoprarHdr Fields)
        { return Fields.scn == MyCoprarHdr.scn; }
        /// <summary>
        /// Matches a master SCN record by its scn_no field against the current header's scn,
        /// linking the two differently named key fields.
        /// </summary>
        bool Find_ID_in_Entity_MasterSCN(Maintenance_BaseClass.master_scn Fields)
        { return Fields.scn_no == MyCoprarHdr.scn; }
        #endregion
    }
}
