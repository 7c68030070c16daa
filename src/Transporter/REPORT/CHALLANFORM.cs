/*
 * Shows the lines of one bill from TELRONO_CHALLAN in a Crystal Reports viewer. DATA stores the
 * bill text, bill number, session and entry type. The Load handler then reads the firm name,
 * selects the bill's rows by number, session and entry type, and binds them, with the bill text
 * and firm name, to TBILLREPORT.rpt. DATA must be called before the form is shown, since Load only
 * reads those fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace TRANSPORTER.REPORT
{
    public partial class CHALLANFORM : Form
    {
        SqlConnection con = new SqlConnection();  
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da; 
        DataSet ds; DataTable dt;

        string billno;string session;string et;string orgname;string tbilltext="";
        public CHALLANFORM()
        {
            // The connection string comes from DataLAccess, and this form's own SqlConnection is
            // opened and closed by each Fill below when it starts closed.
            dlac.CreateConnection(); con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // This runs after InitializeComponent because crystalReportViewer1 is null until that
            // call creates it.
            ShownReport.ReleaseOnClose(this, crystalReportViewer1);
        }
        public void DATA(string gtbilltext, TextBox tb,string ssn,string etype)
        {
            // The TextBox is read now, not at load time; et both picks the branch in Load and is
            // the ENTRYTYPE value in the query.
            tbilltext = gtbilltext; billno = tb.Text; session = ssn;et = etype;
        }
        private void CHALLANFORM_Load(object sender, EventArgs e)
        {
            try
            {
                string ss = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(ss, con); ds = new DataSet(); da.Fill(ds);
                // The first matching row wins; if there is no row, FIRM is an empty string.
                if (ds.Tables[0].Rows.Count > 0) { orgname = ds.Tables[0].Rows[0]["Organization_Name"].ToString(); }
                else { orgname = ""; }
                // All three branches run the same select and load the same report file, binding et
                // as ENTRYTYPE. An et outside TBILL, OBILL and IFBILL falls to the last branch and
                // still returns only rows stored with that exact entry type.
                if (et == "TBILL" || et == "OBILL")
                {
                    // The bill number, session and entry type go in as parameters, not into the
                    // SQL text; a bill number that matches nothing opens the report with no rows.
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(text, con);
                    da.SelectCommand.Parameters.AddWithValue("@BILLNO", billno);
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", et);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    // The report path is fixed. A missing or unreadable file throws, the message
                    // box shows the error, and the viewer stays empty.
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TBILLREPORT.rpt"); cryRpt.SetDataSource(dt); cryRpt.SetParameterValue("TBILLTEXT", tbilltext);cryRpt.SetParameterValue("FIRM", orgname);crystalReportViewer1.ReportSource = cryRpt;
                }
                else if (et == "IFBILL")
                {
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(text, con);
                    da.SelectCommand.Parameters.AddWithValue("@BILLNO", billno);
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", et);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TBILLREPORT.rpt"); cryRpt.SetDataSource(dt); cryRpt.SetParameterValue("TBILLTEXT", tbilltext);cryRpt.SetParameterValue("FIRM", orgname);crystalReportViewer1.ReportSource = cryRpt;
                }
                else
                {
                    string text = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(text, con);
                    da.SelectCommand.Parameters.AddWithValue("@BILLNO", billno);
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", et);
                    dt = new DataTable();
                    da.Fill(dt);
                    ReportDocument cryRpt = new ReportDocument();
                    cryRpt.Load("C:\\TRANSPORTREPORTS\\"+"TBILLREPORT.rpt"); cryRpt.SetDataSource(dt); cryRpt.SetParameterValue("TBILLTEXT", tbilltext);cryRpt.SetParameterValue("FIRM", orgname);crystalReportViewer1.ReportSource = cryRpt;
                }
            }
            catch (SqlException ex){MessageBox.Show(ex.Message.ToString());}
            catch (Exception e1){MessageBox.Show(e1.Message.ToString());}
            finally { con.Close(); }
        }
    }
}
