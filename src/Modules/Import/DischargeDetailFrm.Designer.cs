using SolvoRio.SyriTia.Import_BaseClass;

namespace SolvoRio.SyriTia.Import
{
    partial class DischargeDetailFrm
    {
        private System.ComponentModel.IContainer components = null;
        private CoprarHdr MyCoprarHdr;
        private System.Linq.IQueryable port_query;
        private System.Linq.IQueryable trader_query;
        private System.Linq.IQueryable conttype_query;

        public DischargeDetailFrm(CoprarHdr coprarHdr)
        {
            MyCoprarHdr = coprarHdr;
            InitializeComponent();
        }

        private void DischargeDetailFrm_Load(object sender, System.EventArgs e)
        {
            LoadRefTable();
            LoadData();
            LoadSummaryInfo();
        }

        private void InitializeComponent()
        {
            this.txtSCN = new DevExpress.XtraEditors.TextEdit();
            this.labelSCN = new DevExpress.XtraEditors.LabelControl();
            this.txtVessel = new DevExpress.XtraEditors.TextEdit();
            this.labelVessel = new DevExpress.XtraEditors.LabelControl();
            this.txtVoyageNo = new DevExpress.XtraEditors.TextEdit();
            this.labelVoyageNo = new DevExpress.XtraEditors.LabelControl();
            this.txtETA = new DevExpress.XtraEditors.TextEdit();
            this.labelETA = new DevExpress.XtraEditors.LabelControl();
            this.txtOpenDate = new DevExpress.XtraEditors.TextEdit();
            this.labelOpenDate = new DevExpress.XtraEditors.LabelControl();
            this.txtClosingDate = new DevExpress.XtraEditors.TextEdit();
            this.labelClosingDate = new DevExpress.XtraEditors.LabelControl();
            this.gridSubmittedList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContainerNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSealNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrossWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDGClass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIMO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUNNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDGRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubmittedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridPendingList = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContainerNo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgent2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridSumListing = new DevExpress.XtraGrid.GridControl();
            this.gridViewSumList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSumSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpPort = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpPOD1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpSA = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpSA1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpContType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.linqServerModeSource1 = new DevExpress.Data.Linq.LinqServerModeSource();
            this.linqPreforecast = new DevExpress.Data.Linq.LinqServerModeSource();
            this.linqServerModeSource2 = new DevExpress.Data.Linq.LinqServerModeSource();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridSubmittedList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPendingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSumListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSumList)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSCN
            // 
            this.labelSCN.Location = new System.Drawing.Point(10, 18);
            this.labelSCN.Name = "labelSCN";
            this.labelSCN.Text = "SCN";
            // 
            // txtSCN
            // 
            this.txtSCN.Location = new System.Drawing.Point(80, 15);
            this.txtSCN.Name = "txtSCN";
            this.txtSCN.Properties.ReadOnly = true;
            this.txtSCN.Size = new System.Drawing.Size(120, 20);
            this.txtSCN.TabIndex = 0;
            // 
            // labelVessel
            // 
            this.labelVessel.Location = new System.Drawing.Point(220, 18);
            this.labelVessel.Name = "labelVessel";
            this.labelVessel.Text = "Vessel";
            // 
            // txtVessel
            // 
            this.txtVessel.Location = new System.Drawing.Point(290, 15);
            this.txtVessel.Name = "txtVessel";
            this.txtVessel.Size = new System.Drawing.Size(220, 20);
            this.txtVessel.TabIndex = 1;
            // 
            // labelVoyageNo
            // 
            this.labelVoyageNo.Location = new System.Drawing.Point(530, 18);
            this.labelVoyageNo.Name = "labelVoyageNo";
            this.labelVoyageNo.Text = "Voyage No.";
            // 
            // txtVoyageNo
            // 
            this.txtVoyageNo.Location = new System.Drawing.Point(600, 15);
            this.txtVoyageNo.Name = "txtVoyageNo";
            this.txtVoyageNo.Size = new System.Drawing.Size(120, 20);
            this.txtVoyageNo.TabIndex = 2;
            // 
            // labelETA
            // 
            this.labelETA.Location = new System.Drawing.Point(10, 44);
            this.labelETA.Name = "labelETA";
            this.labelETA.Text = "ETA";
            // 
            // txtETA
            // 
            this.txtETA.Location = new System.Drawing.Point(80, 41);
            this.txtETA.Name = "txtETA";
            this.txtETA.Size = new System.Drawing.Size(120, 20);
            this.txtETA.TabIndex = 3;
            // 
            // labelOpenDate
            // 
            this.labelOpenDate.Location = new System.Drawing.Point(220, 44);
            this.labelOpenDate.Name = "labelOpenDate";
            this.labelOpenDate.Text = "Open Date";
            // 
            // txtOpenDate
            // 
            this.txtOpenDate.Location = new System.Drawing.Point(290, 41);
            this.txtOpenDate.Name = "txtOpenDate";
            this.txtOpenDate.Size = new System.Drawing.Size(220, 20);
            this.txtOpenDate.TabIndex = 4;
            // 
            // labelClosingDate
            // 
            this.labelClosingDate.Location = new System.Drawing.Point(530, 44);
            this.labelClosingDate.Name = "labelClosingDate";
            this.labelClosingDate.Text = "Closing Date";
            // 
            // txtClosingDate
            // 
            this.txtClosingDate.Location = new System.Drawing.Point(600, 41);
            this.txtClosingDate.Name = "txtClosingDate";
            this.txtClosingDate.Size = new System.Drawing.Size(120, 20);
            this.txtClosingDate.TabIndex = 5;
            // 
            // gridSubmittedList
            // 
            this.gridSubmittedList.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gridSubmittedList.Location = new System.Drawing.Point(12, 72);
            this.gridSubmittedList.MainView = this.gridView1;
            this.gridSubmittedList.Name = "gridSubmittedList";
            this.gridSubmittedList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpSA,
            this.repositoryItemLookUpContType,
            this.repositoryItemLookUpPort});
            this.gridSubmittedList.Size = new System.Drawing.Size(976, 250);
            this.gridSubmittedList.TabIndex = 6;
            this.gridSubmittedList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colContainerNo,
            this.colAgent,
            this.colSize,
            this.colStatus,
            this.colType,
            this.colSealNo,
            this.colGrossWeight,
            this.colIsDG,
            this.colDGClass,
            this.colIMO,
            this.colUNNo,
            this.colDGRemark,
            this.colSubmittedDate});
            this.gridView1.GridControl = this.gridSubmittedList;
            this.gridView1.Name = "gridView1";
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            // 
            // colContainerNo
            // 
            this.colContainerNo.Caption = "Container No";
            this.colContainerNo.FieldName = "containerno";
            this.colContainerNo.Name = "colContainerNo";
            this.colContainerNo.VisibleIndex = 0;
            // 
            // colAgent
            // 
            this.colAgent.Caption = "Agent";
            this.colAgent.ColumnEdit = this.repositoryItemLookUpSA;
            this.colAgent.FieldName = "agent";
            this.colAgent.Name = "colAgent";
            this.colAgent.VisibleIndex = 1;
            // 
            // colSize
            // 
            this.colSize.Caption = "Size";
            this.colSize.FieldName = "cont_size";
            this.colSize.Name = "colSize";
            this.colSize.VisibleIndex = 2;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "cont_status";
            this.colStatus.Name = "colStatus";
            this.colStatus.VisibleIndex = 3;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.ColumnEdit = this.repositoryItemLookUpContType;
            this.colType.FieldName = "cont_type";
            this.colType.Name = "colType";
            this.colType.VisibleIndex = 4;
            // 
            // colSealNo
            // 
            this.colSealNo.Caption = "Seal No";
            this.colSealNo.FieldName = "seal_no";
            this.colSealNo.Name = "colSealNo";
            this.colSealNo.VisibleIndex = 5;
            // 
            // colGrossWeight
            // 
            this.colGrossWeight.Caption = "Gross Weight";
            this.colGrossWeight.FieldName = "grossweight";
            this.colGrossWeight.Name = "colGrossWeight";
            this.colGrossWeight.VisibleIndex = 6;
            // 
            // colIsDG
            // 
            this.colIsDG.Caption = "DG";
            this.colIsDG.FieldName = "isDG";
            this.colIsDG.Name = "colIsDG";
            this.colIsDG.VisibleIndex = 7;
            // 
            // colDGClass
            // 
            this.colDGClass.Caption = "DG Class";
            this.colDGClass.FieldName = "dg_class";
            this.colDGClass.Name = "colDGClass";
            this.colDGClass.VisibleIndex = 8;
            // 
            // colIMO
            // 
            this.colIMO.Caption = "IMO";
            this.colIMO.FieldName = "imo";
            this.colIMO.Name = "colIMO";
            this.colIMO.VisibleIndex = 9;
            // 
            // colUNNo
            // 
            this.colUNNo.Caption = "UN No";
            this.colUNNo.FieldName = "unno";
            this.colUNNo.Name = "colUNNo";
            this.colUNNo.VisibleIndex = 10;
            // 
            // colDGRemark
            // 
            this.colDGRemark.Caption = "DG Remark";
            this.colDGRemark.FieldName = "DG_Remark";
            this.colDGRemark.Name = "colDGRemark";
            this.colDGRemark.VisibleIndex = 11;
            // 
            // colSubmittedDate
            // 
            this.colSubmittedDate.Caption = "Submitted Date";
            this.colSubmittedDate.FieldName = "submitted_date";
            this.colSubmittedDate.Name = "colSubmittedDate";
            this.colSubmittedDate.VisibleIndex = 12;
            // 
            // gridPendingList
            // 
            this.gridPendingList.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.gridPendingList.Location = new System.Drawing.Point(12, 330);
            this.gridPendingList.MainView = this.gridView2;
            this.gridPendingList.Name = "gridPendingList";
            this.gridPendingList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpSA1,
            this.repositoryItemLookUpPOD1});
            this.gridPendingList.Size = new System.Drawing.Size(976, 220);
            this.gridPendingList.TabIndex = 7;
            this.gridPendingList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colContainerNo2,
            this.colAgent2,
            this.colSize2,
            this.colStatus2,
            this.colType2});
            this.gridView2.GridControl = this.gridPendingList;
            this.gridView2.Name = "gridView2";
            // 
            // colContainerNo2
            // 
            this.colContainerNo2.Caption = "Container No";
            this.colContainerNo2.FieldName = "containerno";
            this.colContainerNo2.Name = "colContainerNo2";
            this.colContainerNo2.VisibleIndex = 0;
            // 
            // colAgent2
            // 
            this.colAgent2.Caption = "Agent";
            this.colAgent2.ColumnEdit = this.repositoryItemLookUpSA1;
            this.colAgent2.FieldName = "agent";
            this.colAgent2.Name = "colAgent2";
            this.colAgent2.VisibleIndex = 1;
            // 
            // colSize2
            // 
            this.colSize2.Caption = "Size";
            this.colSize2.FieldName = "cont_size";
            this.colSize2.Name = "colSize2";
            this.colSize2.VisibleIndex = 2;
            // 
            // colStatus2
            // 
            this.colStatus2.Caption = "Status";
            this.colStatus2.FieldName = "cont_status";
            this.colStatus2.Name = "colStatus2";
            this.colStatus2.VisibleIndex = 3;
            // 
            // colType2
            // 
            this.colType2.Caption = "Type";
            this.colType2.FieldName = "cont_type";
            this.colType2.Name = "colType2";
            this.colType2.VisibleIndex = 4;
            // 
            // gridSumListing
            // 
            this.gridSumListing.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
            this.gridSumListing.Location = new System.Drawing.Point(12, 558);
            this.gridSumListing.MainView = this.gridViewSumList;
            this.gridSumListing.Name = "gridSumListing";
            this.gridSumListing.Size = new System.Drawing.Size(400, 160);
            this.gridSumListing.TabIndex = 8;
            this.gridSumListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSumList});
            // 
            // gridViewSumList
            // 
            this.gridViewSumList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSumSize,
            this.colSumStatus,
            this.colSumQty});
            this.gridViewSumList.GridControl = this.gridSumListing;
            this.gridViewSumList.Name = "gridViewSumList";
            this.gridViewSumList.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewSumList_CustomColumnDisplayText);
            // 
            // colSumSize
            // 
            this.colSumSize.Caption = "Size";
            this.colSumSize.FieldName = "CONT_SIZE";
            this.colSumSize.Name = "colSumSize";
            this.colSumSize.VisibleIndex = 0;
            // 
            // colSumStatus
            // 
            this.colSumStatus.Caption = "Status";
            this.colSumStatus.FieldName = "CONT_STATUS";
            this.colSumStatus.Name = "colSumStatus";
            this.colSumStatus.VisibleIndex = 1;
            // 
            // colSumQty
            // 
            this.colSumQty.Caption = "Total";
            this.colSumQty.FieldName = "total_qty";
            this.colSumQty.Name = "colSumQty";
            this.colSumQty.VisibleIndex = 2;
            // 
            // repositoryItemLookUpPort
            // 
            this.repositoryItemLookUpPort.Name = "repositoryItemLookUpPort";
            // 
            // repositoryItemLookUpPOD1
            // 
            this.repositoryItemLookUpPOD1.Name = "repositoryItemLookUpPOD1";
            // 
            // repositoryItemLookUpSA
            // 
            this.repositoryItemLookUpSA.Name = "repositoryItemLookUpSA";
            // 
            // repositoryItemLookUpSA1
            // 
            this.repositoryItemLookUpSA1.Name = "repositoryItemLookUpSA1";
            // 
            // repositoryItemLookUpContType
            // 
            this.repositoryItemLookUpContType.Name = "repositoryItemLookUpContType";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Image = global::SolvoRio.SyriTia.Import.Properties.Resources.exit24x24x;
            this.btnExit.Location = new System.Drawing.Point(1005, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(83, 44);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // DischargeDetailFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 730);
            this.Controls.Add(this.labelSCN);
            this.Controls.Add(this.txtSCN);
            this.Controls.Add(this.labelVessel);
            this.Controls.Add(this.txtVessel);
            this.Controls.Add(this.labelVoyageNo);
            this.Controls.Add(this.txtVoyageNo);
            this.Controls.Add(this.labelETA);
            this.Controls.Add(this.txtETA);
            this.Controls.Add(this.labelOpenDate);
            this.Controls.Add(this.txtOpenDate);
            this.Controls.Add(this.labelClosingDate);
            this.Controls.Add(this.txtClosingDate);
            this.Controls.Add(this.gridSubmittedList);
            this.Controls.Add(this.gridPendingList);
            this.Controls.Add(this.gridSumListing);
            this.Controls.Add(this.btnExit);
            this.Name = "DischargeDetailFrm";
            this.Text = "Discharge Detail";
            this.Load += new System.EventHandler(this.DischargeDetailFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridSubmittedList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPendingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSumListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSumList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit txtSCN;
        private DevExpress.XtraEditors.LabelControl labelSCN;
        private DevExpress.XtraEditors.TextEdit txtVessel;
        private DevExpress.XtraEditors.LabelControl labelVessel;
        private DevExpress.XtraEditors.TextEdit txtVoyageNo;
        private DevExpress.XtraEditors.LabelControl labelVoyageNo;
        private DevExpress.XtraEditors.TextEdit txtETA;
        private DevExpress.XtraEditors.LabelControl labelETA;
        private DevExpress.XtraEditors.TextEdit txtOpenDate;
        private DevExpress.XtraEditors.LabelControl labelOpenDate;
        private DevExpress.XtraEditors.TextEdit txtClosingDate;
        private DevExpress.XtraEditors.LabelControl labelClosingDate;
        private DevExpress.XtraGrid.GridControl gridSubmittedList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colContainerNo;
        private DevExpress.XtraGrid.Columns.GridColumn colAgent;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colSealNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGrossWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDG;
        private DevExpress.XtraGrid.Columns.GridColumn colDGClass;
        private DevExpress.XtraGrid.Columns.GridColumn colIMO;
        private DevExpress.XtraGrid.Columns.GridColumn colUNNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDGRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colSubmittedDate;
        private DevExpress.XtraGrid.GridControl gridPendingList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colContainerNo2;
        private DevExpress.XtraGrid.Columns.GridColumn colAgent2;
        private DevExpress.XtraGrid.Columns.GridColumn colSize2;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus2;
        private DevExpress.XtraGrid.Columns.GridColumn colType2;
        private DevExpress.XtraGrid.GridControl gridSumListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSumList;
        private DevExpress.XtraGrid.Columns.GridColumn colSumSize;
        private DevExpress.XtraGrid.Columns.GridColumn colSumStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colSumQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpPort;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpPOD1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpSA;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpSA1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpContType;
        private DevExpress.Data.Linq.LinqServerModeSource linqServerModeSource1;
        private DevExpress.Data.Linq.LinqServerModeSource linqPreforecast;
        private DevExpress.Data.Linq.LinqServerModeSource linqServerModeSource2;
        private DevExpress.XtraEditors.SimpleButton btnExit;
    }
}
