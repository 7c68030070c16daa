/*
 * Shows a rack bill in a Crystal Reports viewer. A caller passes bill text, a bill number and a
 * session through DATA, and the Load handler then queries the firm name and the bill lines and
 * binds both to RACKBILL.rpt. DATA has to run before the form loads, because Load reads only the
 * fields DATA sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTER.REPORT
{
    public partial class BILLFORM : Form
    {
        SqlConnection con = new SqlConnection();  
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da; SqlCommand cmd;
        DataSet ds; DataTable dt;

        string session;string billno;string orgname;string rbilltext="";
        public BILLFORM()
        {
            // The form keeps its own SqlConnection, built from the connection string that
            // DataLAccess produces.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        public void DATA(string grbilltext,TextBox tb, string ssn)
        {
            // The bill number is read from the TextBox at this moment, so edits made to it after
            // DATA do not reach the report.
            rbilltext = grbilltext;billno = tb.Text; session = ssn;
        }
        private void BILLFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string ss = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(ss, con); ds = new DataSet(); da.Fill(ds);
                // Only the first matching organization row is used; with none, FIRM gets an empty
                // name rather than null.
                if (ds.Tables[0].Rows.Count > 0) { orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString(); }
                else { orgname = ""; }
                // The inner join drops bill lines that have no stock entry with the same RR number
                // and session, and repeats a line once for each matching stock entry.
                string text = "select TELRONO_GENERATEBILL.BILLNO,TELRONO_GENERATEBILL.RRNO,TELRONO_GENERATEBILL.BILLDATE,TELRONO_GENERATEBILL.PARTICULAR,TELRONO_GENERATEBILL.FROMLOCATION,TELRONO_GENERATEBILL.TOLOCATION,TELRONO_GENERATEBILL.BAG,TELRONO_GENERATEBILL.MT,TELRONO_GENERATEBILL.DISTANCE,TELRONO_GENERATEBILL.AMOUNT,TELRONO_GENERATEBILL.GAMOUNT,TELRONO_GENERATEBILL.TDSPER,TELRONO_GENERATEBILL.TDSAMT,TELRONO_GENERATEBILL.TAMOUNT,TELRONO_GENERATEBILL.SESSION, TELRONO_STOCKENTRY.DateRR from TELRONO_GENERATEBILL INNER JOIN TELRONO_STOCKENTRY ON TELRONO_GENERATEBILL.RRNO=TELRONO_STOCKENTRY.RRNo and TELRONO_GENERATEBILL.SESSION=TELRONO_STOCKENTRY.Session where TELRONO_GENERATEBILL.BILLNO=@BILLNO and TELRONO_GENERATEBILL.SESSION=@SESSION";
                da = new SqlDataAdapter(text, con);
                da.SelectCommand.Parameters.AddWithValue("@BILLNO", billno);
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                dt = new DataTable();
                da.Fill(dt);
                ReportDocument cryRpt = new ReportDocument();
                // Closing the form closes and disposes the report document, which outlives this
                // method through the viewer's ReportSource.
                this.FormClosed += (s, a) => { cryRpt.Close(); cryRpt.Dispose(); };
                cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"RACKBILL.rpt"); cryRpt.SetDataSource(dt);cryRpt.SetParameterValue("RBILLTEXT", rbilltext); cryRpt.SetParameterValue("FIRM", orgname); crystalReportViewer1.ReportSource = cryRpt;
            }
            catch (SqlException ex){MessageBox.Show(ex.Message.ToString());}
            catch (Exception e1){MessageBox.Show(e1.Message.ToString());}
            finally { con.Close(); }
        }
    }
}
