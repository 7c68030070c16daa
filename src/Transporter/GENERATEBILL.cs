/*
 * Builds, saves, deletes and prints transport bills. In NEW mode the bill number comes from the
 * BILL transaction type of the current session. In MODIFY mode, typing an existing number loads
 * its stored lines into the grid. An RR number fills the particular and bag data from its stock
 * entry. Each route line (from, to, distance, freight) is added to the grid, and the grid's
 * amounts are totalled into gross, TDS and net. Saving writes one PCSNP_GENERATEBILL row per grid
 * line, each repeating the bill-level fields, all scoped by session. Every query shares the single
 * connection con, which each method opens and closes itself. The fields da, ds, dt and cmd are
 * simply overwritten by whichever handler ran last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using crystal = CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using TRANSPORTER.CLASS;

namespace TRANSPORTER
{
    public partial class GENERATEBILL : Form
    {
        /// <summary>
        /// The field initializers run before this body, so dlac already exists here.
        /// CreateConnection has to run before dlac.SqlCon's connection string is read. The form
        /// then builds its own SqlConnection from that string, replacing the empty one the field
        /// initializer created. InitializeComponent runs last, so the connection is ready before
        /// any designer-wired handler can fire.
        /// </summary>
        public GENERATEBILL()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString.ToString());
            InitializeComponent();
        }
        /// <summary>
        /// Used only in the constructor, to obtain the connection string; every query afterwards
        /// goes through con.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// The one connection shared by every query in the form. A method opens it just before
        /// ExecuteReader or ExecuteNonQuery and closes it in finally. SqlDataAdapter.Fill opens and
        /// closes a closed connection on its own, which is why the Fill-only methods never call
        /// Open. Calling Open on an already open SqlConnection throws, so each path must close con
        /// before the next method opens it.
        /// </summary>
        SqlConnection con = new SqlConnection();
        SqlDataAdapter da;
        SqlCommand cmd;
        /// <summary>
        /// Holds the last reader from a bill-number existence check. It is only tested with HasRows
        /// and is released when con is closed.
        /// </summary>
        SqlDataReader reader;
        /// <summary>
        /// Shared by BINDBILLNO, GETPRINT, txtRRNO_Leave and KMLOCATIONBIND. Each of them replaces
        /// it with a new DataSet before filling it.
        /// </summary>
        DataSet ds;
        DataSet dsPBKG;
        DataSet dsRRCHECK;
        DataSet dsBILLINFO;
        /// <summary>
        /// Replaced by several methods. txtBILLNO_TextChanged binds one instance to the grid. The
        /// grid keeps its own reference to that table, so later reassignments of this field (for
        /// example in GETPRINT or the BIND methods) do not unbind or change the grid.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// A single tooltip serves every warning on the form. ToolTipTitle is set just before each
        /// Show, so the last caller's title is the one displayed.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// no holds Ref_Auto from BINDBILLNO. row is the index of the last appended grid row. i is
        /// the field counter used by the save loops. copies is passed to PrintToPrinter. rowindex
        /// is -1 when btnADD finds no matching line, otherwise it is the index of the line to
        /// overwrite; GETDRESET puts it back to -1.
        /// </summary>
        int no, row, i = 0, copies = 1, rowindex=-1;
        /// <summary>
        /// Running sum of the grid's column 8, rebuilt from zero on every GETTOTAL call.
        /// </summary>
        double gtotal = 0;
        /// <summary>
        /// refno is the prefix shown before the number. billno is the bare Reference_No text
        /// without the prefix, which BINDNEWBILLNO increments after a NEW save.
        /// </summary>
        string refno, billno;
        /// <summary>
        /// Taken from the owner form on load. Every bill, transaction-type and route-independent
        /// bill query filters by it, so two sessions can reuse the same bill numbers.
        /// </summary>
        string session;
        string orgname;
        /// <summary>
        /// Read once from the ini file on load. It is passed both to the report parameter RBILLTEXT
        /// and to BILLFORM when the bill is shown.
        /// </summary>
        string rbilltext = "";

        /// <summary>
        /// Runs once when the form opens. session must be set before BINDBILLNO, because the
        /// bill-number query filters by it. An exception at any step, such as a missing owner,
        /// shows the message and skips every later bind call.
        /// </summary>
        private void GENERATEBILL_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN owner. With no owner, f is null and reading
                // label13 throws NullReferenceException, which the general catch below reports.
                // Any other owner type throws InvalidCastException in the cast itself.
                LOGIN f = (LOGIN)Owner;//ACCESS SESSION FROM MAIN FORM
                session = f.label13.Text;
                
                //........DISABLED BILLNO..........

                txtBILLNO.Enabled = false;
                
                //.............CLASS FILE...................

                IniFile MyIni = new IniFile(@"c:\TRANSPORTREPORTS\SETTING.ini");
                // Reads key RBILLTEXT from section SP of the ini file at the fixed path; the value
                // is kept for printing.
                rbilltext = MyIni.IniReadValue("SP", "RBILLTEXT");
                
                //...........FORM FUNCTION ............
                
                BINDBILLNO();
                // The three autocomplete lists below each run one Fill on con. They are
                // independent of the bill number, so their order among themselves does not matter.
                BINDPARTICULAR();
                BINDFROM();
                BINDTO();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Does anything only in NEW mode. It first reads Ref_Auto and Prefix for the BILL
        /// transaction type of this session. When Ref_Auto is 1, it shows the prefix followed by
        /// MAX(Reference_No) and keeps the bare number in billno. For example, prefix "RB/" and
        /// reference "0042" display "RB/0042" and leave billno "0042". MODIFY mode leaves the box
        /// untouched.
        /// </summary>
        private void BINDBILLNO()
        {
            try
            {
                if (cmbOPERATION.Text.Trim().Equals("NEW"))
                {
                    string cmdstr = "select Ref_Auto,Prefix from PCSNP_TRANSACTION_TYPE where Transaction_Description='BILL' and Session=@Session";
                    da = new SqlDataAdapter(cmdstr, con);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "PCSNP_TRANSACTION_TYPE");
                    con.Close();
                    // When no BILL row exists for the session, no and refno keep the values from
                    // an earlier call. On the very first call no is still 0, so the else branch
                    // below only trims the box.
                    if (ds.Tables["PCSNP_TRANSACTION_TYPE"].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["PCSNP_TRANSACTION_TYPE"].Rows[0];
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                    }
                    // Only a Ref_Auto of exactly 1 reads the stored number. Any other value leaves
                    // whatever text the box already holds, trimmed.
                    if (no == 1)
                    {
                        // MAX returns a single row even when nothing matches. In that case the
                        // value is NULL, and ToString turns it into the empty string that the
                        // check below catches.
                        string refstr = "select MAX(Reference_No)from PCSNP_TRANSACTION_TYPE where Transaction_Description='BILL' and Session=@Session";
                        cmd = new SqlCommand(refstr, con);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        SqlDataReader r = cmd.ExecuteReader();
                        if (r.Read())
                        {
                            string temp = r[0].ToString();
                            // With no stored reference number, the box is not filled. Instead a
                            // tooltip asks for one to be defined, and btnSAVE will later refuse
                            // the empty bill number.
                            if (temp == "")
                            {
                                tooltip.ToolTipTitle = "EMPTY";
                                tooltip.Show("PLEASE DEFINE BILL NO.", txtBILLNO);
                                txtBILLNO.Focus();
                            }
                            else
                            {
                                billno = temp;
                                // An empty prefix shows the bare number; otherwise the prefix is
                                // placed directly in front of it with no separator.
                                if (refno == "")
                                {
                                    txtBILLNO.Text = temp.ToString();
                                }
                                else
                                {
                                    txtBILLNO.Text = refno + temp.ToString();    
                                }
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        txtBILLNO.Text = txtBILLNO.Text.Trim();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Fills the particular box's suggestion list with the distinct particular names, sorted.
        /// Fill handles the connection itself, and the finally close is then harmless. Suggest mode
        /// only offers matches as the user types; it does not force the text to be one of them.
        /// </summary>
        private void BINDPARTICULAR()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string cmdstr = "select distinct Particular from PCSNP_PARTICULAR order by Particular";
                da = new SqlDataAdapter(cmdstr, con);
                dt = new DataTable();
                da.Fill(dt);
                // This loop's i shadows the form's field i, so the save loops' counter is not
                // disturbed.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtPARTICULAR.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPARTICULAR.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPARTICULAR.AutoCompleteCustomSource = col;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Same pattern as BINDPARTICULAR, but over the distinct location names, feeding the FROM
        /// box. BINDTO runs the identical query into a separate collection for the TO box.
        /// </summary>
        private void BINDFROM()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string cmdstr = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(cmdstr, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtFROM.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtFROM.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtFROM.AutoCompleteCustomSource = col;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Builds its own collection rather than sharing the FROM one, so each box owns an
        /// independent custom source.
        /// </summary>
        private void BINDTO()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string cmdstr = "select distinct Location from PCSNP_LOCATION order by Location";
                da = new SqlDataAdapter(cmdstr, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtTO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTO.AutoCompleteCustomSource = col;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Reports whether the RR number is already used on another bill of this session. The
        /// result is either a message naming the first such bill or the exact text "NOT EXIST", and
        /// callers compare against that literal. Passing a non-empty billno excludes that bill's
        /// own rows. This way, re-saving a bill with its existing RR number is not flagged. NEW
        /// saves of an unused number pass an empty billno and check against all bills.
        /// </summary>
        private string RREXIST(string billno,string rrno)
        {
            try
            {
                string cmdstr = "";
                cmdstr = "select BILLNO from PCSNP_GENERATEBILL where RRNO=@RRNO and SESSION=@SESSION";
                if (!string.IsNullOrEmpty(billno))
                {
                    cmdstr = cmdstr + " AND BILLNO NOT IN (@BILLNO)";
                }
                da = new SqlDataAdapter(cmdstr, con);
                da.SelectCommand.Parameters.AddWithValue("@RRNO", rrno);
                da.SelectCommand.Parameters.AddWithValue("@BILLNO", billno);
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                dsRRCHECK = new DataSet();
                da.Fill(dsRRCHECK, "PCSNP_GENERATEBILL");
                if (dsRRCHECK.Tables["PCSNP_GENERATEBILL"].Rows.Count > 0)
                {
                    // Only the first matching row's BILLNO is named, even if several bills share
                    // the RR number.
                    return "RR NO. ALREADY EXIST WITH BILL NO "+dsRRCHECK.Tables["PCSNP_GENERATEBILL"].Rows[0]["BILLNO"].ToString()+"";
                }
                else
                {
                    return "NOT EXIST";
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown here, unlike the message-only reports elsewhere
                // in the form.
                MessageBox.Show(ex.ToString());
                return "NOT EXIST";
            }
        }

        /// <summary>
        /// Both modes run the same validation chain: bill number, RR number, particular, TDS
        /// amount, total, and at least one grid line. Only the first failing check is reported. The
        /// save then checks whether the bill number already has rows in this session. If it does,
        /// the old rows are deleted and each grid line is reinserted inside one transaction. If it
        /// does not, NEW mode inserts the lines one by one, while MODIFY mode refuses. In every
        /// path the RR duplicate check runs before anything is written.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbOPERATION.Text.Trim().Equals("NEW"))
                {
                    // In NEW mode the box is disabled and filled by BINDBILLNO, so an empty value
                    // here means no reference number was defined.
                    if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("BILL NO. SHOULDN'T EMPTY", txtBILLNO);
                        txtBILLNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtRRNO.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("RR NO. SHOULDN'T EMPTY", txtRRNO);
                        txtRRNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR);
                        txtPARTICULAR.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtTDSAMT.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("TDS AMOUNT SHOULDN'T EMPTY", txtTDSAMT);
                        txtTDSAMT.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtTAMT.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("TOTAL AMOUNT SHOULDN'T EMPTY", txtTAMT);
                        txtTAMT.Focus();
                    }

                    //.............MUST BE ATLEAST ONE ROW IN DGV..............

                    else if (dgvRACKBILL.Rows.Count == 0)
                    {
                        MessageBox.Show("MUST BE ONE ENTRY IN RACK BILL");
                        txtFROM.Focus();
                    }

                    //.......................INSERT INFORMATION........................

                    else
                    {
                        // The connection must be open for ExecuteReader. Only HasRows is used; the
                        // rows themselves are never read.
                        con.Open();
                        string cmdstrbillno = "select Particular from PCSNP_GENERATEBILL where BILLNO=@BILLNO and SESSION=@SESSION";
                        cmd = new SqlCommand(cmdstrbillno, con);
                        cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        reader = cmd.ExecuteReader();
                        if (reader != null && reader.HasRows)
                        {
                            con.Close();
                            // The bill's own number is passed so that its current RR number is not
                            // counted as a clash. When a clash is found, RREXIST is called a
                            // second time to build the message text.
                            if (!RREXIST(txtBILLNO.Text.Trim().ToString(), txtRRNO.Text.Trim().ToString()).Equals("NOT EXIST"))
                            {
                                MessageBox.Show(RREXIST(txtBILLNO.Text.Trim().ToString(), txtRRNO.Text.Trim().ToString()));
                                txtRRNO.SelectAll();
                                txtRRNO.Focus();
                            }
                            else
                            {
                                // For a NEW bill whose number already exists, the stored rows are
                                // replaced by the grid lines in one transaction.
                                string dltbillQRY = "delete from PCSNP_GENERATEBILL where BILLNO=@BILLNO and SESSION=@SESSION";
                                cmd = new SqlCommand(dltbillQRY, con);
                                cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                con.Open();
                                // The delete and every insert share this transaction. If an
                                // exception is thrown before Commit, the finally's con.Close ends
                                // the connection with the transaction still pending, and SQL
                                // Server rolls it back. The old rows are then left intact.
                                SqlTransaction tran = con.BeginTransaction();
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();
                                // Writes one database row per grid line. The bill-level values
                                // (number, RR, date, particular, TDS rate, TDS amount, total) are
                                // repeated on every row.
                                for (i = 0; i < dgvRACKBILL.Rows.Count; i++)
                                {
                                    string addbillQRY = "insert into PCSNP_GENERATEBILL(BILLNO,RRNO,BILLDATE,PARTICULAR,FROMLOCATION,TOLOCATION,BKG,BAG,MT,DISTANCE,AMOUNT,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION)values(@BILLNO,@RRNO,@BILLDATE,@PARTICULAR,@FROMLOCATION,@TOLOCATION,@BKG,@BAG,@MT,@DISTANCE,@AMOUNT,@GAMOUNT,@TDSPER,@TDSAMT,@TAMOUNT,@SESSION)";
                                    cmd = new SqlCommand(addbillQRY, con, tran);
                                    cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@RRNO", txtRRNO.Text.Trim());
                                    // Parses the picker's display text, in "dd MMMM yyyy" form,
                                    // back into a DateTime under the current culture.
                                    cmd.Parameters.AddWithValue("@BILLDATE", Convert.ToDateTime(dateBILL.Text));
                                    cmd.Parameters.AddWithValue("@PARTICULAR", txtPARTICULAR.Text.Trim());
                                    // Cells 1 to 8 follow the designer's column order: FROM, TO,
                                    // BAG/KG, BAGS, M.T., KM, FREIGHT, AMOUNT. Cell 0 is the
                                    // delete image. FormattedValue reads bound and unbound rows
                                    // the same way, and gives "" for an empty cell.
                                    cmd.Parameters.AddWithValue("@FROMLOCATION", dgvRACKBILL.Rows[i].Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TOLOCATION", dgvRACKBILL.Rows[i].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BKG", dgvRACKBILL.Rows[i].Cells[3].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BAG", dgvRACKBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@MT", dgvRACKBILL.Rows[i].Cells[5].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@DISTANCE", dgvRACKBILL.Rows[i].Cells[6].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@AMOUNT", dgvRACKBILL.Rows[i].Cells[7].FormattedValue.ToString());
                                    // GAMOUNT stores this line's own amount (freight × M.T.), not
                                    // the bill's gross shown in txtGAMT.
                                    cmd.Parameters.AddWithValue("@GAMOUNT", dgvRACKBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TDSPER", txtTDSPER.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TDSAMT", txtTDSAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TAMOUNT", txtTAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@SESSION", session);
                                    cmd.ExecuteNonQuery();
                                }
                                tran.Commit();
                                con.Close();
                                // An existing number in NEW mode is replaced and reported as
                                // updated. The save then prints from the database and advances the
                                // stored reference number. BINDNEWBILLNO must run before GETRESET,
                                // because GETRESET's BINDBILLNO reads the number just written.
                                MessageBox.Show("BILL UPDATED SUCCESSFULLY");
                                GETPRINT();
                                BINDNEWBILLNO();
                                GETRESET();
                            }
                        }
                        else
                        {
                            // The number is unused in this session, so every bill of the session
                            // is checked for the RR number.
                            con.Close();
                            if (!RREXIST("", txtRRNO.Text.Trim().ToString()).Equals("NOT EXIST"))
                            {
                                MessageBox.Show(RREXIST("", txtRRNO.Text.Trim().ToString()));
                                txtRRNO.SelectAll();
                                txtRRNO.Focus();
                            }
                            else
                            {
                                // No transaction is used here. Each insert opens and closes con on
                                // its own, so lines written before a failure stay stored.
                                for (i = 0; i < dgvRACKBILL.Rows.Count; i++)
                                {
                                    string addbillQRY = "insert into PCSNP_GENERATEBILL(BILLNO,RRNO,BILLDATE,PARTICULAR,FROMLOCATION,TOLOCATION,BKG,BAG,MT,DISTANCE,AMOUNT,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION)values(@BILLNO,@RRNO,@BILLDATE,@PARTICULAR,@FROMLOCATION,@TOLOCATION,@BKG,@BAG,@MT,@DISTANCE,@AMOUNT,@GAMOUNT,@TDSPER,@TDSAMT,@TAMOUNT,@SESSION)";
                                    cmd = new SqlCommand(addbillQRY, con);
                                    cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@RRNO", txtRRNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BILLDATE", Convert.ToDateTime(dateBILL.Text));
                                    cmd.Parameters.AddWithValue("@PARTICULAR", txtPARTICULAR.Text.Trim());
                                    cmd.Parameters.AddWithValue("@FROMLOCATION", dgvRACKBILL.Rows[i].Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TOLOCATION", dgvRACKBILL.Rows[i].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BKG", dgvRACKBILL.Rows[i].Cells[3].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BAG", dgvRACKBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@MT", dgvRACKBILL.Rows[i].Cells[5].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@DISTANCE", dgvRACKBILL.Rows[i].Cells[6].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@AMOUNT", dgvRACKBILL.Rows[i].Cells[7].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@GAMOUNT", dgvRACKBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TDSPER", txtTDSPER.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TDSAMT", txtTDSAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TAMOUNT", txtTAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@SESSION", session);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                // After a first save, the stored reference is advanced from
                                // billno, and the form is reset with the next number.
                                MessageBox.Show("BILL SAVED SUCCESSFULLY");
                                GETPRINT();
                                BINDNEWBILLNO();
                                GETRESET();
                            }
                        }
                    }    
                }
                else
                {
                    // Same validation chain as NEW mode. Here the bill number is typed by the
                    // user, because MODIFY enables the box.
                    if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("BILL NO. SHOULDN'T EMPTY", txtBILLNO);
                        txtBILLNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtRRNO.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("RR NO. SHOULDN'T EMPTY", txtRRNO);
                        txtRRNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtPARTICULAR.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("PARTICULAR SHOULDN'T EMPTY", txtPARTICULAR);
                        txtPARTICULAR.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtTDSAMT.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("TDS AMOUNT SHOULDN'T EMPTY", txtTDSAMT);
                        txtTDSAMT.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtTAMT.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("TOTAL AMOUNT SHOULDN'T EMPTY", txtTAMT);
                        txtTAMT.Focus();
                    }

                    //.............MUST BE ATLEAST ONE ROW IN DGV..............

                    else if (dgvRACKBILL.Rows.Count == 0)
                    {
                        MessageBox.Show("MUST BE ONE ENTRY IN RACK BILL");
                        txtFROM.Focus();
                    }

                    //.......................INSERT INFORMATION........................

                    else
                    {
                        con.Open();
                        string cmdstrbillno = "select Particular from PCSNP_GENERATEBILL where BILLNO=@BILLNO and SESSION=@SESSION";
                        cmd = new SqlCommand(cmdstrbillno, con);
                        cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        reader = cmd.ExecuteReader();
                        if (reader != null && reader.HasRows)
                        {
                            con.Close();
                            // The current bill is excluded from the RR duplicate check, so keeping
                            // the same RR number on modify passes.
                            if (!RREXIST(txtBILLNO.Text.Trim().ToString(), txtRRNO.Text.Trim().ToString()).Equals("NOT EXIST"))
                            {
                                MessageBox.Show(RREXIST(txtBILLNO.Text.Trim().ToString(), txtRRNO.Text.Trim().ToString()));
                                txtRRNO.SelectAll();
                                txtRRNO.Focus();
                            }
                            else
                            {
                                // Replaces all stored rows of the bill with the grid's lines
                                // inside one transaction, exactly as in the NEW replace path.
                                string dltbillQRY = "delete from PCSNP_GENERATEBILL where BILLNO=@BILLNO and SESSION=@SESSION";
                                cmd = new SqlCommand(dltbillQRY, con);
                                cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                con.Open();
                                SqlTransaction tran = con.BeginTransaction();
                                cmd.Transaction = tran;
                                cmd.ExecuteNonQuery();
                                for (i = 0; i < dgvRACKBILL.Rows.Count; i++)
                                {
                                    string addbillQRY = "insert into PCSNP_GENERATEBILL(BILLNO,RRNO,BILLDATE,PARTICULAR,FROMLOCATION,TOLOCATION,BKG,BAG,MT,DISTANCE,AMOUNT,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION)values(@BILLNO,@RRNO,@BILLDATE,@PARTICULAR,@FROMLOCATION,@TOLOCATION,@BKG,@BAG,@MT,@DISTANCE,@AMOUNT,@GAMOUNT,@TDSPER,@TDSAMT,@TAMOUNT,@SESSION)";
                                    cmd = new SqlCommand(addbillQRY, con);
                                    cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@RRNO", txtRRNO.Text.Trim());
                                    cmd.Parameters.AddWithValue("@BILLDATE", Convert.ToDateTime(dateBILL.Text));
                                    cmd.Parameters.AddWithValue("@PARTICULAR", txtPARTICULAR.Text.Trim());
                                    cmd.Parameters.AddWithValue("@FROMLOCATION", dgvRACKBILL.Rows[i].Cells[1].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TOLOCATION", dgvRACKBILL.Rows[i].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BKG", dgvRACKBILL.Rows[i].Cells[3].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@BAG", dgvRACKBILL.Rows[i].Cells[4].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@MT", dgvRACKBILL.Rows[i].Cells[5].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@DISTANCE", dgvRACKBILL.Rows[i].Cells[6].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@AMOUNT", dgvRACKBILL.Rows[i].Cells[7].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@GAMOUNT", dgvRACKBILL.Rows[i].Cells[8].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@TDSPER", txtTDSPER.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TDSAMT", txtTDSAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@TAMOUNT", txtTAMT.Text.Trim());
                                    cmd.Parameters.AddWithValue("@SESSION", session);
                                    // A command run on a connection with a pending local
                                    // transaction must be enlisted in it, otherwise SqlClient
                                    // throws. This command was built without tran, so the
                                    // assignment is required.
                                    cmd.Transaction = tran;
                                    cmd.ExecuteNonQuery();
                                }
                                tran.Commit();
                                con.Close();
                                // Modifying does not touch the reference number; only a NEW save
                                // advances it.
                                MessageBox.Show("BILL UPDATED SUCCESSFULLY");
                                GETPRINT();
                                GETRESET();
                            }
                        }
                        else
                        {
                            // MODIFY mode never creates a bill. An unknown number writes nothing
                            // and returns focus to the number box.
                            con.Close();
                            MessageBox.Show("BILL NO. DOESN'T EXIST");
                            txtBILLNO.Focus();
                        }
                    }
                    
                }
            }

            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Clears the whole entry area for a fresh bill. The DataSource must be set to null before
        /// Rows.Clear, because clearing a data-bound grid's rows throws InvalidOperationException.
        /// NEW mode re-reads the next number and moves focus to the date. MODIFY mode also empties
        /// the bill number box. That fires txtBILLNO_TextChanged with an empty number, which finds
        /// nothing and clears the fields again.
        /// </summary>
        private void GETRESET()
        {
            if (cmbOPERATION.Text.Trim().Equals("NEW"))
            {
                dgvRACKBILL.DataSource = null;
                dgvRACKBILL.Rows.Clear();
                txtPARTICULAR.Text = "";
                txtRRNO.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtDISTANCE.Text = "";
                txtAMT.Text = "";
                txtGAMT.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMT.Text = "";
                // Setting Text parses the formatted string back into the picker's Value, so the
                // time of day is dropped.
                dateBILL.Text = DateTime.Now.ToString("dd MMMM yyyy");
                BINDBILLNO();
                dateBILL.Focus();
            }
            else
            {
                dgvRACKBILL.DataSource = null;
                dgvRACKBILL.Rows.Clear();
                txtPARTICULAR.Text = "";
                txtRRNO.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtDISTANCE.Text = "";
                txtAMT.Text = "";
                txtGAMT.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMT.Text = "";
                dateBILL.Text = DateTime.Now.ToString("dd MMMM yyyy");
                txtBILLNO.Text = "";
                cmbOPERATION.Focus();
            }
        }

        /// <summary>
        /// Increments the bare bill number while keeping its zero padding, then stores it as the
        /// BILL Reference_No for this session. Example: "0042" has 4 digits, giving format "0000"
        /// and result "0043". "999" gives format "000" and result "1000", so the width grows when
        /// the digits run out. A billno that is null or has no digits makes Regex.Match or Convert
        /// throw, which is reported, and nothing is stored.
        /// </summary>
        private void BINDNEWBILLNO()
        {
            try
            {
                // Only the first run of digits is used, so "A12B3" yields "12".
                string numonly = System.Text.RegularExpressions.Regex.Match(billno, @"\d+").Value;
                string numlength = numonly.Length.ToString();
                char zero = '0';
                System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
                // Builds a string of zeros as long as the digit run, used as a custom numeric
                // format to pad the incremented value.
                sb1.Append(zero, Convert.ToInt32(numlength));

                string finalnum = (Convert.ToInt64(numonly) + 1).ToString(sb1.ToString());

                string updtQRY = "update PCSNP_TRANSACTION_TYPE set Reference_No=@Reference_No where Transaction_Description='BILL' and Session=@Session";
                cmd = new SqlCommand(updtQRY, con);
                cmd.Parameters.AddWithValue("@Reference_No", finalnum);
                cmd.Parameters.AddWithValue("@Session", session);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Deletes every row of the entered bill number in this session, with no confirmation
        /// prompt. The stored reference number is not rewound. In NEW mode the number shown is the
        /// next unused one, so this normally reports that it does not exist.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            {
                try
                {
                    if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                    {
                        tooltip.ToolTipTitle = "EMPTY";
                        tooltip.Show("BILL NO. SHOULDN'T EMPTY", txtBILLNO);
                        txtBILLNO.Focus();
                    }
                    else
                    {
                        con.Open();
                        string cmdstrparticular = "select Particular from PCSNP_GENERATEBILL where BILLNO=@BILLNO and SESSION=@SESSION";

                        cmd = new SqlCommand(cmdstrparticular, con);
                        cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        reader = cmd.ExecuteReader();
                        // The existence check keeps the reader open only until con.Close. The
                        // delete then runs on a freshly opened connection.
                        if (reader != null && reader.HasRows)
                        {
                            con.Close();
                            string dltbillQRY = "delete from PCSNP_GENERATEBILL where BILLNO=@BILLNO and SESSION=@SESSION";

                            cmd = new SqlCommand(dltbillQRY, con);
                            cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SESSION", session); 
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            MessageBox.Show("BILL DELETED SUCCESSFULLY");
                            GETRESET();
                        }
                        else
                        {
                            // In the not-found branch con is still open with the reader; the
                            // finally block closes both.
                            tooltip.ToolTipTitle = "WRONG INPUT";
                            tooltip.Show("BILL NO. DOESN'T EXIST", txtBILLNO);
                            txtBILLNO.Focus();
                        }
                    }
                }

                catch (SqlException ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                finally
                {
                    con.Close();
                }
            }
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The form sees keys before the focused control because KeyPreview is on. In the FROM box,
        /// Enter or Tab with an empty FROM jumps to the TDS rate box, which ends line entry. With
        /// FROM filled, the same keys move on like Enter does everywhere else. Escape asks to
        /// close, F5 resets, and F10 prints from any control.
        /// </summary>
        private void GENERATEBILL_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtFROM.Focused)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(txtFROM.Text.Trim()))
                    {
                        txtTDSPER.Focus();
                    }
                    else
                    {
                        // Suppressing the key press stops the Enter character from reaching the
                        // text box.
                        e.SuppressKeyPress = true;
                        // Moves forward in TabIndex order over tab-stop controls, wrapping at the
                        // end. The gross, TDS amount, total and grid are skipped because their
                        // TabStop is false.
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            if(e.KeyCode==Keys.Escape)
            {
                DialogResult d = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (d == DialogResult.OK)
                {
                    this.Close();
                }
                if (d == DialogResult.Cancel)
                {
                    return;
                }
            }
            if(e.KeyCode==Keys.F5)
            {
                GETRESET();
            }
            if(e.KeyCode==Keys.F10)
            {
                GETPRINT();
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single decimal point; every other
        /// typed character is discarded. It also hides the "BAG SHOULDN'T EMPTY" tooltip left by
        /// btnADD as soon as typing resumes.
        /// </summary>
        private void txtBAG_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtBAG);
            // A second point is rejected by checking the current text. A point typed where
            // selected text holding the only point would be replaced is also rejected.
            if (e.KeyChar == '.')
            {
                if (txtBAG.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the bag box, but it does not hide a tooltip.
        /// </summary>
        private void txtMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMT.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Besides digits and one point, this box also accepts plus and minus signs, which none of
        /// the other numeric boxes allow.
        /// </summary>
        private void txtDISTANCE_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDISTANCE.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '+' || e.KeyChar=='-'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the bag box. It also hides the "FREIGHT SHOULDN'T EMPTY" tooltip from
        /// btnADD.
        /// </summary>
        private void txtAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtAMT);
            if (e.KeyChar == '.')
            {
                if (txtAMT.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the bag box, limiting the rate to digits and one decimal point.
        /// </summary>
        private void txtTDSPER_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTDSPER.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Derives tonnage from bags and bag weight: M.T. = bags × BAG/KG ÷ 1000, shown to two
        /// decimals. For example, 200 bags at BAG/KG 50 give 200 × 50 / 1000 = 10.00. An empty bag
        /// count sets both bags and M.T. to 0. A BAG/KG of "0", which txtPARTICULAR_Leave writes
        /// for an unknown particular, is not empty, so M.T. becomes 0.00.
        /// </summary>
        private void txtBAG_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
            {
                txtBAG.Text = "0";
                txtMT.Text = "0";
            }
            else
            {
                if (string.IsNullOrEmpty(txtBKG.Text.Trim()))
                {
                    // Applies the same default as txtBKG_Leave, so the multiplication below always
                    // has a bag weight.
                    txtBKG.Text = "50";
                }
                txtMT.Text = ((Convert.ToDouble(txtBAG.Text.Trim()) * Convert.ToDouble(txtBKG.Text.Trim()))/1000).ToString("0.00");
            }
        }

        private void txtAMT_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Leaving the rate box empty means no TDS: the rate and amount become 0 and the net equals
        /// the gross.
        /// </summary>
        private void txtTDSPER_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTDSPER.Text.Trim()))
            {
                txtTDSPER.Text = "0";
                txtTDSAMT.Text = "0";
                txtTAMT.Text = txtGAMT.Text.Trim();
            }
            else if (!string.IsNullOrEmpty(txtGAMT.Text.Trim()))
            {
               // Same TDS and net rule as GETTOTAL, applied when leaving the rate box. An
               // empty gross skips it; a non-numeric gross throws and is caught by nothing here.
               txtTDSAMT.Text =((Convert.ToDouble(txtGAMT.Text.Trim()) * Convert.ToDouble(txtTDSPER.Text.Trim()))/100).ToString("0.00");
               // The net is computed from the already rounded TDS text, so TDS plus net always
               // equals the gross to two decimals. For example, gross 1234.56 at 1.5% gives
               // 18.5184, rounded to 18.52, so the net is 1216.04.
               txtTAMT.Text = (Convert.ToDouble(txtGAMT.Text.Trim()) - Convert.ToDouble(txtTDSAMT.Text.Trim())).ToString("0.00");
            }
        }

        /// <summary>
        /// The designer sets Text to "NEW" before attaching this handler, so it first runs on a
        /// user change, after Load has set session. In NEW mode the number box is locked. Any other
        /// text unlocks and clears it, but txtBILLNO_TextChanged only loads data when the text is
        /// exactly "MODIFY".
        /// </summary>
        private void cmbOPERATION_TextChanged(object sender, EventArgs e)
        {
            if (cmbOPERATION.Text.Trim().Equals("NEW"))
            {
                txtBILLNO.Enabled = false;
                tooltip.Hide(txtBILLNO);
                GETGRESET();
            }
            else
            {
                txtBILLNO.Enabled = true;
                // Clearing the box fires txtBILLNO_TextChanged. In MODIFY mode that runs an
                // empty-number lookup, which finds nothing.
                txtBILLNO.Text = "";
                tooltip.Hide(txtBILLNO);
                GETGRESET();
            }
        }

        /// <summary>
        /// Clears the same fields as GETRESET but never touches the bill number box, because the
        /// caller has already set it for the new mode. NEW mode reloads the next number and focuses
        /// the RR box. MODIFY mode returns focus to the operation combo.
        /// </summary>
        private void GETGRESET()
        {
            if (cmbOPERATION.Text.Trim().Equals("NEW"))
            {
                dgvRACKBILL.DataSource = null;
                dgvRACKBILL.Rows.Clear();
                txtPARTICULAR.Text = "";
                txtRRNO.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtDISTANCE.Text = "";
                txtAMT.Text = "";
                txtGAMT.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMT.Text = "";
                dateBILL.Text = DateTime.Now.ToString("dd MMMM yyyy");
                BINDBILLNO();
                txtRRNO.Focus();
            }
            else
            {
                dgvRACKBILL.DataSource = null;
                dgvRACKBILL.Rows.Clear();
                txtPARTICULAR.Text = "";
                txtRRNO.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtDISTANCE.Text = "";
                txtAMT.Text = "";
                txtGAMT.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMT.Text = "";
                dateBILL.Text = DateTime.Now.ToString("dd MMMM yyyy");
                cmbOPERATION.Focus();
            }
        }

        /// <summary>
        /// Runs on every change of the number box, including each keystroke, but acts only in
        /// MODIFY mode. The first query binds the bill's stored lines to the grid. The second fills
        /// the date, RR, particular and stored TDS/total fields from the first row. A number with
        /// no rows unbinds and empties the grid and clears every field.
        /// </summary>
        private void txtBILLNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbOPERATION.Text.Trim().Equals("MODIFY"))
                {
                    //FILL DATAGRIDVIEW
                    {
                        string cmdstr = "select FROMLOCATION,TOLOCATION,BKG,BAG,MT,DISTANCE,AMOUNT,GAMOUNT from PCSNP_GENERATEBILL where BILLNO=@BILLNO and SESSION=@SESSION";
                        da = new SqlDataAdapter(cmdstr, con);
                        da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        if (dt.Rows.Count > 0)
                        {
                            // Turning off auto-generation keeps only the designer's columns. Each
                            // one is mapped to a result column by DataPropertyName, so the delete
                            // image column 0 stays unbound.
                            dgvRACKBILL.AutoGenerateColumns = false;

                            dgvRACKBILL.Columns[1].Name = "FROMLOCATION";
                            dgvRACKBILL.Columns[1].DataPropertyName = "FROMLOCATION";
                            dgvRACKBILL.Columns[2].Name = "TOLOCATION";
                            dgvRACKBILL.Columns[2].DataPropertyName = "TOLOCATION";
                            dgvRACKBILL.Columns[3].Name = "BKG";
                            dgvRACKBILL.Columns[3].DataPropertyName = "BKG";
                            dgvRACKBILL.Columns[4].Name = "BAG";
                            dgvRACKBILL.Columns[4].DataPropertyName = "BAG";
                            dgvRACKBILL.Columns[5].Name = "MT";
                            dgvRACKBILL.Columns[5].DataPropertyName = "MT";
                            dgvRACKBILL.Columns[6].Name = "DISTANCE";
                            dgvRACKBILL.Columns[6].DataPropertyName = "DISTANCE";
                            dgvRACKBILL.Columns[7].Name = "AMOUNT";
                            dgvRACKBILL.Columns[7].DataPropertyName = "AMOUNT";
                            dgvRACKBILL.Columns[8].Name = "GAMOUNT";
                            dgvRACKBILL.Columns[8].DataPropertyName = "GAMOUNT";
                            // Binding replaces any unbound rows. From here on, btnADD must add
                            // lines through this DataTable instead of Rows.Add.
                            dgvRACKBILL.DataSource = dt;
                            dgvRACKBILL.ClearSelection();
                            // At this point the TDS boxes still hold the previous bill's rate.
                            // GETTOTAL therefore computes TDS and net with that rate, and the
                            // stored TDSPER, TDSAMT and TAMOUNT read below overwrite them. The
                            // computed gross in txtGAMT is kept.
                            GETTOTAL();
                            GETGSELECT();
                        }
                        else
                        {
                            dgvRACKBILL.DataSource = null;
                            dgvRACKBILL.Rows.Clear();
                        }
                    }

                    string cmdstrparticular = "select BILLDATE,RRNO,PARTICULAR,FROMLOCATION,TOLOCATION,BKG,BAG,MT,DISTANCE,AMOUNT,GAMOUNT,TDSPER,TDSAMT,TAMOUNT from PCSNP_GENERATEBILL where BILLNO=@BILLNO and Session=@Session";
                    da = new SqlDataAdapter(cmdstrparticular, con);
                    da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    dsBILLINFO = new DataSet();
                    da.Fill(dsBILLINFO, "PCSNP_GENERATEBILL");
                    if (dsBILLINFO.Tables["PCSNP_GENERATEBILL"].Rows.Count > 0)
                    {
                        // The stored date is converted to text and parsed back, so both
                        // conversions use the current culture.
                        dateBILL.Value = Convert.ToDateTime(dsBILLINFO.Tables["PCSNP_GENERATEBILL"].Rows[0]["BILLDATE"].ToString());
                        txtRRNO.Text = dsBILLINFO.Tables["PCSNP_GENERATEBILL"].Rows[0]["RRNO"].ToString();
                        txtPARTICULAR.Text = dsBILLINFO.Tables["PCSNP_GENERATEBILL"].Rows[0]["PARTICULAR"].ToString();
                        txtTDSPER.Text = dsBILLINFO.Tables["PCSNP_GENERATEBILL"].Rows[0]["TDSPER"].ToString();
                        txtTDSAMT.Text = dsBILLINFO.Tables["PCSNP_GENERATEBILL"].Rows[0]["TDSAMT"].ToString();
                        txtTAMT.Text = dsBILLINFO.Tables["PCSNP_GENERATEBILL"].Rows[0]["TAMOUNT"].ToString();
                    }
                    else
                    {
                        dateBILL.Text = DateTime.Now.ToString("dd MMMM yyyy");
                        txtRRNO.Text = "";
                        txtPARTICULAR.Text = "";
                        txtFROM.Text = "";
                        txtTO.Text = "";
                        txtBKG.Text = "";
                        txtBAG.Text = "";
                        txtMT.Text = "";
                        txtDISTANCE.Text = "";
                        txtAMT.Text = "";
                        txtGAMT.Text = "";
                        txtTDSPER.Text = "";
                        txtTDSAMT.Text = "";
                        txtTAMT.Text = "";
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 993", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 997", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            GETPRINT();
        }

        /// <summary>
        /// Needs a bill number. The user then chooses between printing (Yes) and showing (No).
        /// Printing reads the saved rows from the database, not the grid, so unsaved changes do not
        /// appear. Both btnSAVE paths call this only after the rows are written.
        /// </summary>
        private void GETPRINT()
        {
            try
            {
                if(string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                {
                    MessageBox.Show("BILL NO. SHOULDN'T EMPTY");
                    txtBILLNO.Focus();
                }
                else
                {
                    if (MessageBox.Show("DO YOU WANT TO PRINT OR SHOW..PRESS YES OR PRINT NO FOR SHOW", "PRINT/SHOW INFORMATION", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        //........TAKE ORGANIZATION NAME........ 

                        string cmdfirm = "select Organization_Name from PCSNP_ORGANIZATION where User_Level='T'";
                        // The first organization row with User_Level 'T' supplies the firm name;
                        // if none exists the report gets an empty name.
                        da = new SqlDataAdapter(cmdfirm, con);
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

                        //...........CREATE DOCUMENT...........

                        string cmdstr = "select PCSNP_GENERATEBILL.BILLNO,PCSNP_GENERATEBILL.RRNO,PCSNP_GENERATEBILL.BILLDATE,PCSNP_GENERATEBILL.PARTICULAR,PCSNP_GENERATEBILL.FROMLOCATION,PCSNP_GENERATEBILL.TOLOCATION,PCSNP_GENERATEBILL.BAG,PCSNP_GENERATEBILL.MT,PCSNP_GENERATEBILL.DISTANCE,PCSNP_GENERATEBILL.AMOUNT,PCSNP_GENERATEBILL.GAMOUNT,PCSNP_GENERATEBILL.TDSPER,PCSNP_GENERATEBILL.TDSAMT,PCSNP_GENERATEBILL.TAMOUNT,PCSNP_GENERATEBILL.SESSION, PCSNP_STOCKENTRY.DateRR from PCSNP_GENERATEBILL INNER JOIN PCSNP_STOCKENTRY ON PCSNP_GENERATEBILL.RRNO=PCSNP_STOCKENTRY.RRNo and PCSNP_GENERATEBILL.SESSION=PCSNP_STOCKENTRY.Session where PCSNP_GENERATEBILL.BILLNO=@BILLNO and PCSNP_GENERATEBILL.SESSION=@SESSION";
                        // An inner join on RR number and session, so a bill whose RR number has no
                        // matching stock entry yields no rows. The report is then printed with an
                        // empty data source.
                        da = new SqlDataAdapter(cmdstr, con);
                        da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        dt = new DataTable();
                        da.Fill(dt);
                        ReportDocument doc = new ReportDocument();
                        doc.Load(@"C:\TRANSPORTREPORTS\RACKBILL.rpt");
                        doc.SetDataSource(dt);
                        // The parameter names must match those defined in the report file loaded
                        // from the fixed path.
                        doc.SetParameterValue("RBILLTEXT", rbilltext);
                        doc.SetParameterValue("FIRM", orgname);
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        // A new PrintDocument starts with the system's default printer settings,
                        // so the report goes to the default printer.
                        doc.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                        // Prints copies (1) collated copies. Start and end page 0 request every
                        // page.
                        doc.PrintToPrinter(copies, true, 0, 0);
                        doc.Close();
                        doc.Dispose();
                    }
                    else
                    {
                        //.........SHOW..........

                        TRANSPORTER.REPORT.BILLFORM blfm = new TRANSPORTER.REPORT.BILLFORM();
                        // The delegate is bound to blfm.DATA, so invoking it is a direct call to
                        // that method. It passes the number box itself rather than its text, along
                        // with the report text and session. blfm.Show opens the form without
                        // blocking.
                        delPASSCHALLAN passchallan = new delPASSCHALLAN(blfm.DATA);
                        passchallan(rbilltext, txtBILLNO, session);
                        blfm.Show();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Its signature has to match BILLFORM.DATA for the binding in GETPRINT to compile.
        /// </summary>
        public delegate void delPASSCHALLAN(string prbilltext, TextBox tb,string ssn);

        /// <summary>
        /// Fills particular, bag weight, bags and tonnage from the first stock entry with this RR
        /// number. Unlike the bill queries, it does not filter by session. An unknown RR number
        /// clears those four boxes. The particular box comes next in tab order, so leaving it
        /// afterwards replaces BAG/KG with the particular's own value.
        /// </summary>
        private void txtRRNO_Leave(object sender, EventArgs e)
        {
            try
            {
                string cmdstr = "select Particular,BKG,BAG,MT from PCSNP_STOCKENTRY where RRNo=@RRNo";
                da = new SqlDataAdapter(cmdstr, con);
                da.SelectCommand.Parameters.AddWithValue("@RRNo", txtRRNO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_STOCKENTRY");
                if (ds.Tables["PCSNP_STOCKENTRY"].Rows.Count > 0)
                {
                    txtPARTICULAR.Text = ds.Tables["PCSNP_STOCKENTRY"].Rows[0]["Particular"].ToString();
                    txtBKG.Text = ds.Tables["PCSNP_STOCKENTRY"].Rows[0]["BKG"].ToString();
                    txtBAG.Text = ds.Tables["PCSNP_STOCKENTRY"].Rows[0]["BAG"].ToString();
                    txtMT.Text = ds.Tables["PCSNP_STOCKENTRY"].Rows[0]["MT"].ToString();
                }
                else
                {
                    txtPARTICULAR.Text = "";
                    txtBKG.Text = "";
                    txtBAG.Text = "";
                    txtMT.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        
        /// <summary>
        /// Every keystroke in FROM or TO repeats the route lookup. Editing either name after typing
        /// a freight by hand clears that freight, unless the new pair matches a route.
        /// </summary>
        private void txtFROM_TextChanged(object sender, EventArgs e)
        {
            KMLOCATIONBIND();
        }

        private void dgvRACKBILL_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 0 is the delete image. A header click gives RowIndex -1, and the removal
                // failure is swallowed by the empty catch.
                if (e.ColumnIndex == 0)//delete entry
                {
                    if (MessageBox.Show("ARE YOU SURE WANT TO DELETE ?", "DELETE", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        GridRow.Remove(dgvRACKBILL, e.RowIndex);
                        // Recomputes gross, TDS and net from the remaining lines, so the totals
                        // follow the removal at once.
                        GETTOTAL();
                    }
                }
            }
            catch
            {

            }
        }

        private void txtDISTANCE_Leave(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Clears the selection after each binding, so no line looks selected when a bill is
        /// loaded.
        /// </summary>
        private void dgvRACKBILL_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvRACKBILL.ClearSelection();
        }

        /// <summary>
        /// Adds a route line, or overwrites one. A line counts as the same when FROM, TO and
        /// freight all match; the last such line is overwritten, otherwise a new line is appended.
        /// The line amount is freight × M.T. to two decimals, so freight 250 and M.T. 10.00 give
        /// 2500.00. Every path ends the same way: select the last line, recompute the totals, then
        /// clear the line boxes. The empty catch means a conversion failure gives no message.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtFROM.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("FROM LOCATION SHOULDN'T EMPTY", txtFROM);
                    txtFROM.Focus();
                }
                else if (string.IsNullOrEmpty(txtTO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("TO LOCATION SHOULDN'T EMPTY", txtTO);
                    txtTO.Focus();
                }
                else if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("BAG SHOULDN'T EMPTY", txtBAG);
                    txtBAG.Focus();
                }
                else if (string.IsNullOrEmpty(txtAMT.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("FREIGHT SHOULDN'T EMPTY", txtAMT);
                    txtAMT.Focus();
                }
                else
                {
                    rowindex = -1;
                    foreach (DataGridViewRow dr in dgvRACKBILL.Rows)
                    {
                        if (dr.Cells[1].FormattedValue.ToString().Equals(txtFROM.Text.Trim()) && dr.Cells[2].FormattedValue.ToString().Equals(txtTO.Text.Trim()))
                        {
                            // The freights are compared as decimals, so "250" and "250.00" count
                            // as equal.
                            if (Convert.ToDecimal(dr.Cells[7].FormattedValue).Equals(Convert.ToDecimal(txtAMT.Text.Trim())))
                            {
                                rowindex = dr.Index;
                            }
                        }
                    }

                    // A NEW grid is never data-bound, because both reset methods set DataSource to
                    // null, so Rows.Add is allowed here.
                    if (cmbOPERATION.Text.Trim().Equals("NEW"))
                    {
                        if (rowindex == -1)
                        {
                            dgvRACKBILL.Rows.Add();
                            // With AllowUserToAddRows off there is no placeholder row, so the
                            // appended row is always the last index.
                            row = dgvRACKBILL.Rows.Count - 1;

                            dgvRACKBILL[1, row].Value = txtFROM.Text.Trim();
                            dgvRACKBILL[2, row].Value = txtTO.Text.Trim();
                            dgvRACKBILL[3, row].Value = txtBKG.Text.Trim();
                            dgvRACKBILL[4, row].Value = txtBAG.Text.Trim();
                            dgvRACKBILL[5, row].Value = txtMT.Text.Trim();
                            dgvRACKBILL[6, row].Value = txtDISTANCE.Text.Trim();
                            dgvRACKBILL[7, row].Value = txtAMT.Text.Trim();
                            dgvRACKBILL[8, row].Value = string.IsNullOrEmpty(txtAMT.Text.Trim()) ? "0.00" : (Convert.ToDecimal(txtAMT.Text.Trim()) * Convert.ToDecimal(txtMT.Text.Trim())).ToString("0.00");
                            dgvRACKBILL.ClearSelection();
                            GETGSELECT();
                            GETTOTAL();
                            GETDRESET();
                        }
                        else
                        {
                            dgvRACKBILL[1, rowindex].Value = txtFROM.Text.Trim();
                            dgvRACKBILL[2, rowindex].Value = txtTO.Text.Trim();
                            dgvRACKBILL[3, rowindex].Value = txtBKG.Text.Trim();
                            dgvRACKBILL[4, rowindex].Value = txtBAG.Text.Trim();
                            dgvRACKBILL[5, rowindex].Value = txtMT.Text.Trim();
                            dgvRACKBILL[6, rowindex].Value = txtDISTANCE.Text.Trim();
                            dgvRACKBILL[7, rowindex].Value = txtAMT.Text.Trim();
                            dgvRACKBILL[8, rowindex].Value = string.IsNullOrEmpty(txtAMT.Text.Trim()) ? "0.00" : (Convert.ToDecimal(txtAMT.Text.Trim()) * Convert.ToDecimal(txtMT.Text.Trim())).ToString("0.00");
                            dgvRACKBILL.ClearSelection();
                            GETGSELECT();
                            GETTOTAL();
                            GETDRESET();
                        }
                    }
                    else
                    {
                        // In MODIFY mode the grid is unbound only when the typed number had no
                        // rows. That case is handled exactly like NEW. A loaded bill's lines must
                        // instead be added as DataRows.
                        if (rowindex == -1)
                        {
                            if (dgvRACKBILL.DataSource == null)
                            {
                                if (rowindex == -1)
                                {
                                    dgvRACKBILL.Rows.Add();
                                    row = dgvRACKBILL.Rows.Count - 1;

                                    dgvRACKBILL[1, row].Value = txtFROM.Text.Trim();
                                    dgvRACKBILL[2, row].Value = txtTO.Text.Trim();
                                    dgvRACKBILL[3, row].Value = txtBKG.Text.Trim();
                                    dgvRACKBILL[4, row].Value = txtBAG.Text.Trim();
                                    dgvRACKBILL[5, row].Value = txtMT.Text.Trim();
                                    dgvRACKBILL[6, row].Value = txtDISTANCE.Text.Trim();
                                    dgvRACKBILL[7, row].Value = txtAMT.Text.Trim();
                                    dgvRACKBILL[8, row].Value = string.IsNullOrEmpty(txtAMT.Text.Trim()) ? "0.00" : (Convert.ToDecimal(txtAMT.Text.Trim()) * Convert.ToDecimal(txtMT.Text.Trim())).ToString("0.00");
                                    dgvRACKBILL.ClearSelection();
                                    GETGSELECT();
                                    GETTOTAL();
                                    GETDRESET();
                                }
                                else
                                {
                                    dgvRACKBILL[1, rowindex].Value = txtFROM.Text.Trim();
                                    dgvRACKBILL[2, rowindex].Value = txtTO.Text.Trim();
                                    dgvRACKBILL[3, rowindex].Value = txtBKG.Text.Trim();
                                    dgvRACKBILL[4, rowindex].Value = txtBAG.Text.Trim();
                                    dgvRACKBILL[5, rowindex].Value = txtMT.Text.Trim();
                                    dgvRACKBILL[6, rowindex].Value = txtDISTANCE.Text.Trim();
                                    dgvRACKBILL[7, rowindex].Value = txtAMT.Text.Trim();
                                    dgvRACKBILL[8, rowindex].Value = string.IsNullOrEmpty(txtAMT.Text.Trim()) ? "0.00" : (Convert.ToDecimal(txtAMT.Text.Trim()) * Convert.ToDecimal(txtMT.Text.Trim())).ToString("0.00");
                                    dgvRACKBILL.ClearSelection();
                                    GETGSELECT();
                                    GETTOTAL();
                                    GETDRESET();
                                }
                            }
                            else
                            {
                                //ADD NEW ROW
                                DataTable dt = dgvRACKBILL.DataSource as DataTable;
                                DataRow row = dt.NewRow();
                                row["FROMLOCATION"] = txtFROM.Text.Trim();
                                row["TOLOCATION"] = txtTO.Text.Trim();
                                row["BKG"] = txtBKG.Text.Trim();
                                row["BAG"] = txtBAG.Text.Trim();
                                row["MT"] = txtMT.Text.Trim();
                                row["DISTANCE"] = txtDISTANCE.Text.Trim();
                                row["AMOUNT"] = txtAMT.Text.Trim();
                                row["GAMOUNT"] = (Convert.ToDecimal(txtAMT.Text.Trim()) * Convert.ToDecimal(txtMT.Text.Trim())).ToString("0.00");
                                dt.Rows.Add(row);
                                dgvRACKBILL.ClearSelection();
                                GETGSELECT();
                                GETTOTAL();
                                GETDRESET();
                            }
                        }
                        else
                        {
                            // Setting a cell on a bound row writes through to the underlying
                            // DataRow.
                            dgvRACKBILL[1, rowindex].Value = txtFROM.Text.Trim();
                            dgvRACKBILL[2, rowindex].Value = txtTO.Text.Trim();
                            dgvRACKBILL[3, rowindex].Value = txtBKG.Text.Trim();
                            dgvRACKBILL[4, rowindex].Value = txtBAG.Text.Trim();
                            dgvRACKBILL[5, rowindex].Value = txtMT.Text.Trim();
                            dgvRACKBILL[6, rowindex].Value = txtDISTANCE.Text.Trim();
                            dgvRACKBILL[7, rowindex].Value = txtAMT.Text.Trim();
                            dgvRACKBILL[8, rowindex].Value = string.IsNullOrEmpty(txtAMT.Text.Trim()) ? "0.00" : (Convert.ToDecimal(txtAMT.Text.Trim()) * Convert.ToDecimal(txtMT.Text.Trim())).ToString("0.00");
                            dgvRACKBILL.ClearSelection();
                            GETGSELECT();
                            GETTOTAL();
                            GETDRESET();
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Sums column 8 into the gross, then applies the TDS rate. For example, lines of 2500.00
        /// and 1200.50 give gross 3700.50. A rate of 2 then gives TDS 74.01 and net 3626.49. An
        /// empty rate box is set to 0, and the net equals the gross. An empty grid gives 0.00. A
        /// non-numeric amount cell stops the method silently at that point, and the remaining boxes
        /// keep their old values.
        /// </summary>
        private void GETTOTAL()
        {
            try
            {
                gtotal = 0;
                for (int i = 0; i < dgvRACKBILL.Rows.Count; i++)
                {
                    gtotal = gtotal + Convert.ToDouble(dgvRACKBILL.Rows[i].Cells[8].FormattedValue.ToString());
                }
                txtGAMT.Text = gtotal.ToString("0.00");
                if (string.IsNullOrEmpty(txtTDSPER.Text.Trim()))
                {
                    txtTDSPER.Text = "0";
                    txtTDSAMT.Text = "0";
                    txtTAMT.Text = txtGAMT.Text.Trim();
                }
                else
                {
                    txtTDSAMT.Text = ((Convert.ToDouble(txtGAMT.Text.Trim()) * Convert.ToDouble(txtTDSPER.Text.Trim())) / 100).ToString("0.00");
                    txtTAMT.Text = (Convert.ToDouble(txtGAMT.Text.Trim()) - Convert.ToDouble(txtTDSAMT.Text.Trim())).ToString("0.00");
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Selects the newest line and makes its delete cell current. It scrolls down one row so
        /// the appended line stays in view.
        /// </summary>
        private void GETGSELECT()
        {
            if (dgvRACKBILL.Rows.Count > 0)
            {
                int i = dgvRACKBILL.Rows.Count - 1;
                dgvRACKBILL.Rows[i].Selected = true;
                dgvRACKBILL.CurrentCell = dgvRACKBILL.Rows[i].Cells[0];
                if (dgvRACKBILL.Rows.Count > 1)
                {
                    dgvRACKBILL.FirstDisplayedScrollingRowIndex = dgvRACKBILL.FirstDisplayedScrollingRowIndex + 1;
                }
            }
        }

        /// <summary>
        /// Clears the line-entry boxes for the next route, and also the TDS rate and amount. BAG/KG
        /// is kept, so the next line reuses the same bag weight. Gross and net stay as GETTOTAL
        /// left them. Clearing FROM and TO fires the route lookup, which leaves distance and
        /// freight empty.
        /// </summary>
        private void GETDRESET()
        {
            txtFROM.Text = "";
            txtTO.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtDISTANCE.Text = "";
            txtAMT.Text = "";
            txtTDSPER.Text = "";
            txtTDSAMT.Text = "";
            // Resetting here means a later scan in btnADD starts from "no match".
            rowindex = -1;
            txtFROM.Focus();
        }

        private void txtTO_TextChanged(object sender, EventArgs e)
        {
            KMLOCATIONBIND();
        }

        /// <summary>
        /// Looks up the route with exactly these FROM and TO names and fills distance and freight
        /// from its DISTANCE and FAIR columns. With no match, both boxes are cleared, so partly
        /// typed names leave them empty. Only SqlException is caught here.
        /// </summary>
        private void KMLOCATIONBIND()
        {
            try
            {
                string cmdstr = "select DISTANCE,FAIR,LOADING,UNLOADING from PCSNP_ROUTE where FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                da = new SqlDataAdapter(cmdstr, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "PCSNP_ROUTE");
                if (ds.Tables["PCSNP_ROUTE"].Rows.Count > 0)
                {
                    txtDISTANCE.Text = ds.Tables["PCSNP_ROUTE"].Rows[0]["DISTANCE"].ToString();
                    txtAMT.Text = ds.Tables["PCSNP_ROUTE"].Rows[0]["FAIR"].ToString();
                }
                else
                {
                    txtDISTANCE.Text = "";
                    txtAMT.Text = "";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Replaces BAG/KG with the particular's stored PBKG. An unknown particular sets it to "0"
        /// rather than leaving it empty, so the bag box's default of 50 is not applied and M.T.
        /// becomes 0.00.
        /// </summary>
        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
            try
            {
                string cmdstr = "select PBKG from PCSNP_PARTICULAR where Particular=@Particular";
                da = new SqlDataAdapter(cmdstr, con);
                da.SelectCommand.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                dsPBKG = new DataSet();
                da.Fill(dsPBKG, "PCSNP_PARTICULAR");
                if (dsPBKG.Tables["PCSNP_PARTICULAR"].Rows.Count > 0)
                {
                    txtBKG.Text = dsPBKG.Tables["PCSNP_PARTICULAR"].Rows[0]["PBKG"].ToString();
                }
                else
                {
                    txtBKG.Text = "0";
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Only hides the empty-field tooltip that btnSAVE shows on this box.
        /// </summary>
        private void txtTDSAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtTDSAMT);
        }

        private void txtTAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtTAMT);
        }

        /// <summary>
        /// Same filter as the bag box: digits, control keys and a single decimal point.
        /// </summary>
        private void txtBKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBKG.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restores a default of "50" when the bag weight is left empty. txtBAG_Leave applies the
        /// same default, so the tonnage formula always has a value.
        /// </summary>
        private void txtBKG_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBKG.Text.Trim()))
            {
                txtBKG.Text = "50";
            }
        }
    }
}
