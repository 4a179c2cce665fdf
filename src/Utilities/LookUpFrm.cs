/*
 * The caller must fill ds before showing the dialog, because Load binds ds.Tables[0]. After the
 * dialog closes, the caller reads bSelected and the Get* fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SolvoRio.SyriTia.Utilities
{
    // Look-up dialog over the first table of ds (columns Code, Name, Voyage, ETA, ETD):
    // double-click a row, or select it and press OK, to pick it.
    public class LookUpFrm : XtraForm
    {
        public DataSet ds;
        public bool bSelected;
        public string GetCode, GetName, GetVoyno, GetEta, GetEtd;

        private DataGridView gridLookUp;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public LookUpFrm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gridLookUp = new System.Windows.Forms.DataGridView();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // gridLookUp
            // 
            this.gridLookUp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLookUp.AllowUserToAddRows = false;
            this.gridLookUp.Location = new System.Drawing.Point(12, 12);
            this.gridLookUp.Name = "gridLookUp";
            this.gridLookUp.ReadOnly = true;
            this.gridLookUp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLookUp.Size = new System.Drawing.Size(560, 300);
            this.gridLookUp.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLookUp_CellDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(416, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.Text = "Cancel";
            // 
            // LookUpFrm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.gridLookUp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "LookUpFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Look Up";
            this.Load += new System.EventHandler(this.LookUpFrm_Load);
            this.ResumeLayout(false);
        }

        private void LookUpFrm_Load(object sender, EventArgs e)
        {
            gridLookUp.DataSource = ds.Tables[0];
        }

        private void gridLookUp_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is double-clicked, and that must not pick a
            // row.
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (gridLookUp.CurrentRow == null)
                return;
            // This cast holds only while the grid is bound to a DataTable, whose rows arrive as
            // DataRowView. All five named columns must exist, or the DataRow indexer throws
            // ArgumentException.
            DataRow row = ((DataRowView)gridLookUp.CurrentRow.DataBoundItem).Row;
            GetCode = row["Code"].ToString();
            GetName = row["Name"].ToString();
            GetVoyno = row["Voyage"].ToString();
            GetEta = row["ETA"].ToString();
            GetEtd = row["ETD"].ToString();
            bSelected = true;
            // Setting DialogResult closes the modal dialog, so the Get* fields are complete before
            // ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
