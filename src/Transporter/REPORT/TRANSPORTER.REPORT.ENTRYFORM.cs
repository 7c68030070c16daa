/*
 * Builds a Crystal Reports view of TELRONO_GATEPASS rows, using filter values the caller passes to
 * DATA before the form is shown. The constructor copies a connection string from a DataLAccess
 * helper and creates the viewer. On Load, the form first reads an organization name. It then picks
 * one SELECT by three nested choices: the entry-type code in etype, the filter kind in et, and
 * which of the two bound values are filled. The rows fill a DataTable that becomes the data source
 * of a report loaded from a fixed file, with the organization name passed as FIRM; any exception
 * goes to a message box and the connection is closed at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;


namespace TRANSPORTER.REPORT
{
    public partial class ENTRYFORM : Form
    {
        /// <summary>
        /// Starts as an empty connection and is replaced in the constructor by one built from the
        /// helper's connection string. Every adapter created in the Load handler uses this one
        /// instance, and the finally block at the end of Load closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Helper object used only in the constructor: CreateConnection is called on it, then the
        /// connection string of its SqlCon property is copied. Nothing else in this form touches it
        /// after that.
        /// </summary>
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Adapter, DataSet and DataTable are kept as fields, but the Load handler reassigns each
        /// of them for every query it runs. After Load they hold only the objects from the last
        /// query, so no other code should rely on them keeping earlier results.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Used only for the organization-name lookup at the top of Load; the report queries fill
        /// dt instead.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Receives the rows of whichever report query Load runs and is then handed to the
        /// ReportDocument as its data source.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Filter state. fvcd and tvcd are the lower and upper bound texts, et selects the column
        /// to filter on, etype selects the entry-type block, and session limits every query.
        /// orgname is filled from the database during Load. All of them stay null until DATA runs,
        /// and a null etype matches none of the blocks, so no report is shown.
        /// </summary>
        string fvcd, tvcd, et, orgname, etype, session;
        /// <summary>
        /// Prepares the connection before the designer code runs, then passes the form and its
        /// viewer to ShownReport once the viewer exists.
        /// </summary>
        public ENTRYFORM()
        {
            // Called before dlac.SqlCon is read on the next line, so that the helper's connection
            // is in place when its connection string is copied.
            dlac.CreateConnection();
            // A new SqlConnection is made from the same connection string. This form therefore
            // opens and closes its own connection object and does not change the state of the
            // helper's.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            // Creates crystalReportViewer1 and the rest of the layout; until this call returns,
            // the viewer field is still null.
            InitializeComponent();
            // Must stay after InitializeComponent, because crystalReportViewer1 is only assigned
            // inside that method. Moving this line earlier would pass null for the viewer.
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }

        /// <summary>
        /// Stores the filter values that the Load handler reads. The caller has to call this after
        /// constructing the form and before showing it, because Load runs on first show. Example:
        /// DATA("", "X", "VEHICLE", "RE", s) later selects rows with VehicleNo = X, EntryType = RE
        /// and Session = s.
        /// </summary>
        public void DATA(string from,string to,string entrytype,string etyp,string ssn)
        {
            // Both bounds are kept as plain text, even for date filters. Conversion to DateTime
            // happens only inside the DATE branches, at the moment their parameters are built.
            fvcd = from;
            tvcd = to;
            // et is compared against the exact strings VEHICLE, CHALLAN, DATE and VOWNER. Any
            // other value, including lower-case spellings, selects the location branch in every
            // block.
            et = entrytype;
            // etype has two roles. It picks the block in Load, and outside the ALL block it is
            // also bound to @EntryType. The same string therefore has to equal the codes stored in
            // the EntryType column.
            etype = etyp;
            // session is bound to @Session in every query that follows, so rows from other
            // sessions never reach the report.
            session = ssn;
        }

        /// <summary>
        /// Looks up the organization name, then runs at most one report query and shows the result
        /// in the viewer. The query is chosen by etype, then et, then which of fvcd and tvcd are
        /// empty. If etype is none of the seven codes tested below, the org lookup still runs but
        /// the viewer gets no report source.
        /// </summary>
        private void ENTRYFORM_Load(object sender, EventArgs e)
        {
            // A single try spans the organization lookup and all the branches. A failure at any
            // step stops everything after it and is reported by the catch blocks at the end: a
            // database error, date text that will not parse, or a report file that cannot be
            // loaded.
            try
            {
                // Reads the name of the organization whose User_Level is 'T'. The query has no
                // ORDER BY, so if several rows match, which one comes first is decided by the
                // database.
                string orgqry = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                // This adapter runs on the shared connection, which is still closed at this point.
                da = new SqlDataAdapter(orgqry, con);
                ds = new DataSet();
                // Fill opens the closed connection for the duration of the query and returns it to
                // the closed state afterwards. The report queries below rely on the same
                // behaviour.
                da.Fill(ds);
                // If no row matches, orgname falls back to an empty string. The FIRM parameter is
                // then still set to something and the report can still render.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read. If the column holds a database null, ToString on
                    // DBNull gives an empty string, so orgname is never null after this block.
                    orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString();
                }
                else { orgname = ""; }

                // ALL block. Unlike the six code blocks that follow, none of its queries filter on
                // EntryType, so rows of every entry type in the session can appear. The etype
                // checks are separate if statements, not else-ifs, but since etype holds one value
                // at most one block runs.
                if (etype == "ALL")
                {
                    // In every block, et picks the column: VEHICLE uses VehicleNo, CHALLAN uses
                    // ChallanNo, DATE uses DateChallan and VOWNER uses VehicleOwner. Any other
                    // value, null included, uses the FromLocation/ToLocation branch.
                    if (et == "VEHICLE")
                    {
                        // Four cases on the two bounds, tested in this order: both empty, only
                        // tvcd filled, only fvcd filled, then the final else where both are
                        // filled. Because IsNullOrEmpty treats null and "" alike, a bound left
                        // null behaves the same as an empty text box.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // With neither bound filled, the column choice has no effect and the
                            // query lists the whole session. The same text appears as the first
                            // case of every et branch in the ALL block.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // AddWithValue infers the SQL type from the .NET value. Here that
                            // value is a string, so the session is sent as Unicode text and
                            // compared with the Session column on the server.
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            // A fresh table is made for each query, so columns or rows from the
                            // organization lookup never mix into the report data.
                            dt = new DataTable();
                            // Fill adds one DataTable column for each of the fourteen selected
                            // fields and one row for each result row. An empty result leaves zero
                            // rows, and the report then shows no detail lines instead of failing.
                            da.Fill(dt);
                            // A new ReportDocument is built on every run. Every branch then
                            // repeats the same four steps: load the layout file, bind the table,
                            // set FIRM, and assign the document to the viewer.
                            ReportDocument doc = new ReportDocument();
                            // The layout is read from an absolute path on drive C, so the file has
                            // to exist at that location on each machine that opens this form. If
                            // it cannot be loaded, the call throws, the general catch shows the
                            // message, and the viewer stays empty.
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            // The report's fields are fed from the fourteen columns named in the
                            // SELECT. Renaming or dropping a column in any of the query strings
                            // changes what reaches the report.
                            doc.SetDataSource(dt);
                            // FIRM receives the organization name found at the top of Load, or an
                            // empty string when no row matched.
                            doc.SetParameterValue("FIRM", orgname);
                            // Assigning ReportSource is what makes the viewer render. It is the
                            // last step, so if any earlier step throws, the viewer keeps no
                            // source.
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Only the upper bound is filled, so it alone is matched exactly
                            // against VehicleNo. Example: fvcd empty and tvcd set to one plate
                            // code returns only that vehicle's rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound here rather than fvcd, because this case is reached
                            // only when fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Mirror of the case above. With only fvcd filled, the same
                            // exact-match query runs, so either box filled on its own selects a
                            // single vehicle.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd supplies the single value because tvcd is empty in this case.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Both bounds filled. SQL BETWEEN includes both ends, so rows equal to
                            // fvcd or to tvcd are listed. If fvcd sorts after tvcd, no row can
                            // satisfy the condition and the report comes out empty.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo between @FVehicleNo and @TVehicleNo and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The two bounds have distinct parameter names. SqlClient matches
                            // parameters by name, so the order of these AddWithValue calls does
                            // not matter.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }

                    }
                    else if (et == "CHALLAN")
                    {
                        // CHALLAN in the ALL block uses the same four-way test on the bounds, now
                        // applied to ChallanNo.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: this text is identical to the VEHICLE no-bound query, so
                            // the whole session is listed whichever filter kind was chosen.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One challan, taken from the upper bound. A challan number not
                            // present in the session gives an empty table and an empty report, not
                            // an error.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because this case needs fvcd to be empty.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One challan, taken from the lower bound. The query text matches the
                            // case above; only the variable bound to @ChallanNo differs.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else
                        {
                            // Challan range, with both ends included. The comparison follows the
                            // ChallanNo column's own type and ordering on the server, and the
                            // bound texts are converted to that type by the server when needed.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo between @FChallanNo and @TChallanNo and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower bound always comes from fvcd and the upper from tvcd.
                            // Swapping the two boxes in the caller reverses the range, which then
                            // matches nothing.
                            da.SelectCommand.Parameters.AddWithValue("@FChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                    }
                    else if (et == "DATE")
                    {
                        // DATE in the ALL block. The bound texts are parsed only in the three
                        // cases that use them, so the no-bound case never needs a valid date.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: even under DATE, the whole session is listed and no date
                            // text is parsed.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact match of DateChallan against the single date taken from the
                            // upper bound.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Convert.ToDateTime parses with the current culture's date formats,
                            // so the order of day and month depends on the machine's settings.
                            // Text that is not a date throws FormatException, which the general
                            // catch shows in a message box; no report is produced.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Same exact-date query as the case above, but driven by fvcd when the
                            // upper bound is empty.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // A date text with no time part parses to midnight of that day, and
                            // that midnight value is what gets compared with DateChallan.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Inclusive date range on DateChallan. Example: from parsed as day A
                            // at midnight and to as day B at midnight covers everything from A up
                            // to B at midnight. A stored value later than midnight on day B lies
                            // outside the range.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan between @FDateChallan and @TDateChallan and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Both bounds are parsed here, before Fill. If either text is not a
                            // date, the exception is raised at this point and no query runs.
                            da.SelectCommand.Parameters.AddWithValue("@FDateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@TDateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "VOWNER")
                    {
                        // VOWNER in the ALL block filters VehicleOwner instead of VehicleNo, using
                        // the same four cases on the bounds.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: the whole session, the same as the other no-bound
                            // queries. The trailing space in this query text has no effect.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact owner match on the upper bound. The text has to equal the
                            // stored owner value under the server's comparison rules for that
                            // column.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and Session=@Session ";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the only filled bound in this case.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // The symmetric case: the owner is matched from the lower bound when
                            // the upper one is empty.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and Session=@Session ";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Owner range, both ends included. For text columns, BETWEEN compares
                            // in the column's collation order. Example: bounds A and M cover
                            // owners that sort from A through M, including an owner named exactly
                            // M.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner between @FVehicleOwner and @TVehicleOwner and Session=@Session ";
                            da = new SqlDataAdapter(qry, con);
                            // The lower owner bound comes from fvcd and the upper from tvcd, as in
                            // the other range cases.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else
                    {
                        // Fallback for any et other than the four named values. It filters on the
                        // origin and destination columns instead of a single column.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: the full session list, as in the other et branches of
                            // this block.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Only tvcd filled: it is matched against ToLocation, so the upper box
                            // means the destination here.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ToLocation=@ToLocation and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The destination value comes from tvcd because fvcd is empty in this
                            // case.
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Only fvcd filled: it is matched against FromLocation. Unlike the
                            // single-column branches, which box is filled changes the column
                            // searched. The lower box alone finds origins, and the upper box alone
                            // finds destinations.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation=@FromLocation and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Both filled: an exact origin together with an exact destination, not
                            // a range. Example: fvcd P and tvcd Q return only rows going from P to
                            // Q in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation= @FromLocation and ToLocation=@ToLocation and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                }
                // RE block. It has the same branch layout as ALL, but every query adds EntryType =
                // @EntryType bound to etype. Only rows stored with the code RE can appear.
                if (etype == "RE")
                {
                    // Inside RE, the first filter kind is VEHICLE. The remaining et values follow
                    // in the same order as in the ALL block.
                    if (et == "VEHICLE")
                    {
                        // Same four-way split on the bounds as in ALL. Every query in this block
                        // carries three or more parameters because EntryType is always added.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: every RE row in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Inside this block etype is already RE, so binding it gives the same
                            // result as writing the literal code into the query.
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One vehicle from the upper bound, limited to RE rows. The same
                            // vehicle's rows of other entry types are left out.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty in this case.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One vehicle from the lower bound, RE rows only; the text is
                            // identical to the case above.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is used when tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Vehicle range, both ends included, further restricted to RE.
                            // Example: a range covering three vehicles, only two of which have RE
                            // rows, lists rows for those two.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo between @FVehicleNo and @TVehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // As in every range case, the lower value comes from fvcd and the
                            // upper from tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }

                    }
                    else if (et == "CHALLAN")
                    {
                        // CHALLAN under RE uses the same four cases, with the entry-type condition
                        // added to each.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all RE rows in the session, the same text as the VEHICLE
                            // no-bound query above.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One challan from the upper bound. If that challan exists but has
                            // another entry type, the result is empty.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd supplies the challan because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One challan from the lower bound, RE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Challan range combined with RE and the session. All three conditions
                            // are joined with AND, so a row has to meet every one of them.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo between @FChallanNo and @TChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The two challan bounds are bound under separate names, so each keeps
                            // its own value.
                            da.SelectCommand.Parameters.AddWithValue("@FChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "DATE")
                    {
                        // DATE under RE. Dates are parsed only in the cases that use them, as in
                        // the ALL block.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all RE rows of the session, with no parsing.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact date from the upper bound, combined with the RE condition.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The upper text is parsed with the current culture; if it is not a
                            // date, the general catch shows the message and no report is set.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Exact date from the lower bound, RE rows only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // A text that carries a time of day is parsed with that time kept, and
                            // the equality then needs DateChallan to hold the same instant.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Date range for RE, both ends included. The second bound is parsed
                            // even when it equals the first, and equal bounds behave like an
                            // exact-date match.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan between @FDateChallan and @TDateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // If either bound fails to parse, nothing is queried, because both
                            // conversions run before Fill.
                            da.SelectCommand.Parameters.AddWithValue("@FDateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@TDateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "VOWNER")
                    {
                        // VOWNER under RE filters VehicleOwner together with the RE entry type.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all RE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One owner from the upper bound, RE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty here.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One owner from the lower bound; the query text is the same as the
                            // case above.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Owner range within RE, both ends included, compared in the server's
                            // order for that column.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner between @FVehicleOwner and @TVehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is the lower and tvcd the upper owner bound.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else
                    {
                        // Location fallback under RE. It is reached for any et value not among the
                        // four named ones.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all RE rows of the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Destination only: tvcd matched against ToLocation, limited to RE.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the destination value because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Origin only: fvcd matched against FromLocation, limited to RE.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation=@FromLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is the origin value when tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Origin and destination both matched exactly, plus RE and the
                            // session. Four equality conditions, so a row needs all four to match.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation= @FromLocation and ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Both bounds are bound under their own parameter names, with the
                            // origin taken from fvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                }
                // GE block. It is built like the RE block, and the only difference is the code
                // bound to @EntryType. A change to one block's query has to be repeated in each
                // block to keep them consistent.
                if (etype == "GE")
                {
                    // VEHICLE under GE.
                    if (et == "VEHICLE")
                    {
                        // Same four cases on the bounds, tested in the same order.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: every GE row in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // etype is GE here, so only rows stored with that code are returned.
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One vehicle from the upper bound, GE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One vehicle from the lower bound, GE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is bound because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Vehicle range for GE, both ends included. A reversed range, with the
                            // lower bound after the upper, returns no rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo between @FVehicleNo and @TVehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The range runs from fvcd to tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }

                    }
                    else if (et == "CHALLAN")
                    {
                        // CHALLAN under GE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all GE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One challan from the upper bound, GE only. A number with no GE rows
                            // gives an empty report.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd supplies the challan because the lower box is empty.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One challan from the lower bound, GE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Challan range for GE, ordered by the ChallanNo column on the server,
                            // both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo between @FChallanNo and @TChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower challan bound comes from fvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "DATE")
                    {
                        // DATE under GE. Only the cases with a filled bound parse dates.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all GE rows of the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact date from the upper bound, GE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Parsed with the current culture's formats; a text that is not a date
                            // ends Load in the general catch.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Exact date from the lower bound, GE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is parsed here because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Inclusive date range for GE. A value later than midnight on the
                            // upper day is excluded when the upper text has no time part.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan between @FDateChallan and @TDateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Both texts are parsed before the query runs, so a bad second date
                            // stops the run even when the first one is valid.
                            da.SelectCommand.Parameters.AddWithValue("@FDateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@TDateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                    }
                    else if (et == "VOWNER")
                    {
                        // VOWNER under GE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all GE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One owner from the upper bound, GE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the owner value because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One owner from the lower bound, GE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Owner range within GE, both ends included, compared in the column's
                            // order on the server.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner between @FVehicleOwner and @TVehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The range runs from fvcd to tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else
                    {
                        // Location fallback under GE, reached for any et value not among the four
                        // named ones.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all GE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Destination only, GE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is matched against ToLocation because it is the only filled
                            // bound.
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Origin only, GE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation=@FromLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is matched against FromLocation because it is the only filled
                            // bound.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Both locations matched exactly, together with GE and the session.
                            // There is no range on locations.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation= @FromLocation and ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                }

                // DRE block. The layout is the same as RE and GE, and @EntryType carries the code
                // DRE.
                if (etype == "DRE")
                {
                    // VEHICLE under DRE.
                    if (et == "VEHICLE")
                    {
                        // Same ordering of the four bound cases: none, upper only, lower only,
                        // both.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: every DRE row in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // With etype fixed at DRE inside this block, this binding keeps other
                            // entry types out of the report.
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One vehicle from the upper bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One vehicle from the lower bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is bound because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Vehicle range for DRE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo between @FVehicleNo and @TVehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower vehicle bound comes from fvcd and the upper from tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }

                    }
                    else if (et == "CHALLAN")
                    {
                        // CHALLAN under DRE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all DRE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One challan from the upper bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the challan value in this case.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One challan from the lower bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is the challan value in this case.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Challan range for DRE. An equal lower and upper bound gives the same
                            // rows as a single-challan match.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo between @FChallanNo and @TChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The two bounds are kept as separate parameters.
                            da.SelectCommand.Parameters.AddWithValue("@FChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "DATE")
                    {
                        // DATE under DRE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all DRE rows, with no date parsing.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact date from the upper bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The parse follows the machine's culture settings; text that is not a
                            // date is reported by the general catch.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(tvcd));

                            // The entry-type condition is bound after the date. Parameter order is
                            // irrelevant because SqlClient matches parameters by name.
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Exact date from the lower bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is parsed here because the upper box is empty.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(fvcd));

                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Inclusive date range for DRE, with each bound parsed independently.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan between @FDateChallan and @TDateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // If the lower text fails to parse, the upper one is never reached and
                            // no query runs.
                            da.SelectCommand.Parameters.AddWithValue("@FDateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@TDateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "VOWNER")
                    {
                        // VOWNER under DRE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all DRE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One owner from the upper bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One owner from the lower bound, DRE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is bound because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Owner range for DRE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner between @FVehicleOwner and @TVehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The range runs from fvcd to tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;


                        }
                    }
                    else
                    {
                        // Location fallback under DRE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all DRE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Destination only, DRE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is matched against ToLocation because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Origin only, DRE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation=@FromLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is matched against FromLocation because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Exact origin and destination together, DRE only. Example: fvcd P and
                            // tvcd Q return DRE rows going from P to Q.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation= @FromLocation and ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                }


                // IFE block. It has the same structure as the other code blocks, with @EntryType
                // set to IFE.
                if (etype == "IFE")
                {
                    // VEHICLE under IFE.
                    if (et == "VEHICLE")
                    {
                        // Same four-way test on the bounds.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: every IFE row in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // etype is IFE here, so rows stored under other codes are excluded.
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One vehicle from the upper bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One vehicle from the lower bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is bound because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Vehicle range for IFE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo between @FVehicleNo and @TVehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower bound comes from fvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }

                    }
                    else if (et == "CHALLAN")
                    {
                        // CHALLAN under IFE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all IFE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One challan from the upper bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the challan value because the lower box is empty.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One challan from the lower bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Challan range for IFE, joined by AND with the entry type and the
                            // session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo between @FChallanNo and @TChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The range runs from fvcd to tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "DATE")
                    {
                        // DATE under IFE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all IFE rows, with no date parsing.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact date from the upper bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Parsed with the current culture; if parsing fails, the general catch
                            // reports it and no query runs.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(tvcd));

                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Exact date from the lower bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is parsed because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else
                        {
                            // Inclusive date range for IFE. A reversed pair of dates returns no
                            // rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan between @FDateChallan and @TDateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Both conversions complete before the adapter executes.
                            da.SelectCommand.Parameters.AddWithValue("@FDateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@TDateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "VOWNER")
                    {
                        // VOWNER under IFE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all IFE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One owner from the upper bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the owner value in this case.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One owner from the lower bound, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Owner range for IFE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner between @FVehicleOwner and @TVehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower owner bound comes from fvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }

                    else
                    {
                        // Location fallback under IFE, for any et not among the four named values.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all IFE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Destination only, IFE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is matched against ToLocation.
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Origin only, IFE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation=@FromLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is matched against FromLocation.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Exact origin and destination, IFE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation= @FromLocation and ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                }
                // OE block. It follows the same layout, with @EntryType set to OE.
                if (etype == "OE")
                {
                    // VEHICLE under OE.
                    if (et == "VEHICLE")
                    {
                        // Same four-way test on fvcd and tvcd.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: every OE row in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The bound etype is OE, which limits the result to that code.
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One vehicle from the upper bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One vehicle from the lower bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is bound because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Vehicle range for OE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo between @FVehicleNo and @TVehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The range runs from fvcd to tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }

                    }
                    else if (et == "CHALLAN")
                    {
                        // CHALLAN under OE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all OE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One challan from the upper bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd supplies the challan because the lower box is empty.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One challan from the lower bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Challan range for OE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo between @FChallanNo and @TChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower challan bound comes from fvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "DATE")
                    {
                        // DATE under OE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all OE rows, with no date parsing.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact date from the upper bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Culture-dependent parse; text that is not a date ends in the general
                            // catch.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(tvcd));

                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Exact date from the lower bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is parsed because the upper box is empty.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(fvcd));

                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Inclusive date range for OE.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan between @FDateChallan and @TDateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // If either text is not a date, neither the query nor the report load
                            // runs.
                            da.SelectCommand.Parameters.AddWithValue("@FDateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@TDateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "VOWNER")
                    {
                        // VOWNER under OE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all OE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One owner from the upper bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the owner value in this case.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One owner from the lower bound, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Owner range for OE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner between @FVehicleOwner and @TVehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The range runs from fvcd to tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else
                    {
                        // Location fallback under OE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all OE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Destination only, OE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is matched against ToLocation because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Origin only, OE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation=@FromLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is matched against FromLocation because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Exact origin and destination, OE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation= @FromLocation and ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                }

                // LE block, the last of the seven etype checks. It has the same layout, with
                // @EntryType set to LE. Any etype outside the seven codes skips every block and
                // leaves the viewer without a report.
                if (etype == "LE")
                {
                    // VEHICLE under LE.
                    if (et == "VEHICLE")
                    {
                        // Same four cases on the bounds, in the same order.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: every LE row in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // etype is LE inside this block, so only LE rows are returned.
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One vehicle from the upper bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One vehicle from the lower bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo=@VehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is bound because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Vehicle range for LE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleNo between @FVehicleNo and @TVehicleNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower bound comes from fvcd and the upper from tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }

                    }
                    else if (et == "CHALLAN")
                    {
                        // CHALLAN under LE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all LE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One challan from the upper bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is the challan value in this case.
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One challan from the lower bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo=@ChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Challan range for LE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ChallanNo between @FChallanNo and @TChallanNo and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The range runs from fvcd to tvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FChallanNo", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TChallanNo", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else if (et == "DATE")
                    {
                        // DATE under LE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all LE rows, with no date parsing.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Exact date from the upper bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Parsed with the current culture's formats; a failure is shown by the
                            // general catch.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(tvcd));

                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Exact date from the lower bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan=@DateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is parsed because tvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(fvcd));

                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Inclusive date range for LE.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where DateChallan between @FDateChallan and @TDateChallan and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // Both bounds are parsed before Fill runs.
                            da.SelectCommand.Parameters.AddWithValue("@FDateChallan", Convert.ToDateTime(fvcd));
                            da.SelectCommand.Parameters.AddWithValue("@TDateChallan", Convert.ToDateTime(tvcd));
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                    }
                    else if (et == "VOWNER")
                    {
                        // VOWNER under LE.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all LE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // One owner from the upper bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is bound because fvcd is empty.
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // One owner from the lower bound, LE only.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner=@VehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@VehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Owner range for LE, both ends included.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where VehicleOwner between @FVehicleOwner and @TVehicleOwner and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // The lower owner bound comes from fvcd.
                            da.SelectCommand.Parameters.AddWithValue("@FVehicleOwner", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@TVehicleOwner", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                    else
                    {
                        // Location fallback under LE, for any et not among the four named values.
                        if (string.IsNullOrEmpty(fvcd) && string.IsNullOrEmpty(tvcd))
                        {
                            // No bounds: all LE rows in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;
                        }
                        else if (string.IsNullOrEmpty(fvcd) && !string.IsNullOrEmpty(tvcd))
                        {
                            // Destination only, LE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // tvcd is matched against ToLocation.
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else if (string.IsNullOrEmpty(tvcd) && !string.IsNullOrEmpty(fvcd))
                        {
                            // Origin only, LE rows.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation=@FromLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            // fvcd is matched against FromLocation.
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                        else
                        {
                            // Exact origin and destination together, LE only. Example: fvcd P and
                            // tvcd Q list LE rows going from P to Q in the session.
                            string qry = "select ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,ADVAMOUNT,TAMT,PAMT,BAMT,STATUS,Session,EntryType from TELRONO_GATEPASS where FromLocation= @FromLocation and ToLocation=@ToLocation and EntryType=@EntryType and Session=@Session";
                            da = new SqlDataAdapter(qry, con);
                            da.SelectCommand.Parameters.AddWithValue("@FromLocation", fvcd);
                            da.SelectCommand.Parameters.AddWithValue("@ToLocation", tvcd);
                            da.SelectCommand.Parameters.AddWithValue("@EntryType", etype);
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument doc = new ReportDocument();
                            doc.Load("C:\\TRANSPORTREPORTS\\ENTRYREPORT.rpt");
                            doc.SetDataSource(dt);
                            doc.SetParameterValue("FIRM", orgname);
                            crystalReportViewer1.ReportSource = doc;

                        }
                    }
                }  
                
            }
            catch (SqlException err)
            {
                // Database errors from either the organization lookup or the report query land
                // here. C# requires this more specific catch to come before the general Exception
                // catch. Only the message text is shown.
                MessageBox.Show(err.Message.ToString());
            }
            catch (Exception err)
            {
                // Catches everything else raised in the try, including a date text that does not
                // parse and a report file that cannot be loaded. The form stays open, and the
                // viewer keeps no report source if the failure came before the assignment.
                MessageBox.Show(err.Message.ToString());
            }


            finally
            {


                // Runs after success and after failure alike. Fill has already returned the
                // connection to its closed state, and calling Close on a closed SqlConnection does
                // not throw, so this line is harmless in both cases.
                con.Close();
            }
        }
    }
}
