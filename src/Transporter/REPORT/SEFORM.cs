/*
 * Shows stock entry rows from PCSNP_STOCKENTRY in a Crystal report viewer, filtered by session and
 * either by RR number or by date. The caller first passes the filter through DATA, then shows the
 * form. The Load handler reads those stored values and looks up the organization name. It then
 * picks one of several filtered queries, fills a DataTable and binds the table and the name to the
 * SEREPORT.rpt layout. Any exception during loading is shown in a message box, and the connection
 * is closed afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace TRANSPORTER.REPORT
{
    public partial class SEFORM : System.Windows.Forms.Form
    {
        private System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Data.DataSet ds;
        private System.Data.DataTable dt;
        /// <summary>
        /// frrdt and trrdt hold RR numbers when type is "RR" and date text otherwise; type selects
        /// the branch in SEFORM_Load and session restricts every query.
        /// </summary>
        string frrdt,trrdt,type,session,orgname;

        DataLAccess dlac = new DataLAccess();

        public SEFORM()
        {
            dlac.CreateConnection();
            // Only the connection string is taken from DataLAccess; this form builds its own
            // SqlConnection, which each adapter opens and closes during Fill.
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }
        /// <summary>
        /// Must run before the form is shown, because SEFORM_Load reads these fields; without it
        /// type is null and the date-wise branch runs.
        /// </summary>
        public void DATA(string frm, string to, string tp, string ssn)
        {
            frrdt = frm;
            trrdt = to;
            type = tp;
            session = ssn;
        }

        private void SEFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // The first row returned supplies the FIRM report parameter; with no rows orgname
                // becomes an empty string rather than null.
                string ss = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(ss, con);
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

                if (type == "RR")
                {
                    // Both bounds empty: every entry in the session is listed.
                    if (string.IsNullOrEmpty(frrdt) && string.IsNullOrEmpty(trrdt))
                    {
                        string ss1 = "select RRNo,DateRR,Particular,BAG,MT,WGNO,GBAG,DBAG,OBAG,OBAGHEAD,LEXPENSE,SEXPENSE,OEXPHEAD,OEXPENSE,Rate,Amount,Remark,Session" +
                                   " from PCSNP_STOCKENTRY where SESSION=@SESSION";
                        da = new SqlDataAdapter(ss1, con);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        ReportDocument crdoc = new ReportDocument();
                        // Every branch loads the same layout file from this fixed path; if it
                        // cannot be loaded, the exception goes to the general catch and no report
                        // is shown.
                        crdoc.Load(@"C:\TRANSPORTREPORTS\SEREPORT.rpt");
                        crdoc.SetDataSource(dt);

                        crdoc.SetParameterValue("FIRM", orgname);

                        crystalReportViewer1.ReportSource = crdoc;
                    }
                    else if (string.IsNullOrEmpty(frrdt) && !string.IsNullOrEmpty(trrdt))
                    {
                        // Only the upper bound given: it is used as a single RR number, so from ""
                        // and to "105" lists RR 105 alone.
                        string sf1 = "select RRNo,DateRR,Particular,BAG,MT,WGNO,GBAG,DBAG,OBAG,OBAGHEAD,LEXPENSE,SEXPENSE,OEXPHEAD,OEXPENSE,Rate,Amount,Remark,Session" +
                                        " from PCSNP_STOCKENTRY where RRNO=@RRNO and SESSION=@SESSION";
                        da = new SqlDataAdapter(sf1, con);
                        da.SelectCommand.Parameters.AddWithValue("@RRNO", trrdt);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        ReportDocument crdoc = new ReportDocument();
                        crdoc.Load(@"C:\TRANSPORTREPORTS\SEREPORT.rpt");
                        crdoc.SetDataSource(dt);

                        crdoc.SetParameterValue("FIRM", orgname);

                        crystalReportViewer1.ReportSource = crdoc;
                    }
                    else if (string.IsNullOrEmpty(trrdt) && !string.IsNullOrEmpty(frrdt))
                    {
                        // Only the lower bound given: the same single-number query runs, with
                        // frrdt as the RR number.
                        string sf1 = "select RRNo,DateRR,Particular,BAG,MT,WGNO,GBAG,DBAG,OBAG,OBAGHEAD,LEXPENSE,SEXPENSE,OEXPHEAD,OEXPENSE,Rate,Amount,Remark,Session" +
                                        " from PCSNP_STOCKENTRY where RRNO=@RRNO and SESSION=@SESSION";
                        da = new SqlDataAdapter(sf1, con);
                        da.SelectCommand.Parameters.AddWithValue("@RRNO", frrdt);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        ReportDocument crdoc = new ReportDocument();
                        crdoc.Load(@"C:\TRANSPORTREPORTS\SEREPORT.rpt");
                        crdoc.SetDataSource(dt);

                        crdoc.SetParameterValue("FIRM", orgname);

                        crystalReportViewer1.ReportSource = crdoc;
                    }
                    else
                    {
                        // Both bounds given: BETWEEN is inclusive, so from "100" to "120" returns
                        // RR 100 and RR 120 as well as the entries between them.
                        string sf = "select RRNo,DateRR,Particular,BAG,MT,WGNO,GBAG,DBAG,OBAG,OBAGHEAD,LEXPENSE,SEXPENSE,OEXPHEAD,OEXPENSE,Rate,Amount,Remark,Session" +
                                    " from PCSNP_STOCKENTRY where RRNO between @FRRNO and @TRRNO and SESSION=@SESSION";
                        da = new SqlDataAdapter(sf, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRRNO", frrdt);
                        da.SelectCommand.Parameters.AddWithValue("@TRRNO", trrdt);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new System.Data.DataTable();
                        da.Fill(dt);

                        ReportDocument crdoc = new ReportDocument();
                        crdoc.Load(@"C:\TRANSPORTREPORTS\SEREPORT.rpt");
                        crdoc.SetDataSource(dt);

                        crdoc.SetParameterValue("FIRM", orgname);

                        crystalReportViewer1.ReportSource = crdoc;
                    }
                }
                //================================DATE WISE RR ENTRY==================================
                else
                {
                   
                    // Any type other than "RR" filters by DateRR. Both bounds go through
                    // Convert.ToDateTime, so text that cannot be parsed raises a FormatException
                    // before the query runs and ends in the general catch.
                    string sf = "select RRNo,DateRR,Particular,BAG,MT,WGNO,GBAG,DBAG,OBAG,OBAGHEAD,LEXPENSE,SEXPENSE,OEXPHEAD,OEXPENSE,Rate,Amount,Remark,Session" +
                                " from PCSNP_STOCKENTRY where DateRR between @FRMDT and @TODT and SESSION=@SESSION";
                    da = new SqlDataAdapter(sf, con);
                    da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frrdt));
                    da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(trrdt));
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    dt = new System.Data.DataTable();
                    da.Fill(dt);

                    ReportDocument crdoc = new ReportDocument();
                    crdoc.Load(@"C:\TRANSPORTREPORTS\SEREPORT.rpt");
                    crdoc.SetDataSource(dt);

                    crdoc.SetParameterValue("FIRM", orgname);

                    crystalReportViewer1.ReportSource = crdoc;
                }
            }
            catch (SqlException exl)
            {
                // SqlException is caught before the general handler; both handlers only show the
                // message, and because ReportSource is set last, the viewer stays empty after a
                // failure.
                MessageBox.Show(exl.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs after success or failure; Close on an already closed connection does
                // nothing, so it causes no error when Fill has already closed it.
                con.Close();
            }
        }
    }
}
