using System.Windows.Forms;
namespace TRANSPORTER.REPORT
{
    public partial class MKTPMTSAVEREPORT : Form
    {
        System.Data.SqlClient.SqlDataAdapter da;
        System.Data.DataSet ds;
        System.Data.DataTable dt;
        System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        DataLAccess dlac = new DataLAccess();
        string fvcd, tvcd, frmdt, todt, orgname, stype, mptype="", session, header;
        public void DATA(string from, string to, string fdt, string tdt, string mtype, string etyp, string ssn)
        {
            this.fvcd = from;
            this.tvcd = to;
            this.frmdt = fdt;
            this.todt = tdt;
            this.stype = etyp;
            this.mptype = mtype;
            this.session = ssn;
        }
        private System.ComponentModel.IContainer components = null;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        #region Windows Form Designer generated code
    
        private void InitializeComponent()
        {
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ShowCloseButton = false;
            this.crystalReportViewer1.ShowLogo = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(554, 413);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // MKTPMTSAVEREPORT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(554, 413);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MKTPMTSAVEREPORT";
            this.Text = "MARKET PAYMENT REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MKTPMTSAVEREPORT_Load);
            this.ResumeLayout(false);
    
        }
    
        #endregion
    }
}
