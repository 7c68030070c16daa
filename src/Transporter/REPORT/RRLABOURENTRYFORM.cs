/*
 * Shows RR labour entries joined to their labour load rows for one session in a Crystal Reports
 * viewer, optionally limited to an RR number range. DATA stores the two bounds and the session,
 * and the Load handler reads them, so DATA must run before the form is shown. Load looks up the
 * organisation name and runs the query with or without the range. It binds the same rows to the
 * report and its first subreport, then registers a FormClosed handler that closes and disposes
 * that report document.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using TRANSPORTER;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTER.REPORT
{
    public partial class RRLABOURENTRYFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// dsload carries a second fill of the same rows, used as the subreport's data.
        /// </summary>
        private DataSet ds,dsload;
        /// <summary>
        /// orgname starts empty, and Load sets it to empty again when no organisation row exists.
        /// </summary>
        string frr, trr, session,orgname="";
        public RRLABOURENTRYFORM()
        {
            // CreateConnection runs first so that SqlCon can supply the connection string for this
            // form's own connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
        /// <summary>
        /// Only copies the text box values and the session; an empty box switches the range filter
        /// off in Load.
        /// </summary>
        public void DATA(TextBox frm,TextBox to,String ssn)
        {
            frr = frm.Text;
            trr = to.Text;
            session = ssn;
        }

        private void RRLABOURENTRYFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string firmquery = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(firmquery, con);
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

                // If either bound is empty there is no RR range, and every joined row of the
                // session is reported.
                if (string.IsNullOrEmpty(frr) || string.IsNullOrEmpty(trr))
                {

                    // The inner join matches LRRNO and LSESSION of the load table to RRNo and
                    // Session of the entry table, so an entry with no load row is left out.
                    string query = "SELECT  TELRONO_RRLABOURENTRY.RRNo, TELRONO_RRLABOURENTRY.DateRR, TELRONO_RRLABOURENTRY.Particular, TELRONO_RRLABOURENTRY.BKG, TELRONO_RRLABOURENTRY.BAG, TELRONO_RRLABOURENTRY.MT, TELRONO_RRLABOURENTRY.GBAG, TELRONO_RRLABOURENTRY.DBAG, TELRONO_RRLABOURENTRY.OBAG, TELRONO_RRLABOURENTRY.WGNO, TELRONO_RRLABOURENTRY.OBAGHEAD, TELRONO_RRLABOURLOAD.LRRNO, TELRONO_RRLABOURLOAD.LLABOURNAME, TELRONO_RRLABOURLOAD.LLOCATION, TELRONO_RRLABOURLOAD.LWAGON, TELRONO_RRLABOURLOAD.LRSWAGON, TELRONO_RRLABOURLOAD.LWAGONTOTAL, TELRONO_RRLABOURLOAD.LBAGLOAD, TELRONO_RRLABOURLOAD.LRSBAG, TELRONO_RRLABOURLOAD.LBAGTOTAL, TELRONO_RRLABOURLOAD.LTYPE FROM TELRONO_RRLABOURENTRY INNER JOIN TELRONO_RRLABOURLOAD ON TELRONO_RRLABOURENTRY.RRNo=TELRONO_RRLABOURLOAD.LRRNO and TELRONO_RRLABOURENTRY.Session=TELRONO_RRLABOURLOAD.LSESSION where TELRONO_RRLABOURENTRY.Session=@Session";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsload = new DataSet();
                    da.Fill(dt);
                    // A second run of the same command gives the subreport its own object holding
                    // the same rows.
                    da.Fill(dsload);

                    ReportDocument rrlabour = new ReportDocument();
                    rrlabour.Load("C:\\TRANSPORTREPORTS\\RRLABOURENTRYREPORT.rpt");
                    rrlabour.Subreports[0].SetDataSource(dsload.Tables[0]);
                    rrlabour.SetDataSource(dt);
                    // Unlike the other report forms in this folder, only FIRM is passed and no
                    // HEADER value.
                    rrlabour.SetParameterValue("FIRM", orgname);
                    crystalReportViewer1.ReportSource = rrlabour;
                    // Closing and disposing the document on FormClosed ties the report's lifetime
                    // to the form; the other branch registers its own handler for its own
                    // document.
                    this.FormClosed += (s, a) => { rrlabour.Close(); rrlabour.Dispose(); };
                }
                else
                {
                    // Same query with an inclusive RRNo BETWEEN; the bounds are sent as the
                    // strings typed.
                    string query = "SELECT  TELRONO_RRLABOURENTRY.RRNo, TELRONO_RRLABOURENTRY.DateRR, TELRONO_RRLABOURENTRY.Particular, TELRONO_RRLABOURENTRY.BKG, TELRONO_RRLABOURENTRY.BAG, TELRONO_RRLABOURENTRY.MT, TELRONO_RRLABOURENTRY.GBAG, TELRONO_RRLABOURENTRY.DBAG, TELRONO_RRLABOURENTRY.OBAG, TELRONO_RRLABOURENTRY.WGNO, TELRONO_RRLABOURENTRY.OBAGHEAD, TELRONO_RRLABOURLOAD.LRRNO, TELRONO_RRLABOURLOAD.LLABOURNAME, TELRONO_RRLABOURLOAD.LLOCATION, TELRONO_RRLABOURLOAD.LWAGON, TELRONO_RRLABOURLOAD.LRSWAGON, TELRONO_RRLABOURLOAD.LWAGONTOTAL, TELRONO_RRLABOURLOAD.LBAGLOAD, TELRONO_RRLABOURLOAD.LRSBAG, TELRONO_RRLABOURLOAD.LBAGTOTAL, TELRONO_RRLABOURLOAD.LTYPE FROM TELRONO_RRLABOURENTRY INNER JOIN TELRONO_RRLABOURLOAD ON TELRONO_RRLABOURENTRY.RRNo=TELRONO_RRLABOURLOAD.LRRNO and TELRONO_RRLABOURENTRY.Session=TELRONO_RRLABOURLOAD.LSESSION where TELRONO_RRLABOURENTRY.RRNo between @FRMRR and @TORR and TELRONO_RRLABOURENTRY.Session=@Session";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMRR", frr);
                    da.SelectCommand.Parameters.AddWithValue("@TORR", trr);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    dsload = new DataSet();
                    da.Fill(dt);
                    da.Fill(dsload);

                    ReportDocument rrlabour = new ReportDocument();
                    rrlabour.Load("C:\\TRANSPORTREPORTS\\RRLABOURENTRYREPORT.rpt");
                    rrlabour.Subreports[0].SetDataSource(dsload.Tables[0]);
                    rrlabour.SetDataSource(dt);
                    rrlabour.SetParameterValue("FIRM", orgname);
                    crystalReportViewer1.ReportSource = rrlabour;
                    this.FormClosed += (s, a) => { rrlabour.Close(); rrlabour.Dispose(); };
                }

            }
            catch (SqlException se)
            {
                // Unlike the other report forms, this shows the full exception text, including its
                // stack trace, not just the message.
                MessageBox.Show(se.ToString());
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs on every path, so the connection is closed after both success and error.
                con.Close();
            }
        }
    }
}
