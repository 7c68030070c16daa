/*
 * Builds and shows the challan bill report in a Crystal Reports viewer for a date range and
 * session. It can cover gate-pass rows marked as submitted (ChallanBill 'Y') or rows not yet
 * submitted ('N' or NULL). The caller constructs the form, passes the filters through DATA, then
 * shows it. The Load handler, hooked up in InitializeComponent, reads those saved fields and
 * fetches the organization name. It then picks one of twelve query variants from the entry type,
 * the RR type and, for non-submitted rows only, the destination, and binds the rows with FIRM and
 * HEADER parameters to the report. All state flows through private fields, so DATA must run before
 * Load.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TRANSPORTER.REPORT
{
    public partial class CHALLANBILLFORM : Form
    {
        /// <summary>
        /// The instance created here is replaced in the constructor by one built from the
        /// DataLAccess connection string, and that replacement is the connection every adapter in
        /// Load uses.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// da, ds and dt are reassigned on each use; ds only carries the organization-name lookup,
        /// while dt holds the rows bound to the report.
        /// </summary>
        SqlDataAdapter da;
        DataSet ds;
        DataTable dt;

        /// <summary>
        /// Filter values captured by DATA and read in Load; header is composed in Load and orgname
        /// comes from the organization lookup. frmdt and todt stay as text and are parsed only when
        /// a query runs, so a value that does not parse surfaces as a message box at load time, not
        /// when DATA is called.
        /// </summary>
        string toroute,frmdt, todt, nsc, etype, rrtype, orgname, header, session;
        public CHALLANBILLFORM()
        {
            // CreateConnection has to run before SqlCon is read; only its connection string is
            // kept, so this form works through its own SqlConnection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // InitializeComponent creates crystalReportViewer1, so the ReleaseOnClose call below
            // must come after it or it would be handed a null viewer.
            InitializeComponent();
            // Registers the form together with its viewer with ShownReport; what happens on close
            // is decided there.
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }

        /// <summary>
        /// Copies the filters into fields for Load. The combo box and text box are read once, here,
        /// so later edits to those controls do not change the report. Empty RR text or route text
        /// means that filter is left out of the query. sc selects submitted ('SC') or non-submitted
        /// rows, and et is either 'ALL' or one entry type matched exactly.
        /// </summary>
        public void DATA(string frm,string to,string sc,string et,ComboBox cmbrr,TextBox troute, string ssn)
        {
            this.frmdt = frm;
            this.todt = to;
            this.nsc = sc;
            this.etype = et;
            this.rrtype = cmbrr.Text;
            this.toroute = troute.Text;
            this.session = ssn;
        }

        private void CHALLANBILLFORM_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks up the firm name for the FIRM report parameter; only the first returned
                // row is used, and an empty result gives an empty string, so FIRM receives a
                // string either way.
                string   str = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(str, con);
                ds = new DataSet();
                // Fill opens the connection when it is closed and returns it to its prior state,
                // which is why no explicit Open appears anywhere in Load.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString();
                }
                else
                {
                    orgname = "";
                }

                // Case-sensitive match: only the exact text 'SC' selects submitted challans;
                // anything else, including null, falls to the non-submitted branch.
                if (nsc == "SC")
                {
                    // The dates appear in the title exactly as passed to DATA; for frm 'a' and to
                    // 'b' the header reads 'SUBMIT CHALLAN DETAIL FROM a TO b'.
                    header = "SUBMIT CHALLAN DETAIL FROM " + frmdt + " TO " + todt;
                    // 'ALL' drops the EntryType condition; any other value adds
                    // EntryType=@EntryType. In this submitted branch the route from DATA is never
                    // applied, so entry type and RR type alone give four query variants.
                    if (etype == "ALL")
                    {
                        // Empty RR type leaves RRTYPE out of the WHERE clause entirely, rather
                        // than matching rows whose RRTYPE is blank.
                        if (string.IsNullOrEmpty(rrtype))
                        {
                            // BETWEEN includes both end dates. Each placeholder in this text needs
                            // a matching parameter added below, or the command fails with a
                            // SqlException.
                            string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                           "EntryType,BAG,MT from TELRONO_GATEPASS where ChallanBill='Y' and DateChallan between @FRMDT and @TODT and Session=@Session";

                            da = new SqlDataAdapter(strs, con);
                            // Convert.ToDateTime parses with the current culture; text that does
                            // not parse throws here, before the query runs, and the message comes
                            // from the general catch.
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            // An empty result still produces a report, just with no detail rows;
                            // no row-count check is made in this form.
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            // The report file is loaded from a fixed local path on every load; if
                            // it cannot be opened the exception lands in the general catch and the
                            // viewer stays empty.
                            doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                            doc.SetDataSource(dt);
                            // FIRM and HEADER must match parameter names defined inside the report
                            // file.
                            doc.SetParameterValue("FIRM", orgname);
                            doc.SetParameterValue("HEADER", header);
                            // Assigned as the last step of each branch, so any earlier failure
                            // leaves the viewer without a report rather than with a partly
                            // configured one.
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else
                        {
                            // Same as the branch above plus RRTYPE=@RRTYPE, compared with the
                            // combo box text exactly as DATA captured it.
                            string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                           "EntryType,BAG,MT from TELRONO_GATEPASS where ChallanBill='Y' and RRTYPE=@RRTYPE and DateChallan between @FRMDT and @TODT and Session=@Session";

                            da = new SqlDataAdapter(strs, con);
                            da.SelectCommand.Parameters.AddWithValue("@RRTYPE", rrtype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            doc.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = doc;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(rrtype))
                        {
                            // Specific entry type without RR type: etype is sent as the EntryType
                            // parameter.
                            string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                           "EntryType,BAG,MT from TELRONO_GATEPASS where ChallanBill='Y' and DateChallan between @FRMDT and @TODT and EntryType=@EntryType and Session=@Session";

                            da = new SqlDataAdapter(strs, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            doc.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else
                        {
                            // Every submitted-branch filter applies: RR type, date range, entry
                            // type and session, with one parameter per placeholder.
                            string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                           "EntryType,BAG,MT from TELRONO_GATEPASS where ChallanBill='Y' and RRTYPE=@RRTYPE and DateChallan between @FRMDT and @TODT and EntryType=@EntryType and Session=@Session";

                            da = new SqlDataAdapter(strs, con);
                            da.SelectCommand.Parameters.AddWithValue("@RRTYPE", rrtype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            doc.SetParameterValue("HEADER", header);
                            crystalReportViewer1.ReportSource = doc;
                        }

                    }
                }
                else
                {
                    // Non-submitted rows are those with ChallanBill 'N' or NULL; the OR is wrapped
                    // in parentheses in each query below so it does not absorb the AND conditions
                    // that follow it.
                    header = "NON SUBMIT CHALLAN DETAIL FROM " + frmdt + " TO " + todt;
                    if (etype == "ALL")
                    {
                        if (string.IsNullOrEmpty(rrtype))
                        {

                            // Only the non-submitted branch honours the route: a non-empty toroute
                            // adds ToLocation=@ToLocation, so entry type, RR type and route
                            // together give eight variants here.
                            if (string.IsNullOrEmpty(toroute))
                            {
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and DateChallan between @FRMDT and @TODT and Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }
                            else
                            {
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and DateChallan between @FRMDT and @TODT and ToLocation=@ToLocation and Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                // toroute is compared with ToLocation by plain equality, so it
                                // must match the stored destination text.
                                da.SelectCommand.Parameters.AddWithValue("@ToLocation", toroute);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }

                        }
                        else
                        {
                            if (string.IsNullOrEmpty(toroute))
                            {
                                // RR type filter without a route, entry type left open by 'ALL'.
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and RRTYPE=@RRTYPE and DateChallan between @FRMDT and @TODT and Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@RRTYPE", rrtype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }
                            else
                            {
                                // Under 'ALL', this is the most restrictive variant: RR type and
                                // route both apply.
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and RRTYPE=@RRTYPE and DateChallan between @FRMDT and @TODT and ToLocation=@ToLocation and Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@RRTYPE", rrtype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@ToLocation", toroute);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }
                        }
                    }
                    else
                    {
                        // From here on the entry type is fixed, and the same RR type and route
                        // choices repeat with EntryType added.
                        if (string.IsNullOrEmpty(rrtype))
                        {
                            if (string.IsNullOrEmpty(toroute))
                            {
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and DateChallan between @FRMDT and @TODT and EntryType=@EntryType and  Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }
                            else
                            {
                                // Entry type and route apply, RR type does not.
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and DateChallan between @FRMDT and @TODT and EntryType=@EntryType and ToLocation=@ToLocation and Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                                da.SelectCommand.Parameters.AddWithValue("@ToLocation", toroute);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(toroute))
                            {
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and RRTYPE=@RRTYPE and DateChallan between @FRMDT and @TODT and EntryType=@EntryType and  Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@RRTYPE", rrtype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }
                            else
                            {
                                // Every filter applies: submission status, RR type, date range,
                                // entry type, route and session, each with its own parameter.
                                string strs = "select ChallanNo,DateChallan,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session," +
                                               "EntryType,BAG,MT from TELRONO_GATEPASS where (ChallanBill = 'N' or ChallanBill is NULL) and RRTYPE=@RRTYPE and DateChallan between @FRMDT and @TODT and EntryType=@EntryType and ToLocation=@ToLocation and Session=@Session";

                                da = new SqlDataAdapter(strs, con);
                                da.SelectCommand.Parameters.AddWithValue("@RRTYPE", rrtype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                                da.SelectCommand.Parameters.AddWithValue("@ToLocation", toroute);
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument doc = new ReportDocument();
                                doc.Load(@"C:\TRANSPORTREPORTS\CHALLANBILLREPORT.rpt");
                                doc.SetDataSource(dt);
                                doc.SetParameterValue("FIRM", orgname);
                                doc.SetParameterValue("HEADER", header);
                                crystalReportViewer1.ReportSource = doc;
                            }
                        }
                    }
                }
            }
            catch (SqlException exm)
            {
                // SqlException is caught before Exception because it derives from it; both paths
                // only show the message, leaving the form open with an empty viewer.
                MessageBox.Show(exm.Message.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
            finally
            {
                // Runs after success or failure; Close on a connection that is already closed does
                // nothing, so this only ensures the connection does not stay open.
                con.Close();
            }
        }

    }
}
