/*
 * Shows gate-pass challans with one challan status within a date range in a Crystal Reports
 * viewer, optionally limited to one entry type. DATA turns the entry-type combo text into a short
 * code and stores it with the status, dates and session. The Load handler reads those fields, so
 * DATA must be called before the form is shown. Load looks up the organisation name, builds a
 * header and runs one of two queries. It then binds the result and the FIRM and HEADER parameters
 * to the same report file.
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
    public partial class RECEIVEDUNRECEIVEDCHALLANFORM : Form
    {
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        private SqlDataAdapter da;
        private DataSet ds;
        private DataTable dt;
        /// <summary>
        /// entrytype holds one of the codes set in DATA, or the sentinel ALL, which turns off the
        /// entry-type filter in Load.
        /// </summary>
        string orgname,entrytype, challanstatus,fromdate, todate,session,header;
        public RECEIVEDUNRECEIVEDCHALLANFORM()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }
        /// <summary>
        /// Maps each known combo label to its code; for example, "GODOWN ENTRY" gives GE. Any other
        /// text, including an empty combo, becomes ALL, and the match is exact and case-sensitive.
        /// </summary>
        public void DATA(ComboBox etype,ComboBox chstatus,String frmdt, String todt,String ssn)
        {
            if (etype.Text.Equals("RACK ENTRY"))
            {
                entrytype = "RE";
            }
            else if (etype.Text.Equals("GODOWN ENTRY"))
            {
                entrytype = "GE";
            }
            else if (etype.Text.Equals("DIRECT RACK ENTRY"))
            {
                entrytype = "DRE";
            }
            else if (etype.Text.Equals("IFFCO ENTRY"))
            {
                entrytype = "IFE";
            }
            else if (etype.Text.Equals("OTHER ENTRY"))
            {
                entrytype = "OE";
            }
            else if (etype.Text.Equals("LOADING ENTRY"))
            {
                entrytype = "LE";
            }
            else
            {
                entrytype ="ALL";
            }
                
            // The status goes to SQL exactly as shown in the combo, so it must equal the stored
            // ChallanStatus value to match any row.
            challanstatus = chstatus.Text;
            fromdate = frmdt;
            todate = todt;
            session = ssn;
        }

        private void RECEIVEDUNRECEIVEDCHALLANFORM_Load(object sender, EventArgs e)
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

                // The header shows the code, not the label: for GODOWN ENTRY it begins "GE ", and
                // with no known type it begins "ALL ".
                header = entrytype + " " + challanstatus + " CHALLAN FROM " + fromdate + " TO " + todate;
                
                // ALL drops the EntryType condition, while the status and date range still apply.
                if(entrytype=="ALL")
                {
                    string query = "select ChallanNo,DateChallan,RRNo,Particular,PartyName,VehicleNo,VehicleOwner,FromLocation,ToLocation,EntryType,ChallanStatus,BAG,MT from TELRONO_GATEPASS where ChallanStatus=@ChallanStatus and DateChallan between @FROMDATE and @TODATE";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@ChallanStatus", challanstatus);
                    // Convert.ToDateTime parses with the current culture; unparseable text throws
                    // FormatException, which the general catch shows. BETWEEN includes both dates.
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE",Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument challanreport = new ReportDocument();
                    challanreport.Load("C:\\TRANSPORTREPORTS\\RECEIVEDUNRECEIVEDCHALLANREPORT.rpt");
                    challanreport.SetDataSource(dt);
                    challanreport.SetParameterValue("FIRM", orgname);
                    challanreport.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = challanreport;
                }
                else
                {
                    // Same columns as the ALL query plus an EntryType equality, so both branches
                    // feed the same report file.
                    string query = "select ChallanNo,DateChallan,RRNo,Particular,PartyName,VehicleNo,VehicleOwner,FromLocation,ToLocation,EntryType,ChallanStatus,BAG,MT from TELRONO_GATEPASS where EntryType=@EntryType and ChallanStatus=@ChallanStatus and DateChallan between @FROMDATE and @TODATE";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@EntryType", entrytype);
                    da.SelectCommand.Parameters.AddWithValue("@ChallanStatus", challanstatus);
                    da.SelectCommand.Parameters.AddWithValue("@FROMDATE",Convert.ToDateTime(fromdate));
                    da.SelectCommand.Parameters.AddWithValue("@TODATE", Convert.ToDateTime(todate));
                    dt = new DataTable();
                    da.Fill(dt);

                    ReportDocument challanreport = new ReportDocument();
                    challanreport.Load("C:\\TRANSPORTREPORTS\\RECEIVEDUNRECEIVEDCHALLANREPORT.rpt");
                    challanreport.SetDataSource(dt);
                    challanreport.SetParameterValue("FIRM", orgname);
                    challanreport.SetParameterValue("HEADER", header);
                    crystalReportViewer1.ReportSource = challanreport;
                }
                
            }
            catch (SqlException se)
            {
                // Only the message text is shown, and the viewer is left without a report.
                MessageBox.Show(se.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Runs on every path, so the connection ends up closed after both success and
                // error.
                con.Close();
            }
        }
    }
}
