/*
 * Shows one market payment record, looked up by its number and session, in a Crystal Reports
 * viewer. The caller constructs the form, passes the number, session and firm name through
 * MKTPMTDATA, then shows it. The Load handler reads those fields, fills a DataTable and binds it
 * to the report with the firm name as FIRM.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTER.REPORT
{
    public partial class MKTPAMTPRINTFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        private string mpno, session;
        /// <summary>
        /// Starts as an empty string so FIRM has a value until MKTPMTDATA sets it.
        /// </summary>
        private string orgname = "";
        public MKTPAMTPRINTFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }

        /// <summary>
        /// The text box is read once here; unlike the challan report, the firm name comes from the
        /// caller instead of a database lookup.
        /// </summary>
        public void MKTPMTDATA(TextBox txtmpno,string ssn,string fm)
        {
            this.mpno = txtmpno.Text;
            this.session = ssn;
            this.orgname = fm;
        }
        private void MKTPAMTPRINTFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string str = "SELECT TELRONO_MARKETPAYMENT.MPNO,TELRONO_MARKETPAYMENT.MPDATE,TELRONO_MARKETPAYMENT.CHALLANNO,TELRONO_MARKETPAYMENT.VEHICLENO,TELRONO_MARKETPAYMENT.VEHICLEOWNER," +
                             "TELRONO_MARKETPAYMENT.BAG,TELRONO_MARKETPAYMENT.MT,TELRONO_MARKETPAYMENT.FAIRAMT,TELRONO_MARKETPAYMENT.FAIRVAL,TELRONO_MARKETPAYMENT.UNLOADAMT," +
                             "TELRONO_MARKETPAYMENT.UNLOADVAL,TELRONO_MARKETPAYMENT.GROSSAMT,TELRONO_MARKETPAYMENT.ADVANCEAMT,TELRONO_MARKETPAYMENT.PMTDATE,TELRONO_MARKETPAYMENT.STATUS," +
                             "TELRONO_MARKETPAYMENT.SESSION,TELRONO_MARKETPAYMENT.FIRM,TELRONO_MARKETPAYMENT.FromLocation,TELRONO_MARKETPAYMENT.ToLocation FROM TELRONO_MARKETPAYMENT" +
                             " where TELRONO_MARKETPAYMENT.MPNO=@MPNO and TELRONO_MARKETPAYMENT.SESSION=@SESSION";
                da = new SqlDataAdapter(str, con);
                da.SelectCommand.Parameters.AddWithValue("@MPNO", mpno);
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                dt = new DataTable();
                da.Fill(dt);
                // No matching payment means no report is loaded and no message is shown, leaving
                // the viewer blank.
                if (dt.Rows.Count > 0)
                {
                    ReportDocument doc = new ReportDocument();
                    doc.Load(@"C:\TRANSPORTREPORTS\MKTPMTPRINT.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("FIRM", orgname);
                    crystalReportViewer1.ReportSource = doc;
                }
            }
            catch (SqlException exm)
            {
                MessageBox.Show(exm.Message);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                con.Close();
            }
        }
    }
}
