using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace SolvoRio.SyriTia.Import
{
    /// <summary>
    /// Lists the ImportItem rows of one ship call and writes the K1 numbers typed into the grid
    /// back to ImportItem and to the matching gatepass rows.
    /// </summary>
    public class UpdateK1RegNo_Form : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private SolvoRio.SyriTia.GatePass_BaseClass.GatePass_LayerDataContext db;
        SolvoRio.SyriTia.Import_BaseClass.ImportLayerDataContext importDB;
        private SolvoRio.SyriTia.Maintenance_BaseClass.MaintenanceLayerDataContext refTables;
        private SolvoRio.SyriTia.Sql.RefTableSql refsql;
        public ImportSql sql;
        internal DataSet dsScn;
        DataSet DBDataSet;
        DataTable dt;
        Library.DBLayer.DBMethods TableDBAccess;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.SimpleButton SaveSCNButton;
        private SimpleButton ButtonExit;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraGrid.GridControl dbGridSCN;
        private DevExpress.XtraGrid.Views.Grid.GridView gridSCNListing;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn CustomK1No;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn tonnage;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit hdrVessel;
        private DevExpress.XtraEditors.TextEdit hdrVoyage;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.TextEdit hdrETD;
        private DevExpress.XtraEditors.TextEdit hdrETA;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ButtonEdit LookUpSCN;
        /// <summary>
        /// This is the grid editor for the K1 column. It upper-cases text as it is typed.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TxtK1No_input;


       


   

        private void InitializeComponent()
        {
            this.SaveSCNButton = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.dbGridSCN = new DevExpress.XtraGrid.GridControl();
            this.gridSCNListing = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CustomK1No = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtK1No_input = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tonnage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.hdrETD = new DevExpress.XtraEditors.TextEdit();
            this.hdrETA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.hdrVessel = new DevExpress.XtraEditors.TextEdit();
            this.hdrVoyage = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.LookUpSCN = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dbGridSCN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSCNListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtK1No_input)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hdrETD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdrETA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdrVessel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdrVoyage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpSCN.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // SaveSCNButton
            // 
            this.SaveSCNButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveSCNButton.Image = global::SolvoRio.SyriTia.Import.Properties.Resources.disk_blue;
            this.SaveSCNButton.Location = new System.Drawing.Point(993, 12);
            this.SaveSCNButton.Name = "SaveSCNButton";
            this.SaveSCNButton.Size = new System.Drawing.Size(83, 44);
            this.SaveSCNButton.TabIndex = 2;
            this.SaveSCNButton.Text = "Save";
            this.SaveSCNButton.Click += new System.EventHandler(this.SaveSCNButton_Click);
            // 
            // ButtonExit
            // 
            this.ButtonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExit.Image = global::SolvoRio.SyriTia.Import.Properties.Resources.exit24x24x;
            this.ButtonExit.Location = new System.Drawing.Point(993, 62);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(83, 44);
            this.ButtonExit.TabIndex = 5;
            this.ButtonExit.Text = "Exit";
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // dbGridSCN
            // 
            this.dbGridSCN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbGridSCN.Location = new System.Drawing.Point(12, 122);
            this.dbGridSCN.MainView = this.gridSCNListing;
            this.dbGridSCN.Name = "dbGridSCN";
            this.dbGridSCN.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TxtK1No_input});
            this.dbGridSCN.Size = new System.Drawing.Size(975, 362);
            this.dbGridSCN.TabIndex = 11;
            this.dbGridSCN.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridSCNListing});
            // 
            // gridSCNListing
            // 
            this.gridSCNListing.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn7,
            this.CustomK1No,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.tonnage});
            this.gridSCNListing.GridControl = this.dbGridSCN;
            this.gridSCNListing.Name = "gridSCNListing";
            this.gridSCNListing.OptionsView.ShowAutoFilterRow = true;
            this.gridSCNListing.OptionsView.ShowFooter = true;
            this.gridSCNListing.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "SCN";
            this.gridColumn13.FieldName = "scn";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 0;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Container No";
            this.gridColumn7.FieldName = "containerno";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.SummaryItem.DisplayFormat = "Total Container : {0}";
            this.gridColumn7.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            // 
            // CustomK1No
            // 
            this.CustomK1No.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CustomK1No.AppearanceCell.Options.UseBackColor = true;
            this.CustomK1No.Caption = "K1 No";
            this.CustomK1No.ColumnEdit = this.TxtK1No_input;
            this.CustomK1No.FieldName = "CustomK1No";
            this.CustomK1No.Name = "CustomK1No";
            this.CustomK1No.Visible = true;
            this.CustomK1No.VisibleIndex = 2;
            // 
            // TxtK1No_input
            // 
            this.TxtK1No_input.AutoHeight = false;
            this.TxtK1No_input.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtK1No_input.Name = "TxtK1No_input";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Location";
            this.gridColumn8.FieldName = "cylocation";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Status";
            this.gridColumn9.FieldName = "contStatus";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Type";
            this.gridColumn10.FieldName = "contType";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 5;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Size";
            this.gridColumn11.FieldName = "size";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 6;
            // 
            // tonnage
            // 
            this.tonnage.Caption = "Tonnage";
            this.tonnage.FieldName = "tonnage";
            this.tonnage.Name = "tonnage";
            this.tonnage.OptionsColumn.AllowEdit = false;
            this.tonnage.Visible = true;
            this.tonnage.VisibleIndex = 7;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.hdrETD);
            this.groupControl1.Controls.Add(this.hdrETA);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.hdrVessel);
            this.groupControl1.Controls.Add(this.hdrVoyage);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.btnFilter);
            this.groupControl1.Controls.Add(this.LookUpSCN);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(975, 104);
            this.groupControl1.TabIndex = 17;
            this.groupControl1.Text = "Update K1 Reg No";
            // 
            // hdrETD
            // 
            this.hdrETD.Location = new System.Drawing.Point(471, 62);
            this.hdrETD.Name = "hdrETD";
            this.hdrETD.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.hdrETD.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Navy;
            this.hdrETD.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.hdrETD.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.hdrETD.Properties.ReadOnly = true;
            this.hdrETD.Size = new System.Drawing.Size(126, 20);
            this.hdrETD.TabIndex = 151;
            // 
            // hdrETA
            // 
            this.hdrETA.Location = new System.Drawing.Point(669, 62);
            this.hdrETA.Name = "hdrETA";
            this.hdrETA.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.hdrETA.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Navy;
            this.hdrETA.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.hdrETA.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.hdrETA.Properties.ReadOnly = true;
            this.hdrETA.Size = new System.Drawing.Size(126, 20);
            this.hdrETA.TabIndex = 150;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(446, 65);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(19, 13);
            this.labelControl5.TabIndex = 153;
            this.labelControl5.Text = "ETD";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(644, 65);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(19, 13);
            this.labelControl7.TabIndex = 152;
            this.labelControl7.Text = "ETA";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoEllipsis = true;
            this.labelControl3.Location = new System.Drawing.Point(607, 39);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(56, 13);
            this.labelControl3.TabIndex = 147;
            this.labelControl3.Text = "Voyage No.";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(305, 38);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 13);
            this.labelControl4.TabIndex = 146;
            this.labelControl4.Text = "Vessel Name";
            // 
            // hdrVessel
            // 
            this.hdrVessel.Location = new System.Drawing.Point(371, 36);
            this.hdrVessel.Name = "hdrVessel";
            this.hdrVessel.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.hdrVessel.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Navy;
            this.hdrVessel.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.hdrVessel.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.hdrVessel.Properties.ReadOnly = true;
            this.hdrVessel.Size = new System.Drawing.Size(226, 20);
            this.hdrVessel.TabIndex = 142;
            // 
            // hdrVoyage
            // 
            this.hdrVoyage.Location = new System.Drawing.Point(669, 36);
            this.hdrVoyage.Name = "hdrVoyage";
            this.hdrVoyage.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.hdrVoyage.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Navy;
            this.hdrVoyage.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.hdrVoyage.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.hdrVoyage.Properties.ReadOnly = true;
            this.hdrVoyage.Size = new System.Drawing.Size(126, 20);
            this.hdrVoyage.TabIndex = 143;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(24, 41);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(56, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Ship Call No";
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(221, 37);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(54, 23);
            this.btnFilter.TabIndex = 137;
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // LookUpSCN
            // 
            this.LookUpSCN.Location = new System.Drawing.Point(86, 38);
            this.LookUpSCN.Name = "LookUpSCN";
            this.LookUpSCN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.LookUpSCN.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.LookUpSCN.Size = new System.Drawing.Size(129, 20);
            this.LookUpSCN.TabIndex = 9;
            this.LookUpSCN.Click += new System.EventHandler(this.LookUpSCN_Click);
            // 
            // UpdateK1RegNo_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1088, 496);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.dbGridSCN);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.SaveSCNButton);
            this.Name = "UpdateK1RegNo_Form";
            this.Tag = "K1";
            this.Text = "Update K1 Reg No";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.UpdateK1RegNo_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dbGridSCN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSCNListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtK1No_input)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hdrETD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdrETA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdrVessel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdrVoyage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LookUpSCN.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public UpdateK1RegNo_Form()
        {
            components = null;
            db = new SolvoRio.SyriTia.GatePass_BaseClass.GatePass_LayerDataContext
                (Import_BaseClass.Import_TableInfo.SYRITIA_DB);
            importDB = new Import_BaseClass.ImportLayerDataContext
                (Import_BaseClass.Import_TableInfo.SYRITIA_DB);
            refTables = new Maintenance_BaseClass.MaintenanceLayerDataContext
                (Maintenance_BaseClass.Maintenance_TableInfo.KPCeGateWay_DB);
            refsql = new Sql.RefTableSql();
            sql = new ImportSql();
            dsScn = new DataSet("SCN");
            DBDataSet = new DataSet();
            dt = new DataTable();
            TableDBAccess = new Library.DBLayer.DBMethods();

            string[] Tables = new string[] { "ImportItem"};
            // This connection is used for the filter query and for both UPDATE statements. The
            // LINQ contexts above are used for loading and for the gatepass lookup.
            bool bValidate = Library.DBLayer.Open_Connection.OpenSystem_DBConnection("SystemDB", ref TableDBAccess, Tables);
            // On failure the constructor returns before InitializeComponent, so no controls or
            // event handlers are created.
            if (!bValidate)
            {
                System.Windows.Forms.MessageBox.Show("Connection Error.", "Open DB");
                return;
            }

            InitializeComponent();
        }

        private void UpdateK1RegNo_Form_Load(object sender, EventArgs e)
        {
            LoadTableMasterSCN();
            LoadTableImportItem();
        }
        

        public void LoadTableMasterSCN()
        {
            var q = from m in refTables.master_scns
                    select new
                    {
                        Code = m.internal_scn,
                        Voyage = m.voy_no,
                        Name = m.vsl_name,
                        ETA = m.eta,
                        ETD = m.etd
                    };
            // With no ship calls, dt stays the empty table made in the constructor. It is still
            // added, so the lookup form always gets a table.
            if (q.Count() > 0)
                dt = Import_BaseClass.ConvertDataTable.ToADOTable(q, rec => new Object[]{
								q
							}, "master_scns");

            dsScn.Tables.Add(dt);
        }

        public void LoadTableImportItem()
        {
            DataTable dtForm = new DataTable("ImportItem");
            string SCN;

            if (LookUpSCN.EditValue == null)
            {
                SCN = "";
            }
            else
            {
                SCN = LookUpSCN.EditValue.ToString();
            }

            IQueryable<Import_BaseClass.ImportItem>
                query = from import in importDB.ImportItems
                        where import.scn == SCN
                        select import;

            // With no matches, the table stays empty but keeps the name "ImportItem". The save
            // handler looks the table up by that name.
            if (query.Count() > 0)
                dtForm = Import_BaseClass.ConvertDataTable.ToADOTable(query, rec => new Object[]{
								query
							}, "ImportItem");

            DBDataSet.Tables.Add(dtForm);
        }

        public void LoadListingSCNGrid()
        {
            string SCN;
            DataTable dtForm = new DataTable();

            if (LookUpSCN.EditValue == null)
            {
                SCN = "";
            }
            else
            {
                SCN = LookUpSCN.EditValue.ToString();
            }
            try
            {
                // Single quotes are doubled so the SCN stays inside the SQL string literal, e.g.
                // O'K becomes O''K.
                string Query = " Select * from ImportItem where scn = '" + SCN.Replace("'", "''") + "'";

                if (!TableDBAccess.GetTableRecords("ImportItem", Query, ref DBDataSet))
                {
                    System.Windows.Forms.MessageBox.Show("Fail to openImportItem table!", "Open Table");
                    return;
                }
                DBDataSet.Tables.Add(dtForm);

                dbGridSCN.DataSource = DBDataSet.Tables["ImportItem"];
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error:" + ex.Message + "!", "Load Grid", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void LookUpFrm(int nOption)
        {
            Utilities.LookUpFrm frm = new Utilities.LookUpFrm();
            switch (nOption)
                {
                case 0:
                    frm.ds = dsScn; break;
                }
            frm.ShowDialog(this);

            if (frm.bSelected == true)
            {
                switch (nOption)
                {
                    case 0:
                        hdrVessel.Text = frm.GetName;
                        hdrETA.Text = frm.GetEta;
                        hdrETD.Text = frm.GetEtd;
                        hdrVoyage.Text = frm.GetVoyno;
                        // The filter and the gatepass lookup both take the SCN from
                        // LookUpSCN.EditValue.
                        LookUpSCN.Text = frm.GetCode;
                        break;
            }
        }
        }

        private void ButtonExit_Click(object sender, EventArgs e) { this.Close(); }

        private void SaveSCNButton_Click(object sender, EventArgs e)
        {
            int nCount = DBDataSet.Tables["ImportItem"].Rows.Count;

            if (nCount > 0)
            {
                // Rows whose CustomK1No is null fail this test, as do cleared cells, so neither is
                // written back. Whitespace-only values pass and are then trimmed to empty in the
                // UPDATE.
                DataRow[] dr = DBDataSet.Tables["ImportItem"].Select("CustomK1No <> ''");
                int nCountRow = dr.Length;

                if (nCountRow>0)
                {
                    for (int z = 0; z < nCountRow; z++)
                    {
                        // ImportItem is written before gatepass. If the gatepass step fails, the
                        // loop stops: that row's ImportItem and all earlier rows stay updated, and
                        // no success message appears.
                        UpdateK1RegNo(dr[z]);
                        if (!UpdateGatePassCustomNo(dr[z]))
                            return;
                    }
                    DevExpress.XtraEditors.XtraMessageBox.Show("Record Successfully Saved");

                }
            }
        }
        private void btnFilter_Click(object sender, EventArgs e)
        {
            LoadListingSCNGrid();
        }

        private void LookUpSCN_Click(object sender, EventArgs e)
        {
            LookUpFrm(0);
        }

        /// <summary>
        /// Returns false only when RecordChecking throws. Because RecordChecking shows its own
        /// message before rethrowing, the user sees two dialogs.
        /// </summary>
        private bool UpdateGatePassCustomNo(DataRow dr)
        {
            bool bValidate = true;
            try { 
                RecordChecking(dr);
            } catch { bValidate = false; System.Windows.Forms.MessageBox.Show("There's an error while saving, please try again later!", "Save", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand); }
            return bValidate;

            
        }

        /// <summary>
        /// Always returns false. The gatepass row is updated only when exactly one gatepass row
        /// matches, and failures are reported by the rethrown exception.
        /// </summary>
        private bool RecordChecking(DataRow dr)
        {
            bool bMatch = false;
            try
            {
                // The SCN comes from the lookup editor, not from the row. A null EditValue throws
                // here and ends the save. The comparison values are not trimmed, whereas
                // UpdateGatePass trims.
                GatePass_BaseClass.gatepass cont = Import_BaseClass.Import_ApplClass.FindUnique<GatePass_BaseClass.gatepass>(Field => Field.scn == this.LookUpSCN.EditValue.ToString()
                && Field.BookRefNo == dr["refno"].ToString()
                && Field.containerno == dr["containerno"].ToString());

                if (cont != null)
                {
                    UpdateGatePass(dr);
                }
                else
                    return bMatch;
            }
            catch (Exception ex)
            { System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR"); throw; }
            return bMatch;
        }

        private bool UpdateGatePass(DataRow dr)
        {
            bool bValidate = true;
            string K1No = dr["CustomK1No"].ToString().Trim().Replace("'", "''");
            string SCN = dr["scn"].ToString().Trim().Replace("'", "''");
            string RefNo = dr["refno"].ToString().Trim().Replace("'", "''");
            string ContNo = dr["containerno"].ToString().Trim().Replace("'", "''");

            // Keyed on scn, BookRefNo and containerno, the same three fields used by the lookup in
            // RecordChecking.
            string strSql_GatePass = " Update gatepass Set CustomNo = '" + K1No + "'  where scn ='" + SCN + "' and BookRefNo = '" + RefNo + "' and  containerno = '" + ContNo + "'";

            TableDBAccess.DBExecuteNonQuery(strSql_GatePass);
            return bValidate;
        }

        private bool UpdateK1RegNo(DataRow dr)
        {
            bool bValidate = true;
            string K1No = dr["CustomK1No"].ToString().Trim().Replace("'", "''");  
            string SCN = dr["scn"].ToString().Trim().Replace("'", "''");
            string ContNo = dr["containerno"].ToString().Trim().Replace("'", "''");

            // Keyed only on scn and containerno, so every ImportItem row for that container on
            // that ship call gets the same K1 number.
            string strSql_ImportItem = " Update ImportItem Set CustomK1No = '" + K1No + "'  where scn ='" + SCN + "' and  containerno = '" + ContNo + "'";

            TableDBAccess.DBExecuteNonQuery(strSql_ImportItem);
            return bValidate;
        }
        


    }
}
