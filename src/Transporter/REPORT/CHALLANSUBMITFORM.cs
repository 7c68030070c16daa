/*
 * Shows a Crystal Report of challans from PCSNP_GATEPASS, filtered by submit flag, date range and
 * session, in a form that opens maximized. The caller must call DATA before the form loads,
 * because the Load handler reads the fields DATA sets. On load, the form reads the organization
 * name, chooses submitted or non-submitted challans from the flag, and fills a DataTable. It then
 * binds that table and two text parameters to a report file on disk. Errors are shown in a message
 * box, and the viewer is left empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
namespace TRANSPORTER.REPORT
{
    public class CHALLANSUBMITFORM : Form
    {
        public CHALLANSUBMITFORM()
        {
            dlac.CreateConnection();
            // The form's own SqlConnection is built from the connection string that dlac prepares,
            // which replaces the empty connection created by the field initializer.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }
        /// <summary>
        /// The dates stay as strings until Load converts them with Convert.ToDateTime under the
        /// current culture. A date that cannot be parsed throws in Load and surfaces only as a
        /// message box.
        /// </summary>
        public void DATA(string frm, string to,string sc,string ssn)
        {
            frmdt = frm; todt = to; nsc = sc; session = ssn;
        }

        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;
        string frmdt;
        string todt;
        string nsc;
        string orgname;
        string header;
        string session;
        DataLAccess dlac = new DataLAccess();
        private IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private void CHALLANSUBMITFORM_Load(object sender, EventArgs e)
        {

            try
            {

                // Only the first matching row is used. If no row is found, FIRM gets an empty
                // string.
                string orgfirm = @"select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(orgfirm, con);
                ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString();
                }
                else
                {
                    orgname = "";
                }
                // Only the exact value "SC" selects submitted challans. Any other value, including
                // null, selects the non-submitted branch.
                if (nsc == "SC")
                {
                    // The header shows the date strings exactly as they were passed, not in a
                    // reformatted form.
                    header = "SUBMIT CHALLAN DETAIL FROM " + frmdt + " TO " + todt;
                    // BETWEEN includes both ends, so for the range 01-Apr to 30-Apr, challans
                    // dated on either of those days are listed.
                    string chal = @"select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,BAG,MT,BKG,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from PCSNP_GATEPASS where ChallanSubmit='Y' and DateChallan between @FRMDT and @TODT and Session=@Session";
                    da = new SqlDataAdapter(chal, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rptob = new ReportDocument();
                    // Both branches load the same report file. They differ only in the
                    // ChallanSubmit filter and the HEADER text.
                    rptob.Load("C:\\TRANSPORTREPORTS\\CHALLANSUBMITREPORT.rpt");
                    rptob.SetDataSource(dt);
                    rptob.SetParameterValue("FIRM", orgname);
                    rptob.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptob;
                }
                else
                {
                    header = "NON SUBMIT CHALLAN DETAIL FROM " + frmdt + " TO " + todt;
                    string chal = @"select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,BAG,MT,BKG,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from PCSNP_GATEPASS where ChallanSubmit='N' and DateChallan between @FRMDT and @TODT and Session=@Session";
                    da = new SqlDataAdapter(chal, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument rptob = new ReportDocument();
                    rptob.Load("C:\\TRANSPORTREPORTS\\CHALLANSUBMITREPORT.rpt");
                    rptob.SetDataSource(dt);
                    rptob.SetParameterValue("FIRM", orgname);
                    rptob.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = rptob;
                }


            }
            catch (SqlException SQL)
            {
                MessageBox.Show(SQL.Message.ToString());
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
            finally
            {
                // SqlDataAdapter.Fill opens and closes the connection itself when it starts
                // closed, so this Close only matters if Fill is interrupted.
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer fills the whole client area, and its close button, logo and tool panel are
        /// hidden.
        /// </summary>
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
            this.crystalReportViewer1.Size = new System.Drawing.Size(383, 323);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // CHALLANSUBMITFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(383, 323);
            this.Controls.Add(this.crystalReportViewer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CHALLANSUBMITFORM";
            this.Text = "CHALLAN SUBMIT REPORT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CHALLANSUBMITFORM_Load);
            this.ResumeLayout(false);

        }

    }
}
