/*
 * Shows saved market payments for a date range and session as a Crystal Reports view, optionally
 * narrowed to a range of vehicle numbers. A caller passes the filters through DATA before the form
 * loads. The Load handler then reads the organization name and picks one of six queries, chosen by
 * the payment type, the status value and whether both vehicle bounds are set. It fills a DataTable
 * and binds it to one of two report files, along with a header text and the firm name. Every
 * adapter shares the connection built in the constructor, and any error ends in a message box
 * rather than propagating.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using System;

namespace TRANSPORTER.REPORT
{
    public partial class MKTPMTSAVEREPORT : Form
    {
        /// <summary>
        /// Sets up the connection before InitializeComponent, so the Load handler that
        /// InitializeComponent wires up always finds a usable connection.
        /// </summary>
        public MKTPMTSAVEREPORT()
        {
            dlac.CreateConnection();
            // Replaces the empty connection from the field initializer with one that uses the
            // DataLAccess connection string; every adapter in the Load handler reuses this object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // Called after InitializeComponent because crystalReportViewer1 is only created there
            // and would still be null before it.
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }
        /// <summary>
        /// Reads the fields set by DATA, so DATA must be called before the form is shown; a form
        /// loaded without it keeps mptype "" and takes the gate-pass branch with null filters.
        /// </summary>
        private void MKTPMTSAVEREPORT_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first returned row is used, so if several organizations have User_Level
                // 'T' the report shows whichever row the server returns first.
                string orgselect = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(orgselect, con);
                ds = new DataSet();
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // is needed before any of the queries here.
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString();
                }
                else
                {
                    // An empty string keeps the FIRM report parameter set, so the report never
                    // gets a null value when no organization row matches.
                    orgname = "";
                }

                // Only "MPW" reads TELRONO_MARKETPAYMENT with its own report. Any other value,
                // including the default "", reads TELRONO_GATEPASS. stype is not used on this
                // path, so no status filter applies here.
                if (mptype == "MPW")
                {
                    // Example: frmdt "f" and todt "t" give "MARKET PAYMENT FROM DATE f TO DATE t";
                    // the dates appear exactly as the caller passed them, not reformatted.
                    this.header = "MARKET PAYMENT FROM DATE " + frmdt + " TO DATE " + todt + "";
                    // The vehicle filter applies only when both bounds are non-empty; with just
                    // one bound given, the whole date range is listed for all vehicles.
                    if (string.IsNullOrEmpty(fvcd) || string.IsNullOrEmpty(tvcd))
                    {
                        string selectmpt = "SELECT TELRONO_MARKETPAYMENT.MPNO,TELRONO_MARKETPAYMENT.MPDATE,TELRONO_MARKETPAYMENT.CHALLANNO,TELRONO_MARKETPAYMENT.VEHICLENO,TELRONO_MARKETPAYMENT.VEHICLEOWNER,TELRONO_MARKETPAYMENT.BAG,TELRONO_MARKETPAYMENT.MT,TELRONO_MARKETPAYMENT.FAIRAMT,TELRONO_MARKETPAYMENT.FAIRVAL,TELRONO_MARKETPAYMENT.UNLOADAMT,TELRONO_MARKETPAYMENT.UNLOADVAL,TELRONO_MARKETPAYMENT.GROSSAMT,TELRONO_MARKETPAYMENT.ADVANCEAMT,TELRONO_MARKETPAYMENT.PMTDATE,TELRONO_MARKETPAYMENT.STATUS,TELRONO_MARKETPAYMENT.SESSION,TELRONO_MARKETPAYMENT.FIRM,TELRONO_MARKETPAYMENT.FromLocation,TELRONO_MARKETPAYMENT.ToLocation FROM TELRONO_MARKETPAYMENT where TELRONO_MARKETPAYMENT.MPDATE between @FRMDATE and @TODATE and TELRONO_MARKETPAYMENT.SESSION=@SESSION";
                        da = new SqlDataAdapter(selectmpt, con);
                        // Convert.ToDateTime parses the text with the current culture, and text it
                        // cannot parse throws a FormatException, which the general catch below
                        // shows to the user.
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        // A new ReportDocument is loaded from this fixed path on every load, so
                        // the report file must exist on the local drive or the load throws and
                        // ends in the catch.
                        doc.Load(@"C:\TRANSPORTREPORTS\MKTPMTSAVEREPORT.rpt");
                        doc.SetDataSource(dt);
                        // The HEADER and FIRM parameters are set after the data source; the report
                        // file must declare both names, or setting them fails.
                        doc.SetParameterValue("HEADER", this.header);
                        doc.SetParameterValue("FIRM", this.orgname);
                        crystalReportViewer1.ReportSource = doc;
                    }
                    else
                    {
                        // Example: fvcd "A1" and tvcd "A9" give "MARKET PAYMENT FROM A1 TO A9 FROM
                        // DATE f TO DATE t".
                        this.header = "MARKET PAYMENT FROM " + fvcd + " TO " + tvcd + " FROM DATE " + frmdt + " TO DATE " + todt + "";
                        string selectmpt = "SELECT TELRONO_MARKETPAYMENT.MPNO,TELRONO_MARKETPAYMENT.MPDATE,TELRONO_MARKETPAYMENT.CHALLANNO,TELRONO_MARKETPAYMENT.VEHICLENO,TELRONO_MARKETPAYMENT.VEHICLEOWNER,TELRONO_MARKETPAYMENT.BAG,TELRONO_MARKETPAYMENT.MT,TELRONO_MARKETPAYMENT.FAIRAMT,TELRONO_MARKETPAYMENT.FAIRVAL,TELRONO_MARKETPAYMENT.UNLOADAMT,TELRONO_MARKETPAYMENT.UNLOADVAL,TELRONO_MARKETPAYMENT.GROSSAMT,TELRONO_MARKETPAYMENT.ADVANCEAMT,TELRONO_MARKETPAYMENT.PMTDATE,TELRONO_MARKETPAYMENT.STATUS,TELRONO_MARKETPAYMENT.SESSION,TELRONO_MARKETPAYMENT.FIRM,TELRONO_MARKETPAYMENT.FromLocation,TELRONO_MARKETPAYMENT.ToLocation FROM TELRONO_MARKETPAYMENT where TELRONO_MARKETPAYMENT.MPDATE between @FRMDATE and @TODATE and TELRONO_MARKETPAYMENT.VEHICLENO between @FRMVEHICLE and @TOVEHICLE and TELRONO_MARKETPAYMENT.SESSION=@SESSION";
                        da = new SqlDataAdapter(selectmpt, con);
                        da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                        da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                        // Vehicle numbers are compared as text with SQL BETWEEN, which includes
                        // both ends and sorts by characters, so "A1" to "A9" also takes in "A10"
                        // and "A15".
                        da.SelectCommand.Parameters.AddWithValue("@FRMVEHICLE", fvcd);
                        da.SelectCommand.Parameters.AddWithValue("@TOVEHICLE", tvcd);
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        doc.Load(@"C:\TRANSPORTREPORTS\MKTPMTSAVEREPORT.rpt");
                        doc.SetDataSource(dt);
                        doc.SetParameterValue("HEADER", this.header);
                        doc.SetParameterValue("FIRM", this.orgname);
                        crystalReportViewer1.ReportSource = doc;
                    }
                }
                else
                {
                    // "ALL" drops the status condition entirely; any other value, including null,
                    // is sent as an exact Status match.
                    if (stype == "ALL")
                    {
                        this.header = "MARKET PAYMENT(ALL) FROM DATE " + frmdt + " TO DATE " + todt + "";
                        // The same rule as in the market payment branch: both vehicle bounds are
                        // needed for the range filter to apply.
                        if (string.IsNullOrEmpty(fvcd) || string.IsNullOrEmpty(tvcd))
                        {
                            string selectgt = "select ChallanNo,DateChallan,BAG,MT,RRNO,Particular,VehicleNo,VehicleOwner,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType,CHFAIRAMT,CHFAIRVAL,CHUNLOADINGAMT,CHUNLOADINGVAL,CHGROSSAMT,CHADVANCEAMT,CHPMTDATE from TELRONO_GATEPASS where DateChallan between @FRMDATE and @TODATE and Session=@Session";
                            da = new SqlDataAdapter(selectgt, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            // Gate-pass rows go to a separate report file, whose fields follow the
                            // TELRONO_GATEPASS columns selected above.
                            doc.Load(@"C:\TRANSPORTREPORTS\GPPMTSAVEREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("HEADER", this.header);
                            doc.SetParameterValue("FIRM", this.orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else
                        {
                            // Identical to the query above apart from the added VehicleNo range
                            // and its two parameters.
                            this.header = "MARKET PAYMENT(ALL) FROM " + fvcd + " TO " + tvcd + " FROM DATE " + frmdt + " TO DATE " + todt + "";
                            string selectmpt = "select ChallanNo,DateChallan,BAG,MT,RRNO,Particular,VehicleNo,VehicleOwner,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType,CHFAIRAMT,CHFAIRVAL,CHUNLOADINGAMT,CHUNLOADINGVAL,CHGROSSAMT,CHADVANCEAMT,CHPMTDATE from TELRONO_GATEPASS where DateChallan between @FRMDATE and @TODATE and VehicleNo between @FRMVEHICLE and @TOVEHICLE and Session=@Session";
                            da = new SqlDataAdapter(selectmpt, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@FRMVEHICLE", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TOVEHICLE", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load(@"C:\TRANSPORTREPORTS\GPPMTSAVEREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("HEADER", this.header);
                            doc.SetParameterValue("FIRM", this.orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                    }
                    else
                    {
                        // The non-"ALL" branches differ from the "ALL" ones only by the Status
                        // condition and by stype appearing in the header.
                        if (string.IsNullOrEmpty(fvcd) || string.IsNullOrEmpty(tvcd))
                        {

                            // Example: stype "X" gives "MARKET PAYMENT(X) FROM DATE f TO DATE t".
                            this.header = "MARKET PAYMENT(" + stype + ") FROM DATE " + frmdt + " TO DATE " + todt + "";
                            string selectgt = "select ChallanNo,DateChallan,BAG,MT,RRNO,Particular,VehicleNo,VehicleOwner,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType,CHFAIRAMT,CHFAIRVAL,CHUNLOADINGAMT,CHUNLOADINGVAL,CHGROSSAMT,CHADVANCEAMT,CHPMTDATE from TELRONO_GATEPASS where DateChallan between @FRMDATE and @TODATE and Status=@Status and Session=@Session";
                            da = new SqlDataAdapter(selectgt, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                            // The status text is matched as given, so its case and spelling must
                            // match the stored STATUS values under the database collation.
                            da.SelectCommand.Parameters.AddWithValue("@Status", stype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load(@"C:\TRANSPORTREPORTS\GPPMTSAVEREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("HEADER", this.header);
                            doc.SetParameterValue("FIRM", this.orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else
                        {
                            // Example: stype "X", fvcd "A1" and tvcd "A9" give "MARKET PAYMENT(X)
                            // A1 TO A9 FROM DATE f TO DATE t", with no "FROM" before the first
                            // vehicle, unlike the other ranged headers.
                            this.header = "MARKET PAYMENT(" + stype + ") " + fvcd + " TO " + tvcd + " FROM DATE " + frmdt + " TO DATE " + todt + "";
                            string selectmpt = "select ChallanNo,DateChallan,BAG,MT,RRNO,Particular,VehicleNo,VehicleOwner,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType,CHFAIRAMT,CHFAIRVAL,CHUNLOADINGAMT,CHUNLOADINGVAL,CHGROSSAMT,CHADVANCEAMT,CHPMTDATE from TELRONO_GATEPASS where DateChallan between @FRMDATE and @TODATE and VehicleNo between @FRMVEHICLE and @TOVEHICLE and Status=@Status and Session=@Session";
                            da = new SqlDataAdapter(selectmpt, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDATE", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@FRMVEHICLE", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TOVEHICLE", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Status", stype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load(@"C:\TRANSPORTREPORTS\GPPMTSAVEREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("HEADER", this.header);
                            doc.SetParameterValue("FIRM", this.orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                    }
                }
            }
            catch (SqlException se)
            {
                // Database errors are caught before the general handler; after either message the
                // viewer keeps no report source and stays blank.
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception ex)
            {
                // Catches parse errors from the date conversions and failures while loading the
                // report file or setting its parameters.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs on success and on failure alike; Close on a connection that is already
                // closed has no effect, so this is harmless after Fill has closed it.
                con.Close();
            }
        }
    }
}
