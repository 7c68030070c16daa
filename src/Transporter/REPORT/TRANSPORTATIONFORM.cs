/*
 * Shows a Crystal report of PCSNP_CHALLAN rows, filtered by values the caller hands to the form
 * before it opens. The caller passes the filter strings through DATA. When the form loads, it
 * first reads an organization name for the report's FIRM parameter. It then picks one
 * parameterized SELECT by four choices: the mode, the range kind, the entry type, and whether a
 * from/to range was given. The chosen query fills a fresh DataTable, which is bound to a report
 * file loaded from a fixed path and handed to the docked viewer. Both queries share the connection
 * built in the constructor, and any failure ends in a message box instead of a report.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace TRANSPORTER.REPORT
{
    /// <summary>
    /// A maximized dialog whose only control is a report viewer. All filter input sits in private
    /// string fields written by DATA, and the Load handler is the only shown code that reads them,
    /// so each opened form builds its one report at load time.
    /// </summary>
    public class TRANSPORTATIONFORM : Form
    {
        /// <summary>
        /// Starts as an empty connection and is replaced in the constructor with one built from
        /// DataLAccess's connection string. Both SELECTs in the Load handler run on this object,
        /// and the finally block there closes it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Used only in the constructor, to produce the connection string copied into con. The form
        /// then works with its own SqlConnection rather than with dlac.SqlCon.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        /// <summary>
        /// Reassigned for each query. After Load it refers to the last adapter built: the
        /// organization lookup's if that lookup threw, otherwise the challan query's.
        /// </summary>
        SqlDataAdapter da;
        /// <summary>
        /// Gets a new DataTable just before each challan Fill, so the report's data source holds
        /// only the rows of the query that just ran.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Holds only the organization lookup result; table 0 of this set is where the FIRM value
        /// is read from.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Mode switch set from DATA's first argument. Exactly "WOD" leaves BILLDATE unfiltered;
        /// any other value, null included, adds a BILLDATE range built from frmdt and todt.
        /// </summary>
        string wwod;
        /// <summary>
        /// et picks which column the from/to range applies to: VEHICLE, CHALLAN, or anything else.
        /// etype is the entry-type code; when it matches one of the six codes tested in Load, it
        /// becomes an ENTRYTYPE filter, and otherwise it is ignored.
        /// </summary>
        string etype,et;
        /// <summary>
        /// frmv and tov are inclusive range bounds, used only when both are non-empty. frmdt and
        /// todt are date strings, parsed only outside WOD mode. session is bound into the SESSION
        /// condition of every challan query.
        /// </summary>
        string frmv,tov,frmdt,todt,session;
        /// <summary>
        /// Set at load from the organization lookup and passed to the report as FIRM. It becomes ""
        /// when the lookup returns no rows, so the parameter is never given null.
        /// </summary>
        string orgname;
        /// <summary>
        /// Container for designer components. InitializeComponent never assigns it, so it stays
        /// null and Dispose skips disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent. The Load handler puts the finished ReportDocument into
        /// its ReportSource, which is how the report reaches the screen.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
       
        /// <summary>
        /// Prepares the connection before the designer code runs, then passes the form and viewer
        /// to ShownReport. No data is read here, so DATA can still be called after construction, as
        /// long as it comes before the form is shown.
        /// </summary>
        public TRANSPORTATIONFORM()
        {  
            // Must run before the next line, which reads dlac.SqlCon.ConnectionString.
            dlac.CreateConnection();
            // Builds a new SqlConnection from the string that CreateConnection prepared, so the
            // adapters in Load never use dlac's own connection object.
            con = new SqlConnection(dlac.SqlCon.ConnectionString); 
            InitializeComponent();
            // Comes after InitializeComponent because crystalReportViewer1 only exists once that
            // call has run; before it the field is null.
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
            
        }
        /// <summary>
        /// Stores the eight filter strings exactly as given, with no parsing or checks. It must run
        /// before the form's Load event, since the handler only reads these fields. The arguments
        /// map in order: wod to the mode, tp to the range kind, etyp to the entry type, from and to
        /// to the range bounds, fdt and tdt to the date strings, and ssn to the session.
        /// </summary>
        public void DATA(string wod,string tp,  string etyp, string from,string to,string fdt,string tdt, string ssn)
        {
            // Compared later against the exact text "WOD"; this value alone decides whether any
            // query filters on BILLDATE.
            wwod = wod;
            // The names cross over here: tp is stored in et (the range kind) and etyp in etype
            // (the entry type). Load tests et against VEHICLE and CHALLAN, and etype against the
            // bill codes.
            et = tp;
            etype = etyp;
            // frmv and tov travel together: Load checks that both are non-empty before adding any
            // range, so setting only one of them has no effect.
            frmv = from;
            tov = to;
            // Kept as text. Conversion to DateTime happens in Load and only on the non-WOD
            // branches, so in WOD mode these may hold anything, null included.
            frmdt = fdt;
            todt = tdt;
            // Bound into every challan query. A session value no row carries gives an empty
            // report, not an error.
            session = ssn;
        }

        /// <summary>
        /// Runs when the form first loads, through the handler wired in InitializeComponent. It
        /// reads the organization name, then walks four levels of choices (mode, range kind, entry
        /// type, range present) to pick one SELECT. Each chosen branch binds its parameters, fills
        /// a new DataTable, loads the same report file, sets FIRM and assigns the viewer's source.
        /// On success the viewer shows the report; on failure a message box appears.
        /// </summary>
        private void TRANSPORTATIONFORM_Load(object sender, EventArgs e)
        {
            // All database and report work sits inside this try. A failure at any step (lookup,
            // date parse, Fill or report load) skips the remaining steps and leaves the viewer
            // without a report source.
            try
            {
               // Selects organization rows whose User_Level is 'T'. The query has no ORDER BY, so
               // if several rows match, the server decides which one becomes row 0.
               string oq="select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
               // The lookup uses the shared con, the same connection the challan query uses later
               // in this method.
               da = new SqlDataAdapter(oq, con);
               ds = new DataSet();
               // Fill opens con if it is closed and closes it again afterwards, so no explicit
               // Open is needed before this Fill or before the challan Fill.
               da.Fill(ds);
               // Guards the row index below. With zero matching rows Rows[0] would throw, so the
               // else branch supplies an empty firm name instead.
               if (ds.Tables[0].Rows.Count > 0)
               {
                   // Only the first returned row is used. ToString on a DBNull cell returns "", so
                   // a null Organization_Name gives an empty FIRM rather than an exception.
                   orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString();
               }
               else
               {
                   // An empty name still lets the report's FIRM parameter be set below, so a
                   // missing organization row does not stop the report.
                   orgname = "";
               }

                // An ordinal, case-sensitive comparison: only the exact text "WOD" takes this
                // branch, which has no BILLDATE filter. "wod", "WOD " or null go to the date-range
                // branch further down, which parses frmdt and todt.
                if (wwod == "WOD")
                {
                    // In WOD mode with et "VEHICLE", the from/to bounds filter VEHICLENO. The
                    // seven etype branches below differ only in whether ENTRYTYPE is filtered and
                    // which code is bound.
                    if (et == "VEHICLE")
                    {
                        // Each of the six recognised codes adds ENTRYTYPE=@ENTRYTYPE, bound to
                        // etype itself. A code outside the list, or one in a different case such
                        // as "tbill", falls to the final else, which drops the ENTRYTYPE
                        // condition.
                        if (etype == "TBILL")
                        {
                            // A range applies only when both bounds are non-empty. If either is
                            // null or "", the range is dropped entirely, so frmv "V10" with tov ""
                            // lists every TBILL row of the session. A bound of " " counts as
                            // non-empty and is sent as is.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "TBILL" with session "S1" binds @ENTRYTYPE="TBILL"
                                // and @SESSION="S1", returning every TBILL row of S1 with no
                                // vehicle or date limit.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                // A new adapter is built per query with the shared con, so the
                                // earlier lookup adapter in da is simply replaced.
                                da = new SqlDataAdapter(st1, con);
                                // Parameters are added by name, so every @ name in the query text
                                // needs a matching Add. If one is left out, the server rejects the
                                // query and the error lands in the SqlException catch.
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                // A new table for each run means SetDataSource below sees only
                                // this query's rows.
                                dt = new DataTable();
                                // SetDataSource hands this table to the report, so the SELECT's
                                // column list decides which fields the report can read. Renaming
                                // or dropping a column in the text changes what the report gets.
                                da.Fill(dt);
                                // A new ReportDocument is created for each branch that runs, so
                                // this form builds exactly one report per Load.
                                ReportDocument rdoc = new ReportDocument();
                                // Every branch loads the same .rpt from an absolute path on the
                                // local disk. If the file is absent, Load throws, the general
                                // catch shows its message, and the viewer gets no source.
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                // Binds the table just filled. Fill does not fail on zero rows, so
                                // an empty result still reaches the viewer as a report with no
                                // detail rows.
                                rdoc.SetDataSource(dt);
                                // FIRM receives orgname, which the lookup at the top has already
                                // set to a name or "". The report file must declare a parameter of
                                // this name for the call to succeed.
                                rdoc.SetParameterValue("FIRM", orgname);
                                // Assigning ReportSource is the step that puts the report on
                                // screen. If anything above throws, this line is skipped.
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // VEHICLENO BETWEEN @FVEHICLENO AND @TVEHICLENO includes both
                                // ends, so frmv "V10" and tov "V20" match V10 and V20 themselves.
                                // If frmv sorts after tov, BETWEEN matches nothing and the report
                                // is empty.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                // frmv and tov are bound as strings with no trimming or
                                // conversion, so how they compare with VEHICLENO depends on that
                                // column's type on the server.
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                // The upper bound is bound separately from the lower one; swapping
                                // the two Adds would swap the BETWEEN ends.
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                // Same Fill as the no-range case; only the WHERE text and the two
                                // extra parameters differ between the two branches.
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "IFBILL")
                        {
                            // IFBILL branch, same shape as TBILL: only the bound @ENTRYTYPE value
                            // changes, so a WOD vehicle request for IFBILL with no range lists all
                            // IFBILL rows of the session.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "IFBILL", session "S3" returns IFBILL rows of S3
                                // with no vehicle or date limit, because frmdt and todt are never
                                // read in WOD mode.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "IFBILL", frmv "A", tov "M", session "S1" returns
                                // IFBILL rows of S1 whose VEHICLENO lies between "A" and "M"
                                // inclusive, with no BILLDATE limit.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "OBILL")
                        {
                            // OBILL branch. Like every WOD branch it leaves the date strings
                            // untouched, so invalid dates cause no error here.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // The query text has an extra space before ENTRYTYPE, which the
                                // server ignores; the result follows the same pattern as the other
                                // entry types.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where  ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "OBILL" with frmv equal to tov, both "V7", narrows
                                // BETWEEN to a single VEHICLENO, so only OBILL rows of that one
                                // vehicle in the session appear.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "LBILL")
                        {
                            // LBILL branch. Here too frmv "" with any tov drops the range, so a
                            // single bound cannot filter on its own.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "LBILL", session "S2" binds two parameters and
                                // returns all LBILL rows of S2.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "LBILL", frmv "V1", tov "V9", session "S2" binds
                                // four parameters and returns LBILL rows of S2 whose VEHICLENO
                                // runs from "V1" to "V9" inclusive.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "BBILL")
                        {
                            // BBILL branch. Entry-type matching is exact, so "BBILL" must arrive
                            // in upper case to reach this branch.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "BBILL", session "S1" returns every BBILL row of
                                // S1; zero matches still give a report, just an empty one.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "BBILL", frmv "V30", tov "V10": the lower bound
                                // sorts after the upper, so BETWEEN matches nothing and the report
                                // has no rows.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "WBILL")
                        {
                            // WBILL is the last recognised code. The check is an exact string
                            // match, so a trailing space, as in "WBILL ", sends the request to the
                            // final else, which has no entry-type filter.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "WBILL", session "S4" returns every WBILL row of S4
                                // without vehicle or date limits.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "WBILL", frmv "V5", tov "V6", session "S4" returns
                                // WBILL rows of S4 whose VEHICLENO is V5, V6, or anything that
                                // sorts between them.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else
                        {
                            // Reached when etype is none of the six codes, null and "" included.
                            // The queries below omit ENTRYTYPE entirely, so they mix all entry
                            // types for the session.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Only @SESSION is bound here. etype is not sent to the server at
                                // all, so its value has no effect on the result.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "", frmv "V1", tov "V5", session "S1" returns rows
                                // of every entry type in S1 whose VEHICLENO runs from "V1" to "V5"
                                // inclusive.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                    }
                    else if (et == "CHALLAN")
                    {
                        // With et "CHALLAN" the same entry-type ladder runs, but the from/to
                        // bounds filter BILLNO instead of VEHICLENO.
                        if (etype == "TBILL")
                        {
                            // As in the vehicle ladder, a missing bound removes the BILLNO range.
                            // The no-range query here therefore has the same text as the vehicle
                            // ladder's and returns the same rows.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: et "CHALLAN", etype "TBILL", session "S1" with an empty
                                // frmv gives exactly the rows the VEHICLE/TBILL no-range query
                                // gives.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // BILLNO BETWEEN @FBILLNO AND @TBILLNO with both bounds sent as
                                // strings. Trace: etype "TBILL", frmv "101", tov "150", session
                                // "S1" returns TBILL rows of S1 whose BILLNO lies from "101" to
                                // "150" inclusive, under the server's comparison for that column.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                // frmv is bound as @FBILLNO here, so the same DATA argument means
                                // a vehicle number in one ladder and a bill number in this one.
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "IFBILL")
                        {
                            // IFBILL branch of the bill-number ladder; only the bound entry type
                            // differs from the TBILL branch above.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: et "CHALLAN", etype "IFBILL", both bounds null returns
                                // all IFBILL rows of the session.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "IFBILL", frmv "200", tov "200" limits BILLNO to
                                // the single value "200" within the IFBILL rows of the session.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "OBILL")
                        {
                            // OBILL branch for bill numbers. If either bound is whitespace-only
                            // rather than empty, the range still applies and is compared as given.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where  ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "OBILL", frmv "10", tov "20", session "S2" returns
                                // OBILL rows of S2 whose BILLNO falls from "10" to "20" inclusive.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "LBILL")
                        {
                            // LBILL branch for bill numbers. frmdt and todt are not used, so no
                            // date parsing happens on this path.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "LBILL", frmv "1", tov "99", session "S1" returns
                                // LBILL rows of S1 whose BILLNO lies from "1" to "99" by the
                                // server's ordering of BILLNO.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "BBILL")
                        {
                            // BBILL branch for bill numbers. Like every branch, it ends by
                            // assigning a new report to the viewer.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "BBILL", frmv "500", tov "400": with the lower
                                // bound above the upper, BETWEEN returns no rows and an empty
                                // report is shown.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "WBILL")
                        {
                            // WBILL branch for bill numbers, the last of the six exact codes
                            // tested in this ladder.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "WBILL", frmv "300", tov "350", session "S3"
                                // returns WBILL rows of S3 whose BILLNO is within "300" to "350"
                                // inclusive.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else
                        {
                            // Bill-number ladder with an unrecognised etype: every entry type is
                            // included, and only SESSION and the optional BILLNO range filter the
                            // rows.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: et "CHALLAN", etype null, no range: the only condition is
                                // SESSION, so every challan row of the session is listed.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "", frmv "101", tov "110", session "S1" returns
                                // rows of any entry type in S1 whose BILLNO lies from "101" to
                                // "110".
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                    }
                    else if (etype == "TBILL")
                    {
                        // Reached in WOD mode when et is neither VEHICLE nor CHALLAN, null
                        // included. The etype ladder is tested at this same level of the chain,
                        // and any range applies to VEHICLEOWNER.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            // Trace: et "", etype "TBILL", no bounds returns every TBILL row of
                            // the session, the same rows as the other two ladders give without a
                            // range.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "TBILL", frmv "A", tov "F" returns TBILL rows whose
                            // VEHICLEOWNER sorts from "A" through "F". If VEHICLEOWNER is text, a
                            // name such as "Fa" sorts after "F" and is left out.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }

                    }
                    else if (etype == "IFBILL")
                    {
                        // Owner ladder, IFBILL. et is never checked again inside this chain, so
                        // any unrecognised range kind lands here.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "IFBILL", frmv "K", tov "N", session "S2" returns
                            // IFBILL rows of S2 whose VEHICLEOWNER lies from "K" to "N" inclusive.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }

                    }
                    else if (etype == "OBILL")
                    {
                        // Owner ladder, OBILL. A range needs both bounds, exactly as in the other
                        // ladders.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where  ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "OBILL", frmv and tov both set to one owner's full name
                            // limit the rows to OBILL entries for that exact VEHICLEOWNER value.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else if (etype == "LBILL")
                    {
                        // Owner ladder, LBILL. The bound values are passed through as typed, so a
                        // leading space in frmv changes where the range starts.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "LBILL", frmv "B", tov "D", session "S1" returns LBILL
                            // rows of S1 whose VEHICLEOWNER falls between "B" and "D" inclusive.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else if (etype == "BBILL")
                    {
                        // Owner ladder, BBILL; only @ENTRYTYPE differs from the neighbouring
                        // branches.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "BBILL", frmv "Z", tov "A": the bounds are reversed, so
                            // no VEHICLEOWNER satisfies BETWEEN and the report is empty.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else if (etype == "WBILL")
                    {
                        // Owner ladder, WBILL, the last recognised code before the catch-all.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "WBILL", frmv "M", tov "R", session "S4" returns WBILL
                            // rows of S4 whose VEHICLEOWNER sorts from "M" to "R".
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else
                    {
                        // Neither et nor etype recognised, in WOD mode. Only the optional
                        // VEHICLEOWNER range and SESSION filter the rows.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            // With no range this query's only condition is SESSION, so it returns
                            // every challan row of the session, the widest result any branch
                            // gives.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: et "", etype "", frmv "A", tov "C" returns rows of every
                            // entry type whose VEHICLEOWNER lies from "A" to "C".
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                }
                else
                {
                    // Date mode, taken whenever wwod is not exactly "WOD". Each query below adds
                    // BILLDATE BETWEEN @FRMDT AND @TODT on top of the filters the matching WOD
                    // ladder uses.
                    if (et == "VEHICLE")
                    {
                        // Same six exact entry-type codes as in WOD mode, each tested in the same
                        // order.
                        if (etype == "TBILL")
                        {
                            // The range check does not look at the dates. Even with no vehicle
                            // range, both date strings are parsed in the branch below.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "TBILL", frmdt the first day of a month, tdt its
                                // last day, session "S1" returns TBILL rows of S1 billed in that
                                // month. If BILLDATE holds a time of day, rows after midnight on
                                // the last day fall outside, because a date-only string parses to
                                // time zero.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                // Convert.ToDateTime parses with the current culture, so a
                                // day/month string can be read in either order depending on the
                                // machine's settings. Text that fails to parse throws
                                // FormatException, which the general catch handles before Fill
                                // runs; a null string converts to DateTime.MinValue instead.
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                // A frmdt later than todt makes BETWEEN match nothing, giving an
                                // empty report rather than an error.
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Vehicle, entry-type and date ranges together. Trace: frmv "V1",
                                // tov "V3", etype "TBILL" keeps only rows that satisfy all three
                                // conditions plus the session.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "IFBILL")
                        {
                            // Date mode, vehicle ladder, IFBILL. Both date parses happen on every
                            // path of this branch.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "IFBILL", dates spanning one week, session "S2"
                                // returns IFBILL rows of S2 whose BILLDATE lies within that week,
                                // ends included.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "IFBILL", frmv "V2", tov "V2" with a one-day date
                                // range returns IFBILL rows of vehicle V2 billed on that day, if
                                // BILLDATE has no time part.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "OBILL")
                        {
                            // Date mode, vehicle ladder, OBILL; an unparseable frmdt here stops
                            // the method before any query runs.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where  ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // OBILL with vehicle and date ranges; six parameters are bound,
                                // and each must match an @ name in the text.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "LBILL")
                        {
                            // Date mode, vehicle ladder, LBILL. A missing vehicle bound drops only
                            // the vehicle range; the date range stays.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "LBILL", frmv "V4", tov "V8" with a two-month date
                                // span returns LBILL rows of vehicles V4 to V8 billed in those
                                // months.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "BBILL")
                        {
                            // Date mode, vehicle ladder, BBILL; the dates are parsed again in each
                            // branch rather than once for the method.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "BBILL", a valid vehicle range, and a frmdt after
                                // todt: the date condition matches nothing, so the report is empty
                                // whatever the vehicle range.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "WBILL")
                        {
                            // Date mode, vehicle ladder, WBILL, the last exact code before the
                            // catch-all.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // WBILL with vehicle and date ranges. The session condition still
                                // applies, so dates outside the session's rows simply return
                                // nothing.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else
                        {
                            // Date mode, vehicle ladder, unrecognised etype: ENTRYTYPE is not
                            // filtered, only the vehicle range, the dates and the session.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "", frmdt and todt one year apart, session "S1"
                                // returns rows of every entry type in S1 billed within that year.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Vehicle and date ranges without an entry type. Trace: frmv "V1",
                                // tov "V9" returns all entry types for those vehicles in the date
                                // span.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLENO between @FVEHICLENO and @TVEHICLENO and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FVEHICLENO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TVEHICLENO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                    }
                    else if (et == "CHALLAN")
                    {
                        // Date mode with et "CHALLAN": the bill-number ladder, now also limited by
                        // BILLDATE.
                        if (etype == "TBILL")
                        {
                            // Empty bounds drop the BILLNO range but keep the date filter, so the
                            // query matches the vehicle ladder's date-only query.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Trace: etype "TBILL", dates covering one quarter, session "S3"
                                // returns TBILL rows of S3 billed in that quarter.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // BILLNO and BILLDATE ranges together. Trace: frmv "101", tov
                                // "120" with a one-month date span keeps bills numbered 101 to 120
                                // only if they also fall in that month.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "IFBILL")
                        {
                            // Date mode, bill-number ladder, IFBILL; dates and entry type are
                            // bound exactly as in the vehicle ladder.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "IFBILL", frmv "50", tov "60" returns IFBILL rows
                                // with BILLNO from "50" to "60" whose BILLDATE lies within the two
                                // parsed dates.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }

                        }
                        else if (etype == "OBILL")
                        {
                            // Date mode, bill-number ladder, OBILL; the query text again has an
                            // extra space before ENTRYTYPE, which changes nothing.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where  ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // OBILL with BILLNO and date ranges. A row needs both its bill
                                // number and its bill date inside the bounds to appear.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "LBILL")
                        {
                            // Date mode, bill-number ladder, LBILL. Dates are converted before
                            // Fill, so a parse failure leaves the viewer without a source.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "LBILL", frmv "1", tov "1" selects the single bill
                                // "1", and then only if its BILLDATE is within the date range.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "BBILL")
                        {
                            // Date mode, bill-number ladder, BBILL; same parameter set as its
                            // siblings, with "BBILL" bound as the entry type.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype "BBILL", frmv "700", tov "800" with dates spanning
                                // a week returns BBILL rows in that bill range billed that week.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else if (etype == "WBILL")
                        {
                            // Date mode, bill-number ladder, WBILL; the last exact code before the
                            // entry type is left unfiltered.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // WBILL with bill-number and date ranges. Reversing either pair of
                                // bounds empties the result.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                        else
                        {
                            // Date mode, bill-number ladder, unrecognised etype: all entry types,
                            // filtered by the optional BILLNO range, the dates and the session.
                            if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                            {
                                // Same text as the vehicle ladder's catch-all date query, so et
                                // "CHALLAN" and et "VEHICLE" give identical rows when no bounds
                                // are given.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                            else
                            {
                                // Trace: etype null, frmv "101", tov "199", one month of dates
                                // returns every entry type's rows with those bill numbers in that
                                // month.
                                string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLNO between @FBILLNO and @TBILLNO and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                                da = new SqlDataAdapter(st1, con);
                                da.SelectCommand.Parameters.AddWithValue("@FBILLNO", frmv);
                                da.SelectCommand.Parameters.AddWithValue("@TBILLNO", tov);
                                da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                                da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);
                                ReportDocument rdoc = new ReportDocument();
                                rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                                rdoc.SetDataSource(dt);
                                rdoc.SetParameterValue("FIRM", orgname);
                                this.crystalReportViewer1.ReportSource = rdoc;
                            }
                        }
                    }
                    else if (etype == "TBILL")
                    {
                        // Date mode when et is neither VEHICLE nor CHALLAN: the owner ladder, with
                        // any range applied to VEHICLEOWNER.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            // Trace: et "", etype "TBILL", no bounds, one month of dates returns
                            // TBILL rows billed that month in the session.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Owner and date ranges. Trace: frmv "A", tov "C" keeps TBILL rows
                            // whose VEHICLEOWNER sorts from "A" to "C" and whose BILLDATE is
                            // within the dates.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }

                    }
                    else if (etype == "IFBILL")
                    {
                        // Owner ladder in date mode, IFBILL; et is not rechecked, so any
                        // unrecognised range kind reaches this branch.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "IFBILL", frmv "G", tov "H" returns IFBILL rows whose
                            // VEHICLEOWNER lies from "G" to "H" and whose BILLDATE is in range.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }

                    }
                    else if (etype == "OBILL")
                    {
                        // Owner ladder in date mode, OBILL. Both bounds must be non-empty for the
                        // owner range to apply.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where  ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // OBILL with owner and date ranges; seven values reach the server: two
                            // owner bounds, the entry type, two dates and the session, minus none.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else if (etype == "LBILL")
                    {
                        // Owner ladder in date mode, LBILL; the date strings are parsed here too,
                        // whether or not an owner range is given.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "LBILL", frmv "P", tov "S", session "S2" returns LBILL
                            // rows of S2 whose VEHICLEOWNER lies from "P" to "S" and whose
                            // BILLDATE is in range.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else if (etype == "BBILL")
                    {
                        // Owner ladder in date mode, BBILL; only the entry-type value separates it
                        // from the neighbouring branches.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Trace: etype "BBILL" with owner bounds "A" and "Z" and a one-day
                            // date range returns BBILL rows of nearly every owner billed that day.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else if (etype == "WBILL")
                    {
                        // Owner ladder in date mode, WBILL, the last exact code tested.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // WBILL with owner and date ranges. A null session here makes the
                            // SESSION parameter carry no value, so the server rejects the query.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and ENTRYTYPE=@ENTRYTYPE and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", etype);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
                    else
                    {
                        // Date mode with neither et nor etype recognised: only the optional owner
                        // range, the dates and the session filter the rows.
                        if (string.IsNullOrEmpty(frmv) || string.IsNullOrEmpty(tov))
                        {
                            // Trace: et "", etype "", no bounds, one week of dates returns every
                            // challan row of the session billed that week.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                        else
                        {
                            // Owner and date ranges across all entry types. Trace: frmv "A", tov
                            // "B" returns rows of owners sorting from "A" to "B" billed between
                            // the two dates.
                            string st1 = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR,VEHICLEOWNER,BKG from PCSNP_CHALLAN where VEHICLEOWNER between @FVEHICLEOWNER and @TVEHICLEOWNER and BILLDATE between @FRMDT and @TODT and SESSION=@SESSION";
                            da = new SqlDataAdapter(st1, con);
                            da.SelectCommand.Parameters.AddWithValue("@FVEHICLEOWNER", frmv);
                            da.SelectCommand.Parameters.AddWithValue("@TVEHICLEOWNER", tov);
                            da.SelectCommand.Parameters.AddWithValue("@FRMDT", Convert.ToDateTime(frmdt));
                            da.SelectCommand.Parameters.AddWithValue("@TODT", Convert.ToDateTime(todt));
                            da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                            dt = new DataTable();
                            da.Fill(dt);
                            ReportDocument rdoc = new ReportDocument();
                            rdoc.Load(@"C:\TRANSPORTREPORTS\TRANSPORTATIONREPORT.rpt");
                            rdoc.SetDataSource(dt);
                            rdoc.SetParameterValue("FIRM", orgname);
                            this.crystalReportViewer1.ReportSource = rdoc;
                        }
                    }
            }
                
                } 
            catch (SqlException ex)
            {
                // Server and connection errors are shown with ToString, which includes the
                // exception type and stack trace. This catch must come before the general one,
                // since C# rejects a catch for a derived type placed after its base.
                MessageBox.Show(ex.ToString());
            }
            catch (Exception ex)
            {

                // Every other failure, such as a FormatException from a date string or an error
                // loading the report file, shows only its Message. The form stays open with an
                // empty viewer.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
              
                // Fill has already closed con on the normal path, and Close on a closed
                // SqlConnection has no effect, so this runs without error whichever way the try
                // ended.
                con.Close();
            }
        }

        /// <summary>
        /// Standard form disposal. The viewer is a child control, so base.Dispose disposes it along
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null in this form, so this branch does not run here.
            if (disposing && (components != null))
            {
                // Would dispose designer-created components if any had been registered in the
                // container.
                components.Dispose();
            }
            // Releases the form and its child controls, including crystalReportViewer1.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the single viewer, docked to fill the form, with its close and refresh buttons,
        /// logo and tool panel hidden. The form opens maximized with a fixed dialog border, and
        /// TRANSPORTATIONFORM_Load is wired to Load here, which is the only way the report-building
        /// handler gets called.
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
            this.crystalReportViewer1.ShowRefreshButton = false;
            this.crystalReportViewer1.Size = new System.Drawing.Size(528, 374);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // TRANSPORTATIONFORM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(528, 374);
            this.Controls.Add(this.crystalReportViewer1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TRANSPORTATIONFORM";
            this.Text = "TRANSPORTATION BILL DETAIL";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TRANSPORTATIONFORM_Load);
            this.ResumeLayout(false);

        }
     
    }
}
