/*
 * Builds a bill report over a date range. DATA stores an entry type, two date strings and a
 * session. The Load handler then reads the firm name, chooses a heading and a query by entry type,
 * fills a DataTable from TELRONO_CHALLAN, and binds it with the firm name and heading to
 * TIOREPORT.rpt in the viewer. 'ALL' drops the entry type filter; every other value filters on it.
 * DATA has to run before the form loads, because Load reads only those fields and parses the dates
 * there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTER.REPORT
{
    public partial class TIOREPORT : Form
    {
        /// <summary>
        /// Report viewer for bill lines from TELRONO_CHALLAN over a date range and session,
        /// optionally narrowed to one entry type. The constructor replaces this connection.
        /// </summary>
        SqlConnection con = new SqlConnection();  
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da; SqlCommand cmd;
        DataSet ds; DataTable dt;

        string session;string billno;string orgname;string frmdt;string todt;string header;
        string etype;
        public TIOREPORT()
        {
            // The SqlConnection is built from the connection string DataLAccess creates; each Fill
            // below opens and closes it when it starts closed.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // This is placed after InitializeComponent, which is the call that creates
            // crystalReportViewer1.
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }
        public void DATA(string et, string fdt, string tdt, string ssn)
        {
            // Dates are kept as strings here and parsed only in Load, so a bad date string shows
            // up as an error message when the form loads, not when DATA is called.
            etype = et;frmdt = fdt; todt = tdt; session = ssn;
        }
        private void TIOREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                string ss = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(ss, con); ds = new DataSet(); da.Fill(ds);
                // Only the first organization row with User_Level 'T' is used; if none exists,
                // FIRM gets an empty string.
                if (ds.Tables[0].Rows.Count > 0) { orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString(); }
                else { orgname = ""; }
                // The comparisons are exact and case-sensitive, so 'all' does not match here; it
                // falls through to the last branch and is bound as ENTRYTYPE.
                if (etype == "ALL")
                {
                    // The heading embeds frmdt and todt exactly as passed, so the printed range
                    // keeps the caller's format even though the query uses the parsed dates.
                    header = "TRANSPORTATION/PELROTOR/OTHER BILL DETAIL FROM " + frmdt + " TO " + todt;

                    // This query has no ENTRYTYPE condition, so every entry type in the session is
                    // listed. BETWEEN includes both bounds, so bills dated on frmdt or on todt are
                    // included.
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLDATE between @FROMDATE and @TODATE and SESSION=@SESSION";
                    da = new SqlDataAdapter(text, con);
                    // Convert.ToDateTime parses with the current culture; a string it cannot read
                    // throws FormatException, which the general catch shows in a message box.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TIOREPORT.rpt");
                    cryRpt.SetDataSource(dt);
                    cryRpt.SetParameterValue("FIRM", orgname);
                    cryRpt.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = cryRpt;
                }
                else if (etype == "TBILL")
                {
                    // Each filtered branch differs from the others only in its heading; the query,
                    // parameters and report file are the same, with etype bound as ENTRYTYPE.
                    header = "TRANSPORTATION BILL DETAIL FROM " + frmdt + " TO " + todt;                    
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLDATE between @FROMDATE and @TODATE and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(text, con);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // The same TIOREPORT.rpt serves every branch, so the report has to define both
                    // FIRM and HEADER, since each branch sets them.
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TIOREPORT.rpt"); cryRpt.SetDataSource(dt);cryRpt.SetParameterValue("FIRM", orgname);cryRpt.SetParameterValue("HEADER", header);crystalReportViewer1.ReportSource = cryRpt;
                }
                else if (etype == "IFBILL")
                {
                    header = "PELROTOR BILL DETAIL FROM " + frmdt + " TO " + todt;                    
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLDATE between @FROMDATE and @TODATE and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(text, con);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TIOREPORT.rpt"); cryRpt.SetDataSource(dt);cryRpt.SetParameterValue("FIRM", orgname);cryRpt.SetParameterValue("HEADER", header);crystalReportViewer1.ReportSource = cryRpt;
                }
                else if (etype == "LBILL")
                {
                    header = "LOADING BILL DETAIL FROM " + frmdt + " TO " + todt;                    
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLDATE between @FROMDATE and @TODATE and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(text, con);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TIOREPORT.rpt"); cryRpt.SetDataSource(dt);cryRpt.SetParameterValue("FIRM", orgname);cryRpt.SetParameterValue("HEADER", header);crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    // Any etype other than ALL, TBILL, IFBILL and LBILL lands here with an OTHER
                    // heading. For example, etype 'OBILL' yields 'OTHER BILL DETAIL FROM ' + frmdt
                    // + ' TO ' + todt and lists only rows whose ENTRYTYPE is 'OBILL'.
                    header = "OTHER BILL DETAIL FROM " + frmdt + " TO " + todt;
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLDATE between @FROMDATE and @TODATE and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(text, con);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE", Convert.ToDateTime(frmdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    // If the range or the entry type matches no rows, the report still opens,
                    // showing its headings and no lines.
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TIOREPORT.rpt"); cryRpt.SetDataSource(dt);cryRpt.SetParameterValue("FIRM", orgname);cryRpt.SetParameterValue("HEADER", header);crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex){MessageBox.Show(ex.Message.ToString());}
            catch (Exception e1){MessageBox.Show(e1.Message.ToString());}
            finally { con.Close(); }
        }
    }
}
