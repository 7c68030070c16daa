/*
 * Shows a rack RR stock report in a Crystal Reports viewer, built from stock entries joined to
 * their gate passes for one session. The caller first passes the RR bounds, report type and
 * session to RRREDATA, which only stores them in fields. The Load handler reads those fields
 * later, so RRREDATA must be called before the form is shown. Load reads the organisation name,
 * then picks one of four queries by report type and by whether both bounds are given. It fills a
 * table, binds it to a report file under C:\TRANSPORTREPORTS and sets the FIRM and HEADER
 * parameters, and any failure is shown in a message box.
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
    public partial class RACKRRENTRYFORM : Form
    {
        /// <summary>
        /// Placeholder connection that the constructor replaces with one built from the DataLAccess
        /// connection string; every adapter in Load uses it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataTable dt;
        /// <summary>
        /// ds holds the organisation lookup; dssub receives a second copy of the RR-wise rows for
        /// the subreport and stays null in the party-wise branches.
        /// </summary>
        private DataSet ds,dssub;
        string session;
        /// <summary>
        /// All but orgname and header are set by RRREDATA, and all stay null until it runs; Load
        /// computes orgname and header itself.
        /// </summary>
        string orgname, fromrr, torr, fromdate, todate, header,rrtype;

        public RACKRRENTRYFORM()
        {
            // CreateConnection has to run before SqlCon is read, so it comes first; con is a
            // separate connection object that only shares the connection string.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Runs after InitializeComponent because crystalReportViewer1 is created there and is
            // null before it.
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }

        /// <summary>
        /// Copies the inputs into fields and does not touch the database, since Load does the work.
        /// A TextBox returns an empty string rather than null when nothing is typed, so a blank box
        /// reaches Load as an empty string.
        /// </summary>
        public void RRREDATA(TextBox rrfrom, TextBox rrto, String frmdt, String todt, String typerr, String ssn)
        {
            fromrr = rrfrom.Text.ToString();
            torr = rrto.Text.ToString();
            fromdate = frmdt;
            todate = todt;
            rrtype = typerr;
            session = ssn;
        }

        private void RACKRRENTRYFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Takes the first matching organisation row; when there is no row, the FIRM
                // parameter becomes an empty string instead of causing a failure.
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
                  
                // Exact, case-sensitive comparison, so any other value, including a differently
                // cased "rr wise", gives the party-wise report. A null rrtype throws here and
                // lands in the general catch.
                if (rrtype.Equals("RR WISE"))
                {
                    // If either bound is empty the range filter is dropped entirely, so a single
                    // filled box is ignored and the whole session is listed.
                    if (string.IsNullOrEmpty(fromrr) || string.IsNullOrEmpty(torr))
                    {
                        header="RACK RR STOCK DETAIL";
                        // Joins on both RR number and session, so a gate pass from another session
                        // with the same RR number is not matched; only gate passes with entry type
                        // RE are kept.
                        string query = "select TELRONO_STOCKENTRY.RRNo,TELRONO_STOCKENTRY.BAG,TELRONO_GATEPASS.RREntryNo,TELRONO_GATEPASS.RRNO as GPRRNO,TELRONO_GATEPASS.ChallanNo,TELRONO_GATEPASS.DateChallan,TELRONO_GATEPASS.Particular as GPPARTICULAR,TELRONO_GATEPASS.PartyName,TELRONO_GATEPASS.VehicleNo,TELRONO_GATEPASS.FromLocation,TELRONO_GATEPASS.ToLocation,TELRONO_GATEPASS.BKG,TELRONO_GATEPASS.BAG as GPBAG,TELRONO_GATEPASS.MT as GPMT,TELRONO_GATEPASS.AdvAmount,TELRONO_GATEPASS.Remark as GPREMARK,TELRONO_GATEPASS.UCLAIM,TELRONO_GATEPASS.ChallanRemark from TELRONO_STOCKENTRY INNER JOIN TELRONO_GATEPASS on TELRONO_STOCKENTRY.RRNo=TELRONO_GATEPASS.RRNO and TELRONO_STOCKENTRY.Session=TELRONO_GATEPASS.Session where TELRONO_GATEPASS.ENTRYTYPE=@ENTRYTYPE and TELRONO_STOCKENTRY.Session=@Session";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", "RE");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        dssub = new DataSet();
                        // The same command runs twice, so the main report and its first subreport
                        // each get their own object holding the identical rows.
                        da.Fill(dt);
                        da.Fill(dssub);

                        ReportDocument rackentryreport = new ReportDocument();
                        // Absolute path, so the report file must exist on the machine; otherwise
                        // Load throws and the general catch shows the message.
                        rackentryreport.Load("C:\\TRANSPORTREPORTS\\RACKRRENTRYREPORT.rpt");
                        rackentryreport.Subreports[0].SetDataSource(dssub.Tables[0]);
                        rackentryreport.SetDataSource(dt);
                        // FIRM and HEADER have to match parameter names defined in the .rpt file.
                        rackentryreport.SetParameterValue("FIRM", orgname);
                        rackentryreport.SetParameterValue("HEADER", header);
                        // Assigning the report source is what makes the viewer render; nothing
                        // appears before this line.
                        crystalReportViewer1.ReportSource = rackentryreport;
                    }
                    else
                    {
                        // The header quotes the bounds as typed; for example, 100 and 120 give
                        // "RACK RR STOCK DETAIL FROM 100 TO 120".
                        header="RACK RR STOCK DETAIL FROM " + fromrr + " TO " + torr;
                        string query = "select TELRONO_STOCKENTRY.RRNo,TELRONO_STOCKENTRY.BAG,TELRONO_GATEPASS.RREntryNo,TELRONO_GATEPASS.RRNO as GPRRNO,TELRONO_GATEPASS.ChallanNo,TELRONO_GATEPASS.DateChallan,TELRONO_GATEPASS.Particular as GPPARTICULAR,TELRONO_GATEPASS.PartyName,TELRONO_GATEPASS.VehicleNo,TELRONO_GATEPASS.FromLocation,TELRONO_GATEPASS.ToLocation,TELRONO_GATEPASS.BKG,TELRONO_GATEPASS.BAG as GPBAG,TELRONO_GATEPASS.MT as GPMT,TELRONO_GATEPASS.AdvAmount,TELRONO_GATEPASS.Remark as GPREMARK,TELRONO_GATEPASS.UCLAIM,TELRONO_GATEPASS.ChallanRemark from TELRONO_STOCKENTRY INNER JOIN TELRONO_GATEPASS on TELRONO_STOCKENTRY.RRNo=TELRONO_GATEPASS.RRNO and TELRONO_STOCKENTRY.Session=TELRONO_GATEPASS.Session where TELRONO_STOCKENTRY.RRNo between @FROMRR and @TORR and TELRONO_GATEPASS.ENTRYTYPE=@ENTRYTYPE and TELRONO_STOCKENTRY.Session=@Session";
                        da = new SqlDataAdapter(query, con);
                        // BETWEEN includes both bounds, and the values are sent as the strings
                        // typed, so how they compare depends on the RRNo column type.
                        da.SelectCommand.Parameters.AddWithValue("@FROMRR", fromrr);
                        da.SelectCommand.Parameters.AddWithValue("@TORR", torr);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", "RE");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        dssub = new DataSet();
                        da.Fill(dt);
                        da.Fill(dssub);

                        ReportDocument rackentryreport = new ReportDocument();
                        rackentryreport.Load("C:\\TRANSPORTREPORTS\\RACKRRENTRYREPORT.rpt");
                        rackentryreport.Subreports[0].SetDataSource(dssub.Tables[0]);
                        rackentryreport.SetDataSource(dt);
                        rackentryreport.SetParameterValue("FIRM", orgname);
                        rackentryreport.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rackentryreport;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(fromrr) || string.IsNullOrEmpty(torr))
                    {
                        header="RACK RR(PARTY WISE) STOCK DETAIL";
                        // Same join and filters as the RR-wise query but without ChallanRemark;
                        // this report has no subreport, so one fill is enough.
                        string query = "select TELRONO_STOCKENTRY.RRNo,TELRONO_STOCKENTRY.BAG,TELRONO_GATEPASS.RREntryNo,TELRONO_GATEPASS.RRNO as GPRRNO,TELRONO_GATEPASS.ChallanNo,TELRONO_GATEPASS.DateChallan,TELRONO_GATEPASS.Particular as GPPARTICULAR,TELRONO_GATEPASS.PartyName,TELRONO_GATEPASS.VehicleNo,TELRONO_GATEPASS.FromLocation,TELRONO_GATEPASS.ToLocation,TELRONO_GATEPASS.BKG,TELRONO_GATEPASS.BAG as GPBAG,TELRONO_GATEPASS.MT as GPMT,TELRONO_GATEPASS.AdvAmount,TELRONO_GATEPASS.Remark as GPREMARK,TELRONO_GATEPASS.UCLAIM from TELRONO_STOCKENTRY INNER JOIN TELRONO_GATEPASS on TELRONO_STOCKENTRY.RRNo=TELRONO_GATEPASS.RRNO and TELRONO_STOCKENTRY.Session=TELRONO_GATEPASS.Session where TELRONO_GATEPASS.ENTRYTYPE=@ENTRYTYPE and TELRONO_STOCKENTRY.Session=@Session";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", "RE");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rackentryreport = new ReportDocument();
                        // A different report file from the RR-wise branch, bound to this narrower
                        // column list.
                        rackentryreport.Load("C:\\TRANSPORTREPORTS\\RACKRRPARTYENTRYREPORT.rpt");
                        rackentryreport.SetDataSource(dt);
                        rackentryreport.SetParameterValue("FIRM", orgname);
                        rackentryreport.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rackentryreport;
                    }
                    else
                    {
                        header="RACK RR(PARTY WISE) STOCK DETAIL FROM " + fromrr + " TO " + torr;
                        // Here the two RR boxes bound PartyName instead of RRNo, compared as text
                        // and inclusive: from A to C keeps ABC and C but not CA, which sorts after
                        // C.
                        string query = "select TELRONO_STOCKENTRY.RRNo,TELRONO_STOCKENTRY.BAG,TELRONO_GATEPASS.RREntryNo,TELRONO_GATEPASS.RRNO as GPRRNO,TELRONO_GATEPASS.ChallanNo,TELRONO_GATEPASS.DateChallan,TELRONO_GATEPASS.Particular as GPPARTICULAR,TELRONO_GATEPASS.PartyName,TELRONO_GATEPASS.VehicleNo,TELRONO_GATEPASS.FromLocation,TELRONO_GATEPASS.ToLocation,TELRONO_GATEPASS.BKG,TELRONO_GATEPASS.BAG as GPBAG,TELRONO_GATEPASS.MT as GPMT,TELRONO_GATEPASS.AdvAmount,TELRONO_GATEPASS.Remark as GPREMARK,TELRONO_GATEPASS.UCLAIM from TELRONO_STOCKENTRY INNER JOIN TELRONO_GATEPASS on TELRONO_STOCKENTRY.RRNo=TELRONO_GATEPASS.RRNO and TELRONO_STOCKENTRY.Session=TELRONO_GATEPASS.Session where TELRONO_GATEPASS.PartyName between @FROMRR and @TORR and TELRONO_GATEPASS.ENTRYTYPE=@ENTRYTYPE and TELRONO_STOCKENTRY.Session=@Session";
                        da = new SqlDataAdapter(query, con);
                        da.SelectCommand.Parameters.AddWithValue("@FROMRR", fromrr);
                        da.SelectCommand.Parameters.AddWithValue("@TORR", torr);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", "RE");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        dt = new DataTable();
                        da.Fill(dt);

                        ReportDocument rackentryreport = new ReportDocument();
                        rackentryreport.Load("C:\\TRANSPORTREPORTS\\RACKRRPARTYENTRYREPORT.rpt");
                        rackentryreport.SetDataSource(dt);
                        rackentryreport.SetParameterValue("FIRM", orgname);
                        rackentryreport.SetParameterValue("HEADER", header);
                        crystalReportViewer1.ReportSource = rackentryreport;
                    }
                }

            }
            catch (SqlException se)
            {
                // SqlException must be caught before the general Exception because it derives from
                // it; in either case only the message is shown and the viewer keeps no report
                // source.
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Fill opens and closes a closed connection by itself, and this Close runs on
                // every path, so con is left closed whether Load succeeds or fails.
                con.Close();
            }
        }
    }
}
