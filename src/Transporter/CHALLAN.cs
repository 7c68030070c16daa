/*
 * Builds transport bills out of challans. Each challan is typed in or pulled from a gate pass
 * record, then priced from route and particular rates through a chain of Leave handlers. It is
 * collected as a row of dgvCHALLAN, and SAVE writes the rows to the challan table and marks their
 * gate passes. The checked radio button gives the bill type code tb, which filters most queries.
 * cmbOPERATION picks NEW, where the bill number comes from a stored counter that BINDBILL advances
 * after a save, or MODIFY, where typing a bill number loads its stored rows. Printing reads the
 * saved rows back through Crystal Reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TRANSPORTER.CLASS;
namespace TRANSPORTER
{
    /// <summary>
    /// One SqlConnection, con, is shared by the whole class. Commands open it just before they run
    /// and close it right after, or let SqlDataAdapter.Fill open and close it. The database
    /// handlers also close it in finally, so an exception does not leave it open. No command runs
    /// inside a transaction, so a failure partway through a multi-row save keeps the rows already
    /// written.
    /// </summary>
    public class CHALLAN : Form
    {
        /// <summary>
        /// cmd, da, reader and ds are scratch objects that each query replaces, and no handler
        /// reads a value that another one left in them. reader is only ever tested with HasRows and
        /// is never read row by row.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        DataSet ds;
        /// <summary>
        /// A separate DataSet used only by txtPARTICULAR_Leave for the bag-weight lookup, so that
        /// lookup never replaces ds while another handler is using it.
        /// </summary>
        DataSet dsPBKG;
        /// <summary>
        /// dt is reassigned by the lookup and print methods. The grid keeps whichever table
        /// txtBILLNO_TextChanged bound to it, and btnADD reaches that table through DataSource
        /// rather than through this field.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// The constructor replaces this with a connection built from dlac's connection string, so
        /// the empty instance created here is never opened.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Index of the row btnADD last appended to an unbound grid. It is taken as Rows.Count - 1
        /// right after Rows.Add, so it points at the new last row.
        /// </summary>
        int row;
        /// <summary>
        /// Ref_Auto flag read by BINDBILLNO for the current bill type. When it is 1, the box is
        /// filled from the stored counter. When no type row matches, it keeps the value from an
        /// earlier call, which is 0 before any call.
        /// </summary>
        int no;
        /// <summary>
        /// Index of the grid row whose challan number equals txtCHALLANNO, or -1 when none does.
        /// btnADD sets it to choose between appending and overwriting, and GETDRESET puts it back
        /// to -1.
        /// </summary>
        int rowindex;
        /// <summary>
        /// Prefix of the current bill type, read by BINDBILLNO and placed in front of the counter
        /// in the bill number box. An empty prefix shows the counter alone.
        /// </summary>
        string refno;
        /// <summary>
        /// The counter exactly as stored, without the prefix. BINDBILL increments this value, not
        /// the text of the bill number box. For example, with prefix TB/ and counter 0042 the box
        /// shows TB/0042 while billno holds 0042.
        /// </summary>
        string billno;
        /// <summary>
        /// Bill type code taken from the radio buttons. It is stored as ENTRYTYPE on each challan
        /// row and used as the transaction type key. Each querying handler recomputes it first,
        /// because the selection can change between calls.
        /// </summary>
        string tb;
        /// <summary>
        /// Session text read from the owning LOGIN form at Load. It filters every challan, gate
        /// pass and counter query and is saved with each challan row.
        /// </summary>
        string session;
        /// <summary>
        /// Organization_Name of the first organization row with User_Level 'T', or empty when there
        /// is none. It is reread on each print and passed as the report's FIRM parameter.
        /// </summary>
        string orgname;
        /// <summary>
        /// Copy count handed to PrintToPrinter. It stays 1 unless changed elsewhere.
        /// </summary>
        int copies = 1;
        /// <summary>
        /// Bill number that already holds the challan typed in txtCHALLANNO, read by
        /// txtCHALLANNO_Leave. It is compared with the bill number box and shown in the refusal
        /// message.
        /// </summary>
        string gbillno;
        /// <summary>
        /// Sum of the gross amount cells computed by GETTOTAL and shown in txtGTOTAL.
        /// txtTDSPER_Leave reads the box text rather than this field.
        /// </summary>
        double gtotal;
        /// <summary>
        /// Header text read from the settings INI file at Load. It is passed to the report's
        /// TBILLTEXT parameter and to the preview form, and stays empty if Load fails before
        /// reading it.
        /// </summary>
        string tbilltext = "";
        /// <summary>
        /// One shared tooltip is shown beside the bill number box by BINDBILLNO and
        /// txtCHALLANNO_Leave. A keypress in that box or a change of operation hides it.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Signature that frm2.DATA must match. GETPRINT builds an instance to hand the header
        /// text, the bill number box itself, the session and the type code to the preview form.
        /// </summary>
        public delegate void delPASSCHALLAN(string ptbilltext, TextBox tb,string ssn,string et);
        /// <summary>
        /// CreateConnection runs on dlac first, so its SqlCon carries a connection string. con
        /// copies that string into its own SqlConnection, which is ready before InitializeComponent
        /// wires the Load handler that first uses it.
        /// </summary>
        public CHALLAN()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }
         /// <summary>
         /// Runs when the form loads. It reads the session and header text, fills the bill number
         /// for the default type, and loads the three suggestion lists. An exception in any step
         /// skips the steps after it and only shows its message.
         /// </summary>
         private void CHALLAN_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN form as Owner. Any other owner type throws
                // InvalidCastException, and a null owner throws NullReferenceException on label13.
                // Either is caught below and leaves session unset.
                LOGIN abc = (LOGIN)Owner;
                session = abc.label13.Text;
                tb = "TBILL";
                // Section SP, key TBILLTEXT of the settings INI file is read through IniFile. The
                // value is used only when printing or previewing.
                IniFile itt = new IniFile("C:\\TRANSPORTREPORTS\\SETTING.ini");
                tbilltext = itt.IniReadValue("SP", "TBILLTEXT");
                // BINDBILLNO runs before the suggestion loaders. Its own catch means a failure
                // there does not stop them, but a failure in reading the owner or INI above skips
                // them all.
                BINDBILLNO();
                BINDPARTICULAR();
                BINDFROM();
                BINDTO();
                // In NEW the number comes from the counter, so the box is locked.
                // cmbOPERATION_TextChanged unlocks it for MODIFY.
                txtBILLNO.Enabled = false;
                cmbOPERATION.Focus();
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
                // Closes con in case an exception came between an Open and its Close in a called
                // method.
                con.Close();
            }
        }
        //BINDING BILLNO USE IN ADD
        private void BINDBILLNO()
        {
            // Fills the bill number box for a NEW bill. It resolves the type code, reads that
            // type's Ref_Auto and Prefix, and when Ref_Auto is 1 shows Prefix plus the highest
            // Reference_No. In MODIFY it only recomputes tb. Load, GETRESET and GETGRESET call it,
            // so the number refreshes after each save and each type or operation change.
            try
            {
                // The same seven-way cascade appears in every handler that needs tb. The final
                // else makes SBILL the code whenever none of the first six buttons is checked.
                if (rbtnTBILL.Checked)
                {
                    tb = "TBILL";
                }
                else if (rbtnIFBILL.Checked)
                {
                    tb = "IFBILL";
                }
                else if (rbtnOBILL.Checked)
                {
                    tb = "OBILL";
                }
                else if (rbtnLBILL.Checked)
                {
                    tb = "LBILL";
                }
                else if (rbtnBBILL.Checked)
                {
                    tb = "BBILL";
                }
                else if (rbtnWBILL.Checked)
                {
                    tb = "WBILL";
                }
                else
                {
                    tb = "SBILL";
                }
                // Only NEW reads the counter, and the trimmed combo text must equal NEW exactly.
                // Any other text, MODIFY included, skips the lookup.
                if (cmbOPERATION.Text.Trim().Equals("NEW"))
                {

                    // Both Transaction_Description and Location are bound to the type code. The
                    // type row must carry that code in both columns, as well as the current
                    // session, to be found.
                    string sql = "select Ref_Auto,Prefix from TELRONO_TRANSACTION_TYPE where Transaction_Description=@Transaction_Description and Location=@Location and Session=@Session";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Description", tb);
                    da.SelectCommand.Parameters.AddWithValue("@Location", tb);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "TELRONO_TRANSACTION_TYPE");
                    con.Close();
                    // Only the first matching row is used. When none matches, no and refno keep
                    // their earlier values, so the counter lookup below runs only if an earlier
                    // call set no to 1.
                    if (ds.Tables["TELRONO_TRANSACTION_TYPE"].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["TELRONO_TRANSACTION_TYPE"].Rows[0];
                        // Ref_Auto goes through ToString before ToInt32. A DBNull value becomes an
                        // empty string, and ToInt32 throws FormatException, which the general
                        // catch shows.
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                    }
                    // Ref_Auto 1 means automatic numbering from Reference_No. Any other value
                    // leaves the box as it is.
                    if (no == 1)
                    {
                        // MAX uses the same three filters as the query above. A scalar aggregate
                        // always returns one row, holding NULL when nothing matches, so Read
                        // succeeds and the NULL shows up as an empty string below.
                        string sqlS = "select MAX(Reference_No)from TELRONO_TRANSACTION_TYPE where Transaction_Description=@Transaction_Description and Location=@Location and Session=@Session";
                        cmd = new SqlCommand(sqlS, con);
                        cmd.Parameters.AddWithValue("@Transaction_Description", tb);
                        cmd.Parameters.AddWithValue("@Location", tb);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        SqlDataReader dr = cmd.ExecuteReader();
                        if ((dr.Read() == true))
                        {
                            string name = dr[0].ToString();
                            // An empty counter counts as undefined. The box is cleared and the
                            // tooltip asks for a bill number, while billno keeps whatever an
                            // earlier call stored.
                            if (name == "")
                            {
                                tooltip.ToolTipTitle = "EMPTY";
                                tooltip.Show("PLEASE DEFINE BILL NO.", txtBILLNO);
                                txtBILLNO.Text = "";
                                txtBILLNO.Focus();
                            }
                            else
                            {
                                // billno keeps the bare counter for BINDBILL, while the box gets
                                // the prefixed form. For example, prefix TB/ and counter 0042 give
                                // TB/0042, and an empty prefix gives 0042.
                                billno = name;
                                if (refno == "")
                                {
                                    txtBILLNO.Text = (name);
                                }
                                else
                                {
                                    txtBILLNO.Text = (refno + name);
                                }
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        // With manual numbering the box only has its spaces trimmed, so the number
                        // must already be present for SAVE to accept it.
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
        /// Advances the stored counter after a NEW save. It takes the first run of digits in
        /// billno, adds one, pads it with zeros to the same width and writes it back as
        /// Reference_No for this type and session. For example, 0042 becomes 0043, while 9999
        /// becomes 10000 because the zero pattern pads but never truncates.
        /// </summary>
        private void BINDBILL()
        {
            try
            {
                if (rbtnTBILL.Checked)
                {
                    tb = "TBILL";
                }
                else if (rbtnIFBILL.Checked)
                {
                    tb = "IFBILL";
                }
                else if (rbtnOBILL.Checked)
                {
                    tb = "OBILL";
                }
                else if (rbtnLBILL.Checked)
                {
                    tb = "LBILL";
                }
                else if (rbtnBBILL.Checked)
                {
                    tb = "BBILL";
                }
                else if (rbtnWBILL.Checked)
                {
                    tb = "WBILL";
                }
                else
                {
                    tb = "SBILL";
                }
                // Regex.Match returns the first digit run only, so A12B7 yields 12 and the stored
                // value becomes 13. A null billno throws ArgumentNullException, and a billno
                // without digits leaves st empty so ToInt64 throws FormatException. Both are shown
                // by the catches, and the counter is left unchanged.
                string st = System.Text.RegularExpressions.Regex.Match(billno, @"\d+").Value;
                int abc = st.Length;
                string len = abc.ToString();
                // Builds a custom numeric format of as many zeros as st has digits. Four digits
                // give 0000, so 43 formats as 0043.
                char prefixChar = '0';
                StringBuilder sb = new StringBuilder();
                sb.Append(prefixChar, Convert.ToInt32(len));
                // Parsing as Int64 allows runs longer than Int32 accepts. A value above
                // Int64.MaxValue throws OverflowException.
                string str = (Convert.ToInt64(st) + 1).ToString(sb.ToString());
                // The update uses the same filter as BINDBILLNO, so the next BINDBILLNO reads the
                // new value back through MAX.
                string cmdText = "update TELRONO_TRANSACTION_TYPE set Reference_No=@Reference_No where Transaction_Description=@Transaction_Description and Location=@Location and Session=@Session";
                cmd = new SqlCommand(cmdText, con);
                cmd.Parameters.AddWithValue("@Reference_No", str);
                cmd.Parameters.AddWithValue("@Transaction_Description", tb);
                cmd.Parameters.AddWithValue("@Location", tb);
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
        //BINDING AUTOMATIC TEXTBOX PARTICULAR
        private void BINDPARTICULAR()
        {
            try
            {
                // Loads distinct particular names, sorted, as suggestions for txtPARTICULAR. Fill
                // opens the closed connection itself and closes it again, so no explicit Open is
                // needed.
                AutoCompleteStringCollection SC = new AutoCompleteStringCollection();
                string cmdText = "select distinct Particular from TELRONO_PARTICULAR order by Particular";
                da = new SqlDataAdapter(cmdText, con);
                dt = new DataTable();
                da.Fill(dt);
                // Copies the first column of each row into the collection in query order, which
                // keeps the suggestions alphabetical.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    SC.Add(dt.Rows[i][0].ToString());
                }
                // Suggest shows a drop-down of matches without filling the box inline.
                // CustomSource makes the box read the collection assigned on the next line.
                txtPARTICULAR.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPARTICULAR.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPARTICULAR.AutoCompleteCustomSource = SC;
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
        /// Same pattern as BINDPARTICULAR, loading location names as suggestions for txtFROM.
        /// </summary>
        private void BINDFROM()
        {
            try
            {

                AutoCompleteStringCollection SC = new AutoCompleteStringCollection();
                // The same location query also runs in BINDTO. Each box gets its own collection,
                // filled from a separate query.
                string cmdText = "select distinct Location from TELRONO_LOCATION order by Location";
                da = new SqlDataAdapter(cmdText, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    SC.Add(dt.Rows[i][0].ToString());
                }
                txtFROM.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtFROM.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtFROM.AutoCompleteCustomSource = SC;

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
        /// Loads the location suggestions for txtTO. It repeats BINDFROM's query rather than
        /// sharing that list.
        /// </summary>
        private void BINDTO()
        {
            try
            {
                AutoCompleteStringCollection SC = new AutoCompleteStringCollection();
                string cmdText = "select distinct Location from TELRONO_LOCATION order by Location";
                da = new SqlDataAdapter(cmdText, con);
                dt = new DataTable();
                da.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    SC.Add(dt.Rows[i][0].ToString());
                }
                txtTO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtTO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtTO.AutoCompleteCustomSource = SC;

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
        /// Writes the grid to the challan table as one bill. NEW inserts every row under the number
        /// in the box and then advances the counter. MODIFY updates rows already stored under the
        /// bill and inserts the rest. In both cases each row's gate pass gets ChallanBill 'Y', and
        /// then the bill is printed and the form reset.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (rbtnTBILL.Checked)
                {
                    tb = "TBILL";
                }
                else if (rbtnIFBILL.Checked)
                {
                    tb = "IFBILL";
                }
                else if (rbtnOBILL.Checked)
                {
                    tb = "OBILL";
                }
                else if (rbtnLBILL.Checked)
                {
                    tb = "LBILL";
                }
                else if (rbtnBBILL.Checked)
                {
                    tb = "BBILL";
                }
                else if (rbtnWBILL.Checked)
                {
                    tb = "WBILL";
                }
                else
                {
                    tb = "SBILL";
                }
                // NEW requires a non-empty bill number and at least one grid row.
                // AllowUserToAddRows is off, so Rows.Count counts only real challans.
                if (cmbOPERATION.Text.Trim().Equals("NEW"))
                {
                    if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                    {
                        MessageBox.Show("BILL NO. SHOULDN'T EMPTY");
                        txtBILLNO.Focus();
                    }
                    else if (dgvCHALLAN.Rows.Count <= 0)
                    {
                        MessageBox.Show("MUST BE ONE CHALLAN IN BILL");
                    }
                    else
                    {
                        // Each row is inserted with its own Open and Close. If row three throws,
                        // rows one and two stay stored, the message is shown, and the counter
                        // advance, print and reset below are skipped.
                        for (int i = 0; i < dgvCHALLAN.Rows.Count; i++)
                        {
                            // The grid cells map to the table columns by position. 0 holds the
                            // challan date, 1 the vehicle, 2 the challan number, 3 and 4 from and
                            // to, 5 the particular, 6 to 8 bag, MT and KM, and 9 to 14 the per-MT
                            // amount, loading, unloading, toll, fair and gross. 15 to 17 hold the
                            // TDS figures, 18 the bag weight and 19 the vehicle owner.
                            string cmdText = "insert into TELRONO_CHALLAN(BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,BKG,VEHICLEOWNER,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR)values(@BILLNO,@BILLDATE,@CHALLANNO,@CHALLANDATE,@VEHICLENO,@PARTICULAR,@FROMLOCATION,@TOLOCATION,@BAG,@MT,@KM,@FAMOUNT,@LOADING,@UNLOADING,@TOLL,@FAIR,@GAMOUNT,@TDSPER,@TDSAMT,@TAMOUNT,@BKG,@VEHICLEOWNER,@SESSION,@ENTRYTYPE,@CONSIGNEE,@CONSIGNOR)";
                            cmd = new SqlCommand(cmdText, con);
                            cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                            // The picker text, shown as dd MMMM yyyy, is parsed with the current
                            // culture. The same bill date goes on every row of the bill.
                            cmd.Parameters.AddWithValue("@BILLDATE", Convert.ToDateTime((dateCHALLANENTRY.Text)));
                            cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                            // Cell 0 holds the dd/MM/yyyy string written by btnADD, and
                            // Convert.ToDateTime reads it with the current culture. A culture that
                            // orders month before day reads it differently.
                            cmd.Parameters.AddWithValue("@CHALLANDATE", Convert.ToDateTime(dgvCHALLAN.Rows[i].Cells[0].Value.ToString()));
                            cmd.Parameters.AddWithValue("@VEHICLENO", dgvCHALLAN.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PARTICULAR", dgvCHALLAN.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FROMLOCATION", dgvCHALLAN.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TOLOCATION", dgvCHALLAN.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@BAG", dgvCHALLAN.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@MT", dgvCHALLAN.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@KM", dgvCHALLAN.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FAMOUNT", dgvCHALLAN.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@LOADING", dgvCHALLAN.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@UNLOADING", dgvCHALLAN.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TOLL", dgvCHALLAN.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FAIR", dgvCHALLAN.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@GAMOUNT", dgvCHALLAN.Rows[i].Cells[14].FormattedValue.ToString());
                            // Cells 15 to 17 are filled only when txtTDSPER_Leave runs over the
                            // grid. Before that their FormattedValue is an empty string, and that
                            // empty string is what gets sent.
                            cmd.Parameters.AddWithValue("@TDSPER", dgvCHALLAN.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TDSAMT", dgvCHALLAN.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TAMOUNT", dgvCHALLAN.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@BKG", dgvCHALLAN.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VEHICLEOWNER", dgvCHALLAN.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                            // Consignee and consignor come from the form, not the grid, so every
                            // row of the bill stores the same pair.
                            cmd.Parameters.AddWithValue("@CONSIGNEE", txtCONSIGNEE.Text.Trim());
                            cmd.Parameters.AddWithValue("@CONSIGNOR", txtCONSIGNOR.Text.Trim());
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            // Looks up the gate pass for this challan in the same session. The
                            // update below runs only when at least one such row exists.
                            string chkIFBill = "select ChallanBill from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                            da = new SqlDataAdapter(chkIFBill, con);
                            da.SelectCommand.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                            da.SelectCommand.Parameters.AddWithValue("@Session", session);
                            ds = new DataSet();
                            da.Fill(ds);
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                string cmdIFBILL = "update TELRONO_GATEPASS set ChallanBill=@ChallanBill where ChallanNo=@ChallanNo and Session=@Session";
                                cmd = new SqlCommand(cmdIFBILL, con);
                                cmd.Parameters.AddWithValue("@ChallanBill", "Y");
                                cmd.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Session", session);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        // The success message appears before the counter moves, so closing it is
                        // what lets BINDBILL, GETPRINT and GETRESET run.
                        MessageBox.Show("RECORD SAVED SUCCESSFULLY");
                        // BINDBILL moves the stored counter before GETPRINT, so a failed print
                        // does not leave the saved number to the next bill. The printed bill
                        // uses the number still in the box. GETRESET then calls BINDBILLNO, which
                        // reads Reference_No again, so the box shows the advanced number for the
                        // next bill. Only the NEW path moves the counter.
                        BINDBILL();
                        GETPRINT();
                        GETRESET();
                    }
                }
                else
                {
                    // MODIFY applies the same two checks before touching the database.
                    if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                    {
                        MessageBox.Show("BILL NO. SHOULDN'T EMPTY");
                        txtBILLNO.Focus();
                    }
                    else if (dgvCHALLAN.Rows.Count <= 0)
                    {
                        MessageBox.Show("MUST BE ONE CHALLAN IN BILL");
                    }
                    else
                    {
                        // Each row is checked on its own, because a loaded bill can hold rows that
                        // are stored and rows that were added in this edit and are not yet stored.
                        for (int i = 0; i < dgvCHALLAN.Rows.Count; i++)
                        {
                            // The connection opens before the command is built, since
                            // ExecuteReader below needs it open.
                            con.Open();
                            string sql = "select CHALLANNO from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE and CHALLANNO=@CHALLANNO";
                            cmd = new SqlCommand(sql, con);
                            cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                            cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                            reader = cmd.ExecuteReader();
                            // Only HasRows is tested. con.Close runs before the next command on
                            // the same connection.
                            bool exists = (reader != null) && (reader.HasRows);
                            con.Close();
                            // A stored row is updated in place, keyed by bill, challan, session
                            // and type, so neither the bill number nor the challan number can
                            // change this way.
                            if (exists)
                            {
                                string cmdText = "update TELRONO_CHALLAN set BILLDATE=@BILLDATE,CHALLANDATE=@CHALLANDATE,VEHICLENO=@VEHICLENO,PARTICULAR=@PARTICULAR,FROMLOCATION=@FROMLOCATION,TOLOCATION=@TOLOCATION,BAG=@BAG,MT=@MT,KM=@KM,FAMOUNT=@FAMOUNT,LOADING=@LOADING,UNLOADING=@UNLOADING,TOLL=@TOLL,FAIR=@FAIR,GAMOUNT=@GAMOUNT,TDSPER=@TDSPER,TDSAMT=@TDSAMT,TAMOUNT=@TAMOUNT,BKG=@BKG,VEHICLEOWNER=@VEHICLEOWNER,CONSIGNEE=@CONSIGNEE,CONSIGNOR=@CONSIGNOR where BILLNO=@BILLNO and CHALLANNO=@CHALLANNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                                cmd = new SqlCommand(cmdText, con);
                                cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@BILLDATE", Convert.ToDateTime((dateCHALLANENTRY.Text)));
                                cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                                // The update parses FormattedValue of cell 0, while the insert
                                // below parses Value. For rows loaded from the database,
                                // FormattedValue is the grid's display text of the stored date.
                                cmd.Parameters.AddWithValue("@CHALLANDATE", Convert.ToDateTime((dgvCHALLAN.Rows[i].Cells[0].FormattedValue.ToString())));
                                cmd.Parameters.AddWithValue("@VEHICLENO", dgvCHALLAN.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PARTICULAR", dgvCHALLAN.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FROMLOCATION", dgvCHALLAN.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TOLOCATION", dgvCHALLAN.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BAG", dgvCHALLAN.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MT", dgvCHALLAN.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@KM", dgvCHALLAN.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FAMOUNT", dgvCHALLAN.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@LOADING", dgvCHALLAN.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@UNLOADING", dgvCHALLAN.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TOLL", dgvCHALLAN.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FAIR", dgvCHALLAN.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@GAMOUNT", dgvCHALLAN.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TDSPER", dgvCHALLAN.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TDSAMT", dgvCHALLAN.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TAMOUNT", dgvCHALLAN.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BKG", dgvCHALLAN.Rows[i].Cells[18].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VEHICLEOWNER", dgvCHALLAN.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                                cmd.Parameters.AddWithValue("@CONSIGNEE", txtCONSIGNEE.Text.Trim());
                                cmd.Parameters.AddWithValue("@CONSIGNOR", txtCONSIGNOR.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                // Gate pass marking is the same as in the NEW path. It repeats for
                                // updated rows, so a gate pass already marked 'Y' is simply set to
                                // 'Y' again.
                                string chkIFBill = "select ChallanBill from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                                da = new SqlDataAdapter(chkIFBill, con);
                                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    string cmdIFBILL = "update TELRONO_GATEPASS set ChallanBill=@ChallanBill where ChallanNo=@ChallanNo and Session=@Session";
                                    cmd = new SqlCommand(cmdIFBILL, con);
                                    cmd.Parameters.AddWithValue("@ChallanBill", "Y");
                                    cmd.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                            }
                            else
                            {
                                // Rows added to a loaded bill are not yet stored, so they are
                                // inserted with the same column mapping as the NEW path.
                                string cmdText = "insert into TELRONO_CHALLAN(BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,BKG,VEHICLEOWNER,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR)values(@BILLNO,@BILLDATE,@CHALLANNO,@CHALLANDATE,@VEHICLENO,@PARTICULAR,@FROMLOCATION,@TOLOCATION,@BAG,@MT,@KM,@FAMOUNT,@LOADING,@UNLOADING,@TOLL,@FAIR,@GAMOUNT,@TDSPER,@TDSAMT,@TAMOUNT,@BKG,@VEHICLEOWNER,@SESSION,@ENTRYTYPE,@CONSIGNEE,@CONSIGNOR)";
                                cmd = new SqlCommand(cmdText, con);
                                cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@BILLDATE", Convert.ToDateTime((dateCHALLANENTRY.Text)));
                                cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CHALLANDATE", Convert.ToDateTime((dgvCHALLAN.Rows[i].Cells[0].Value.ToString())));
                                cmd.Parameters.AddWithValue("@VEHICLENO", dgvCHALLAN.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PARTICULAR", dgvCHALLAN.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FROMLOCATION", dgvCHALLAN.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TOLOCATION", dgvCHALLAN.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BAG", dgvCHALLAN.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MT", dgvCHALLAN.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@KM", dgvCHALLAN.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FAMOUNT", dgvCHALLAN.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@LOADING", dgvCHALLAN.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@UNLOADING", dgvCHALLAN.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TOLL", dgvCHALLAN.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FAIR", dgvCHALLAN.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@GAMOUNT", dgvCHALLAN.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TDSPER", dgvCHALLAN.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TDSAMT", dgvCHALLAN.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TAMOUNT", dgvCHALLAN.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BKG", dgvCHALLAN.Rows[i].Cells[18].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VEHICLEOWNER", dgvCHALLAN.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                                cmd.Parameters.AddWithValue("@CONSIGNEE", txtCONSIGNEE.Text.Trim());
                                cmd.Parameters.AddWithValue("@CONSIGNOR", txtCONSIGNOR.Text.Trim());
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                string chkIFBill = "select ChallanBill from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                                da = new SqlDataAdapter(chkIFBill, con);
                                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    string cmdIFBILL = "update TELRONO_GATEPASS set ChallanBill=@ChallanBill where ChallanNo=@ChallanNo and Session=@Session";
                                    cmd = new SqlCommand(cmdIFBILL, con);
                                    cmd.Parameters.AddWithValue("@ChallanBill", "Y");
                                    cmd.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                            }
                        }
                        // MODIFY does not call BINDBILL. GETRESET then clears the bill number,
                        // which triggers the empty lookup in txtBILLNO_TextChanged.
                        MessageBox.Show("RECORD UPDATED SUCCESSFULLY");
                        GETPRINT();
                        GETRESET();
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
        /// Clears the bill through GETRESET, which in NEW also fetches a fresh number.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETRESET();
        }
        //DELETE
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            // Deletes a whole stored bill after confirming it exists for this type and session. It
            // first sets ChallanBill back to 'N' on the gate passes of the challans shown in the
            // grid, then removes every challan row of the bill.
            try
            {
                if (rbtnTBILL.Checked)
                {
                    tb = "TBILL";
                }
                else if (rbtnIFBILL.Checked)
                {
                    tb = "IFBILL";
                }
                else if (rbtnOBILL.Checked)
                {
                    tb = "OBILL";
                }
                else if (rbtnLBILL.Checked)
                {
                    tb = "LBILL";
                }
                else if (rbtnBBILL.Checked)
                {
                    tb = "BBILL";
                }
                else if (rbtnWBILL.Checked)
                {
                    tb = "WBILL";
                }
                else
                {
                    tb = "SBILL";
                }
                // Existence check on bill number, session and type only. It succeeds if the bill
                // has at least one stored challan.
                con.Open();
                string sql = "select CHALLANNO from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE ";
                cmd = new SqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                cmd.Parameters.AddWithValue("@SESSION", session);
                cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                reader = cmd.ExecuteReader();
                bool exists = (reader != null) && (reader.HasRows);
                con.Close();
                if (exists)
                {
                    // Each grid row's gate pass is set to 'N' without a prior lookup. A challan
                    // with no gate pass row simply matches nothing.
                    for (int i = 0; i < dgvCHALLAN.Rows.Count; i++)
                    {
                        string cmdIFBILL = "update TELRONO_GATEPASS set ChallanBill=@ChallanBill where ChallanNo=@ChallanNo and Session=@Session";
                        cmd = new SqlCommand(cmdIFBILL, con);
                        cmd.Parameters.AddWithValue("@ChallanBill", "N");
                        cmd.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[i].Cells[2].FormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // Deletes every stored row of the bill, including rows that are not shown in
                    // the grid.
                    string cmdText = "delete from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    cmd = new SqlCommand(cmdText, con);
                    cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@SESSION", session);
                    cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    MessageBox.Show("BILL NO. DELETED SUCCESSFULLY");
                    GETRESET();
                }
                else
                {
                    // Nothing is changed when the bill is not stored under the selected type and
                    // session.
                    MessageBox.Show("BILL NO. DOESN'T EXIST");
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
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            // Closes only when the user confirms with OK.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        //HANLDE CLOSE
        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as btnCLOSE, for the tool strip button.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }
        //HANDLE KEY DOWN
        private void CHALLAN_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control. Enter in the
            // challan number box either moves on, or with an empty box jumps to the TDS percentage
            // box to finish the bill.
            if (txtCHALLANNO.Focused)
            {
                // KeyDown normally does not see Tab in a TextBox, because Tab is handled as a
                // dialog key first. In practice this path runs on Enter.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(txtCHALLANNO.Text.Trim()))
                    {
                        // An empty challan number means no more lines, so the cursor goes straight
                        // to the TDS percentage box.
                        txtTDSPER.Focus();
                    }
                    else
                    {
                        // SuppressKeyPress stops the Enter character reaching the box.
                        // SelectNextControl then moves forward by tab order, including nested
                        // controls, and wraps at the end.
                        e.SuppressKeyPress = true;
                        this.SelectNextControl((Control)this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl((Control)this.ActiveControl, true, true, true, true);
            }
            // Escape asks before closing. Cancel returns at once, so no other key test runs for
            // that keystroke.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F9 reselects the last grid row and scrolls it into view.
            if (e.KeyCode == Keys.F9)
            {
                GETGSELECT();
            }
            // F1 to F7 check one bill type each. Changing the check fires the radio handlers,
            // which switch to NEW and reset the entry fields.
            if (e.KeyCode == Keys.F1)
            {
                rbtnTBILL.Checked = true;
            }
            if (e.KeyCode == Keys.F2)
            {
                rbtnIFBILL.Checked = true;
            }
            if (e.KeyCode == Keys.F3)
            {
                rbtnOBILL.Checked = true;
            }
            if (e.KeyCode == Keys.F4)
            {
                rbtnLBILL.Checked = true;
            }
            if (e.KeyCode == Keys.F5)
            {
                rbtnBBILL.Checked = true;
            }
            if (e.KeyCode == Keys.F6)
            {
                rbtnWBILL.Checked = true;
            }
            if (e.KeyCode == Keys.F7)
            {
                rbtnSBILL.Checked = true;
            }
            // F8 deletes the current grid row after confirmation.
            if (e.KeyCode == Keys.F8)
            {
                ROWSELECTION();
            }
            // F10 prints or previews the bill whose number is in the box.
            if (e.KeyCode == Keys.F10)
            {
                GETPRINT();
            }
            // Up and Down move a whole-row selection in the grid, whichever control has focus.
            if (e.KeyCode == Keys.Up)
            {
                moveUp();
            }
            if (e.KeyCode == Keys.Down)
            {
                moveDown();
            }
        }
        /// <summary>
        /// Moves the selection one row up. It needs a fully selected row, which GETGSELECT and
        /// these two methods create, because SelectedRows counts only rows whose Selected flag is
        /// set.
        /// </summary>
        private void moveUp()
        {
            try
            {
                // Make sure we have at least 1 row and a selected row.
                if (this.dgvCHALLAN.RowCount > 0 && this.dgvCHALLAN.SelectedRows.Count > 0)
                {
                    // The row is taken from the first selected cell's owning row, which is the row
                    // that was selected.
                    int selectedRow = this.dgvCHALLAN.SelectedCells[0].OwningRow.Index;

                    // There is no wrap at the top row.
                    if (selectedRow == 0)
                    {
                        return;
                    }

                    // Clear any existing selections.
                    this.dgvCHALLAN.ClearSelection();

                    // Select the previous row.
                    this.dgvCHALLAN.Rows[selectedRow - 1].Selected = true;
                    // Setting CurrentCell moves the focus cell and scrolls the row into view.
                    this.dgvCHALLAN.CurrentCell = this.dgvCHALLAN.Rows[selectedRow - 1].Cells[0];
                   
                }
            }
            catch (Exception Ex)
            {
                // The exception's ToString result is discarded, so a failure leaves the selection
                // where it was and shows no message.
                Ex.ToString();
            }
        }
        /// <summary>
        /// Mirror of moveUp. It stops at the last row instead of the first.
        /// </summary>
        private void moveDown()
        {
            try
            {
                // Make sure we have at least 1 row and a selected row.
                if (this.dgvCHALLAN.RowCount > 0 && this.dgvCHALLAN.SelectedRows.Count > 0)
                {
                    int numberOfRows = this.dgvCHALLAN.Rows.Count;
                    int selectedRow = this.dgvCHALLAN.SelectedCells[0].OwningRow.Index;

                    // There is no wrap at the last row.
                    if (selectedRow == numberOfRows - 1)
                    {
                        return;
                    }

                    // Clear any existing selections.
                    this.dgvCHALLAN.ClearSelection();

                    // Select the next row.
                    this.dgvCHALLAN.Rows[selectedRow + 1].Selected = true;
                    this.dgvCHALLAN.CurrentCell = this.dgvCHALLAN.Rows[selectedRow + 1].Cells[0];
                   
                }
            }
            catch (Exception Ex)
            {
                Ex.ToString();
            }
        }
        //DELETE CHALLAN FROM GRID
        private void ROWSELECTION()
        {
            // Deletes the current grid row after confirmation. In NEW the row exists only in the
            // grid. In MODIFY a row that is already stored is deleted from the database at once,
            // not at the next save, and its gate pass goes back to 'N'.
            try
            {
                if (rbtnTBILL.Checked)
                {
                    tb = "TBILL";
                }
                else if (rbtnIFBILL.Checked)
                {
                    tb = "IFBILL";
                }
                else if (rbtnOBILL.Checked)
                {
                    tb = "OBILL";
                }
                else if (rbtnLBILL.Checked)
                {
                    tb = "LBILL";
                }
                else if (rbtnBBILL.Checked)
                {
                    tb = "BBILL";
                }
                else if (rbtnWBILL.Checked)
                {
                    tb = "WBILL";
                }
                else
                {
                    tb = "SBILL";
                }
                // The YesNo box offers only delete or cancel, so the wording's No simply returns.
                DialogResult dr = MessageBox.Show("What you want to do ?Press Yes for Delete and No fo Cancel", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    int rowSelect = -1;
                    if (cmbOPERATION.Text.Trim().Equals("NEW"))
                    {
                        // CurrentCell is null on an empty grid, and RowIndex then throws
                        // NullReferenceException. The general catch shows that error.
                        rowSelect = dgvCHALLAN.CurrentCell.RowIndex;
                        if (rowSelect != -1)
                        {
                            dgvCHALLAN.Rows.RemoveAt(rowSelect);
                        }
                        // The same refresh sequence follows every grid change: reselect the last
                        // row, recount the challans, then resum the gross total.
                        GETGSELECT();
                        GETGTCOUNT();
                        GETTOTAL();
                        txtCHALLANNO.Focus();
                    }
                    // The NEW and MODIFY tests are separate ifs, but the combo can hold only one
                    // text, so at most one runs.
                    if (cmbOPERATION.Text.Trim().Equals("MODIFY"))
                    {
                        rowSelect = dgvCHALLAN.CurrentCell.RowIndex;
                        if (rowSelect != -1)
                        {


                            // Checks whether this challan is stored under the current bill, type
                            // and session. A row added during this edit is not stored and goes to
                            // the else branch.
                            con.Open();
                            string chkIFBILLD = "select PARTICULAR from TELRONO_CHALLAN where BILLNO=@BILLNO and CHALLANNO=@CHALLANNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                            cmd = new SqlCommand(chkIFBILLD, con);
                            cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[rowSelect].Cells[2].Value.ToString());
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            bool exists = (dr1 != null) && (dr1.HasRows);
                            con.Close();
                            // A stored row has its gate pass reset to 'N' when a gate pass exists.
                            // The row is then deleted from the challan table before it leaves the
                            // grid.
                            if (exists)
                            {
                                string chkCBILLS = "select ChallanBill from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                                da = new SqlDataAdapter(chkCBILLS, con);
                                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[rowSelect].Cells[2].FormattedValue.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    string cmdCBILLS = "update TELRONO_GATEPASS set ChallanBill=@ChallanBill where ChallanNo=@ChallanNo and Session=@Session";
                                    cmd = new SqlCommand(cmdCBILLS, con);
                                    cmd.Parameters.AddWithValue("@ChallanBill", "N");
                                    cmd.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[rowSelect].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                string cmdIFBILL = "delete from TELRONO_CHALLAN where BILLNO=@BILLNO and CHALLANNO=@CHALLANNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                                cmd = new SqlCommand(cmdIFBILL, con);
                                cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[rowSelect].Cells[2].Value.ToString());
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                // Both branches hand the grid and the row index to GridRow.Remove.
                                // The database work above is the only difference between them.
                                GridRow.Remove(dgvCHALLAN, rowSelect);
                            }
                            else
                            {
                                GridRow.Remove(dgvCHALLAN, rowSelect);
                            }
                            GETGSELECT();
                            GETGTCOUNT();
                            GETTOTAL();
                            txtCHALLANNO.Focus();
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

        //SETTING NEW CHALLAN
        private void btnADD_Click(object sender, EventArgs e)
        {
            // Puts the entry fields into the grid as one challan. A challan number already in the
            // grid has its row overwritten, and a new one is appended. This is how an edit started
            // from the row header completes. No database call happens here.
            try
            {
                // The loop runs through every row, so when the same challan number appears twice
                // the last index wins. Comparison uses the trimmed box text against the cell's
                // stored string.
                rowindex = -1;
                foreach (DataGridViewRow cell in dgvCHALLAN.Rows)
                {
                    if (cell.Cells[2].Value.ToString().Equals(txtCHALLANNO.Text.Trim()))
                    {
                        rowindex = cell.Index;
                    }
                }
                if (cmbOPERATION.Text.Trim().Equals("NEW"))
                {
                    // Validation checks challan number, bag count, per-MT amount and gross amount
                    // in that order. MT, KM and the rate boxes are not checked.
                    if (string.IsNullOrEmpty(txtCHALLANNO.Text.Trim()))
                    {
                        MessageBox.Show("CHALLAN NO. SHOULDN'T EMPTY");
                        txtCHALLANNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
                    {
                        MessageBox.Show("BAG SHOULDN'T EMPTY");
                        txtBAG.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtFAMOUNT.Text.Trim()))
                    {
                        MessageBox.Show("PER MT AMOUNT SHOULDN'T EMPTY");
                        txtFAMOUNT.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtGAMOUNT.Text.Trim()))
                    {
                        MessageBox.Show("GROSS AMOUNT SHOULDN'T EMPTY");
                        txtGAMOUNT.Focus();
                    }
                    else if (rowindex == -1)
                    {
                        // The grid is unbound in NEW, so rows can be added directly.
                        dgvCHALLAN.Rows.Add();
                        row = dgvCHALLAN.Rows.Count - 1;
                        // Convert.ToDateTime parses the picker text with the current culture, and
                        // the cell stores it as a dd/MM/yyyy string. SAVE later parses that string
                        // back.
                        dgvCHALLAN[0, row].Value = Convert.ToDateTime((dateCHALLAN.Text)).ToString("dd/MM/yyyy");
                        dgvCHALLAN[1, row].Value = txtVECHILENO.Text.Trim();
                        dgvCHALLAN[2, row].Value = txtCHALLANNO.Text.Trim();
                        dgvCHALLAN[3, row].Value = txtFROM.Text.Trim();
                        dgvCHALLAN[4, row].Value = txtTO.Text.Trim();
                        dgvCHALLAN[5, row].Value = txtPARTICULAR.Text.Trim();
                        dgvCHALLAN[6, row].Value = txtBAG.Text.Trim();
                        dgvCHALLAN[7, row].Value = txtMT.Text.Trim();
                        dgvCHALLAN[8, row].Value = txtKM.Text.Trim();
                        dgvCHALLAN[9, row].Value = txtFAMOUNT.Text.Trim();
                        dgvCHALLAN[10, row].Value = txtLOADING.Text.Trim();
                        dgvCHALLAN[11, row].Value = txtUNLOADING.Text.Trim();
                        dgvCHALLAN[12, row].Value = txtTOLL.Text.Trim();
                        dgvCHALLAN[13, row].Value = txtFAIR.Text.Trim();
                        dgvCHALLAN[14, row].Value = txtGAMOUNT.Text.Trim();
                        // Cells 15 to 17 are left empty. txtTDSPER_Leave fills the TDS figures for
                        // every row at once.
                        dgvCHALLAN[18, row].Value = txtBKG.Text.Trim();
                        dgvCHALLAN[19, row].Value = txtVOWNER.Text.Trim();
                        // ClearSelection drops any selection first, so GETGSELECT leaves exactly
                        // the last row selected.
                        dgvCHALLAN.ClearSelection();
                        GETGSELECT();
                        GETGTCOUNT();
                        GETTOTAL();
                        // GETDRESET clears only the per-challan boxes, keeping the bill number,
                        // consignor, consignee and grand total for the next line.
                        GETDRESET();
                    }
                    else
                    {
                        // The matching row is overwritten in place, including its challan number,
                        // which equals the box text anyway.
                        dgvCHALLAN[0, rowindex].Value = Convert.ToDateTime((dateCHALLAN.Text)).ToString("dd/MM/yyyy");
                        dgvCHALLAN[1, rowindex].Value = txtVECHILENO.Text.Trim();
                        dgvCHALLAN[2, rowindex].Value = txtCHALLANNO.Text.Trim();
                        dgvCHALLAN[3, rowindex].Value = txtFROM.Text.Trim();
                        dgvCHALLAN[4, rowindex].Value = txtTO.Text.Trim();
                        dgvCHALLAN[5, rowindex].Value = txtPARTICULAR.Text.Trim();
                        dgvCHALLAN[6, rowindex].Value = txtBAG.Text.Trim();
                        dgvCHALLAN[7, rowindex].Value = txtMT.Text.Trim();
                        dgvCHALLAN[8, rowindex].Value = txtKM.Text.Trim();
                        dgvCHALLAN[9, rowindex].Value = txtFAMOUNT.Text.Trim();
                        dgvCHALLAN[10, rowindex].Value = txtLOADING.Text.Trim();
                        dgvCHALLAN[11, rowindex].Value = txtUNLOADING.Text.Trim();
                        dgvCHALLAN[12, rowindex].Value = txtTOLL.Text.Trim();
                        dgvCHALLAN[13, rowindex].Value = txtFAIR.Text.Trim();
                        dgvCHALLAN[14, rowindex].Value = txtGAMOUNT.Text.Trim();
                        dgvCHALLAN[18, rowindex].Value = txtBKG.Text.Trim();
                        dgvCHALLAN[19, rowindex].Value = txtVOWNER.Text.Trim();
                        dgvCHALLAN.ClearSelection();
                        GETGSELECT();
                        GETGTCOUNT();
                        GETTOTAL();
                        GETDRESET();
                    }
                }
                else
                {
                    // MODIFY also requires a bill number, because new lines join a bill that
                    // already exists.
                    if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                    {
                        MessageBox.Show("BILL NO. SHOULDN'T EMPTY");
                        txtBILLNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtCHALLANNO.Text.Trim()))
                    {
                        MessageBox.Show("CHALLAN NO. SHOULDN'T EMPTY");
                        txtCHALLANNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
                    {
                        MessageBox.Show("BAG SHOULDN'T EMPTY");
                        txtBAG.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtFAMOUNT.Text.Trim()))
                    {
                        MessageBox.Show("PER MT AMOUNT SHOULDN'T EMPTY");
                        txtFAMOUNT.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtGAMOUNT.Text.Trim()))
                    {
                        MessageBox.Show("GROSS AMOUNT SHOULDN'T EMPTY");
                        txtGAMOUNT.Focus();
                    }
                    else if (rowindex == -1)
                    {
                        //GRID IF CONDITION
                        if (dgvCHALLAN.DataSource == null)
                        {
                            // With nothing loaded the grid is unbound, as in NEW.
                            dgvCHALLAN.Rows.Add();
                            row = dgvCHALLAN.Rows.Count - 1;
                            dgvCHALLAN[0, row].Value = Convert.ToDateTime((dateCHALLAN.Text)).ToString("dd/MM/yyyy");
                            dgvCHALLAN[1, row].Value = txtVECHILENO.Text.Trim();
                            dgvCHALLAN[2, row].Value = txtCHALLANNO.Text.Trim();
                            dgvCHALLAN[3, row].Value = txtFROM.Text.Trim();
                            dgvCHALLAN[4, row].Value = txtTO.Text.Trim();
                            dgvCHALLAN[5, row].Value = txtPARTICULAR.Text.Trim();
                            dgvCHALLAN[6, row].Value = txtBAG.Text.Trim();
                            dgvCHALLAN[7, row].Value = txtMT.Text.Trim();
                            dgvCHALLAN[8, row].Value = txtKM.Text.Trim();
                            dgvCHALLAN[9, row].Value = txtFAMOUNT.Text.Trim();
                            dgvCHALLAN[10, row].Value = txtLOADING.Text.Trim();
                            dgvCHALLAN[11, row].Value = txtUNLOADING.Text.Trim();
                            dgvCHALLAN[12, row].Value = txtTOLL.Text.Trim();
                            dgvCHALLAN[13, row].Value = txtFAIR.Text.Trim();
                            dgvCHALLAN[14, row].Value = txtGAMOUNT.Text.Trim();
                            dgvCHALLAN[18, row].Value = txtBKG.Text.Trim();
                            dgvCHALLAN[19, row].Value = txtVOWNER.Text.Trim();
                            dgvCHALLAN.ClearSelection();
                            GETGSELECT();
                            GETGTCOUNT();
                            GETTOTAL();
                            GETDRESET();
                        }
                        else
                        {
                            // A data-bound DataGridView rejects Rows.Add with
                            // InvalidOperationException, so the line goes into the bound DataTable
                            // instead. The column names are those selected in
                            // txtBILLNO_TextChanged.
                            DataTable dt = dgvCHALLAN.DataSource as DataTable;
                            DataRow dr = dt.NewRow();
                            dr["CHALLANDATE"] = Convert.ToDateTime((dateCHALLAN.Text)).ToString("dd/MM/yyyy");
                            dr["VEHICLENO"] = txtVECHILENO.Text.Trim();
                            dr["CHALLANNO"] = txtCHALLANNO.Text.Trim();
                            dr["FROMLOCATION"] = txtFROM.Text.Trim();
                            dr["TOLOCATION"] = txtTO.Text.Trim();
                            dr["PARTICULAR"] = txtPARTICULAR.Text.Trim();
                            dr["BAG"] = txtBAG.Text.Trim();
                            dr["MT"] = txtMT.Text.Trim();
                            dr["KM"] = txtKM.Text.Trim();
                            dr["FAMOUNT"] = txtFAMOUNT.Text.Trim();
                            dr["LOADING"] = txtLOADING.Text.Trim();
                            dr["UNLOADING"] = txtUNLOADING.Text.Trim();
                            dr["TOLL"] = txtTOLL.Text.Trim();
                            dr["FAIR"] = txtFAIR.Text.Trim();
                            dr["GAMOUNT"] = txtGAMOUNT.Text.Trim();
                            dr["BKG"] = txtBKG.Text.Trim();
                            dr["VEHICLEOWNER"] = txtVOWNER.Text.Trim();
                            // Adding the row to the table makes it appear in the grid through the
                            // binding.
                            dt.Rows.Add(dr);
                            dgvCHALLAN.ClearSelection();
                            GETGSELECT();
                            GETGTCOUNT();
                            GETTOTAL();
                            GETDRESET();
                        }


                    }
                    else
                    {
                        // Writing cell values works whether or not the grid is bound. In a bound
                        // grid the value is pushed into the underlying row.
                        dgvCHALLAN[0, rowindex].Value = Convert.ToDateTime((dateCHALLAN.Text)).ToString("dd/MM/yyyy");
                        dgvCHALLAN[1, rowindex].Value = txtVECHILENO.Text.Trim();
                        dgvCHALLAN[2, rowindex].Value = txtCHALLANNO.Text.Trim();
                        dgvCHALLAN[3, rowindex].Value = txtFROM.Text.Trim();
                        dgvCHALLAN[4, rowindex].Value = txtTO.Text.Trim();
                        dgvCHALLAN[5, rowindex].Value = txtPARTICULAR.Text.Trim();
                        dgvCHALLAN[6, rowindex].Value = txtBAG.Text.Trim();
                        dgvCHALLAN[7, rowindex].Value = txtMT.Text.Trim();
                        dgvCHALLAN[8, rowindex].Value = txtKM.Text.Trim();
                        dgvCHALLAN[9, rowindex].Value = txtFAMOUNT.Text.Trim();
                        dgvCHALLAN[10, rowindex].Value = txtLOADING.Text.Trim();
                        dgvCHALLAN[11, rowindex].Value = txtUNLOADING.Text.Trim();
                        dgvCHALLAN[12, rowindex].Value = txtTOLL.Text.Trim();
                        dgvCHALLAN[13, rowindex].Value = txtFAIR.Text.Trim();
                        dgvCHALLAN[14, rowindex].Value = txtGAMOUNT.Text.Trim();
                        dgvCHALLAN[18, rowindex].Value = txtBKG.Text.Trim();
                        dgvCHALLAN[19, rowindex].Value = txtVOWNER.Text.Trim();
                        dgvCHALLAN.ClearSelection();
                        GETGSELECT();
                        GETGTCOUNT();
                        GETTOTAL();
                        GETDRESET();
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
        /// Sums the gross amount cell of every row and shows it with two decimals. For example,
        /// rows of 1250.5 and 300 give 1550.50.
        /// </summary>
        private void GETTOTAL()
        {
            gtotal = 0;
            for (int i = 0; i < dgvCHALLAN.Rows.Count; i++)
            {
                gtotal = gtotal + Convert.ToDouble(dgvCHALLAN.Rows[i].Cells[14].FormattedValue.ToString());
            }
            txtGTOTAL.Text = gtotal.ToString("0.00");
        }
        /// <summary>
        /// Shows the number of grid rows. AllowUserToAddRows is off, so the count equals the number
        /// of challans.
        /// </summary>
        private void GETGTCOUNT()
        {
            if (dgvCHALLAN.Rows.Count > 0)
            {
                txtNCHALLAN.Text = dgvCHALLAN.Rows.Count.ToString();
            }
            else
            {
                txtNCHALLAN.Text = "0";
            }
        }
        //GRID SELECTION AND REDRIECTION
        private void GETGSELECT()
        {
            // Selects the last row fully and makes its first cell current, which is the state
            // moveUp and moveDown expect.
            if (dgvCHALLAN.Rows.Count > 0)
            {
                int nrowscount = dgvCHALLAN.Rows.Count - 1;
                dgvCHALLAN.Rows[nrowscount].Selected = true;
                dgvCHALLAN.CurrentCell = dgvCHALLAN.Rows[nrowscount].Cells[0];
                if (dgvCHALLAN.Rows.Count > 1)
                {
                    // With more than one row, the view is also scrolled down one row from its
                    // current top.
                    dgvCHALLAN.FirstDisplayedScrollingRowIndex = dgvCHALLAN.FirstDisplayedScrollingRowIndex + 1;
                }
            }
        }

        //NEW CHALLAN
        private void GETDRESET()
        {
            // Clears the per-challan boxes after a line goes into the grid. The bill date, bill
            // number, consignor, consignee, grand total and count stay.
            txtCHALLANNO.Text = "";
            txtVECHILENO.Text = "";
            txtVOWNER.Text = "";
            txtFROM.Text = "";
            txtTO.Text = "";
            txtPARTICULAR.Text = "";
            txtBKG.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtKM.Text = "";
            txtPKM.Text = "";
            txtPLOADING.Text = "";
            txtPUNLOADING.Text = "";
            txtFAMOUNT.Text = "";
            txtLOADING.Text = "";
            txtUNLOADING.Text = "";
            txtTOLL.Text = "0.00";
            txtFAIR.Text = "";
            txtGAMOUNT.Text = "";
            txtTDSPER.Text = "";
            txtTDSAMT.Text = "";
            txtTAMOUNT.Text = "";
            // Forgets the matched row, so the next ADD appends unless its challan number is found
            // again.
            rowindex = -1;
            txtCHALLANNO.Focus();
        }
        //RESET BILL
        private void GETRESET()
        {
            // Resets the whole bill after a save, a delete or the RESET button. NEW fetches the
            // next number, and MODIFY clears the bill number so another can be typed.
            if (cmbOPERATION.Text.Trim().Equals("NEW"))
            {
                // The grid is unbound first, because Rows.Clear throws on a data-bound grid.
                dgvCHALLAN.DataSource = null;
                dgvCHALLAN.Rows.Clear();
                txtPARTICULAR.Text = "";
                txtVOWNER.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtKM.Text = "";
                txtFAMOUNT.Text = "";
                txtFAIR.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMOUNT.Text = "";
                txtGTOTAL.Text = "";
                txtGAMOUNT.Text = "";
                txtNCHALLAN.Text = "";
                txtCONSIGNOR.Text = "";
                txtCONSIGNEE.Text = "";
                // The date string uses the picker's own dd MMMM yyyy pattern so the picker can
                // parse it back.
                dateCHALLANENTRY.Text = (DateTime.Now.ToString("dd MMMM yyyy"));
                // BINDBILLNO reads the counter again, so after a NEW save the box shows the
                // advanced number.
                BINDBILLNO();
                dateCHALLANENTRY.Focus();
            }
            else
            {
                dgvCHALLAN.DataSource = null;
                dgvCHALLAN.Rows.Clear();
                txtPARTICULAR.Text = "";
                txtVOWNER.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtKM.Text = "";
                txtFAMOUNT.Text = "";
                txtFAIR.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMOUNT.Text = "";
                txtGTOTAL.Text = "";
                txtGAMOUNT.Text = "";
                txtNCHALLAN.Text = "";
                txtCONSIGNOR.Text = "";
                txtCONSIGNEE.Text = "";
                dateCHALLANENTRY.Text = (DateTime.Now.ToString("dd MMMM yyyy"));
                // Clearing the box in MODIFY fires txtBILLNO_TextChanged. Its lookup with an empty
                // number finds nothing and calls GETMRESET.
                txtBILLNO.Text = "";
                cmbOPERATION.Focus();
            }
        }
        //RESET BILL IF CHALLAN NO. ADD
        private void GETGRESET()
        {
            // Lighter reset used when the operation or bill type changes. Unlike GETRESET, it also
            // clears the challan number but keeps the grand total, count, consignor and consignee
            // boxes.
            if (cmbOPERATION.Text.Trim().Equals("NEW"))
            {
                dgvCHALLAN.DataSource = null;
                dgvCHALLAN.Rows.Clear();
                txtCHALLANNO.Text = "";
                txtPARTICULAR.Text = "";
                txtVOWNER.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtKM.Text = "";
                txtFAMOUNT.Text = "";
                txtFAIR.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMOUNT.Text = "";
                txtGAMOUNT.Text = "";
                dateCHALLANENTRY.Text = (DateTime.Now.ToString("dd MMMM yyyy"));
                // The new type's number is fetched here, since tb depends on the radio that was
                // just checked.
                BINDBILLNO();
                dateCHALLANENTRY.Focus();
            }
            else
            {
                dgvCHALLAN.DataSource = null;
                dgvCHALLAN.Rows.Clear();
                txtCHALLANNO.Text = "";
                txtVOWNER.Text = "";
                txtPARTICULAR.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtKM.Text = "";
                txtFAMOUNT.Text = "";
                txtFAIR.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMOUNT.Text = "";
                txtGAMOUNT.Text = "";
                dateCHALLANENTRY.Text = (DateTime.Now.ToString("dd MMMM yyyy"));
                // The bill number box is not cleared in this branch. cmbOPERATION_TextChanged
                // clears it before calling.
                txtBILLNO.Focus();
            }
        }
        /// <summary>
        /// Switches the form between the two operations. NEW locks the bill number box and fetches
        /// a number through GETGRESET. MODIFY unlocks and empties it so a stored bill can be typed.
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
                // Any text other than NEW is handled as MODIFY here. The combo's key handlers
                // prevent typing, so only list items reach this.
                txtBILLNO.Enabled = true;
                txtBILLNO.Text = "";
                tooltip.Hide(txtBILLNO);
                GETGRESET();
            }
        }
        /// <summary>
        /// Allows digits, control characters and a single decimal point in typed input. Ctrl+V
        /// arrives as a control character, so pasted text is not checked by this filter.
        /// </summary>
        private void txtBAG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBAG.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        /// <summary>
        /// Converts bags to metric tonnes from the bag weight in kilograms. An empty bag count sets
        /// both bags and MT to zero.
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
                    // An empty bag weight defaults to 50, the same default txtBKG_Leave applies.
                    txtBKG.Text = "50";
                }
                // MT is bags times kilograms per bag divided by 1000. For example, 400 bags of 50
                // kg gives 20000 / 1000 = 20.00. A bag weight of 0, set when the particular is
                // unknown, gives 0.00.
                txtMT.Text = (((Convert.ToDouble(txtBAG.Text.Trim())) * (Convert.ToDouble(txtBKG.Text.Trim()))) / 1000).ToString("0.00");
            }
        }
        /// <summary>
        /// Same numeric filter for MT. Leaving txtBAG recomputes MT and replaces anything typed
        /// here.
        /// </summary>
        private void txtMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMT.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        /// <summary>
        /// Same numeric filter for the per-MT amount box.
        /// </summary>
        private void txtFAMOUNT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFAMOUNT.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        //CALCULATE KN AMOUNT TOTAL
        private void txtFAMOUNT_Leave(object sender, EventArgs e)
        {
            // Prices the freight from the route rate. The per-MT box takes txtPKM's value, and
            // fair becomes that rate times MT. With txtPKM empty, both are set to 0.00.
            if(string.IsNullOrEmpty(txtPKM.Text.Trim()))
            {
                txtFAIR.Text = "0.00";
                txtFAMOUNT.Text = "0.00";
            }
            else
            {
                // Whatever was typed in this box is replaced by txtPKM's text on leave, so the
                // route rate box is where the rate must be changed.
                txtFAMOUNT.Text = txtPKM.Text.Trim();
                txtFAIR.Text = ((Convert.ToDouble(txtFAMOUNT.Text.Trim()) * Convert.ToDouble(txtMT.Text.Trim()))).ToString("0.00");
            }
        }
        /// <summary>
        /// Same numeric filter for the loading amount.
        /// </summary>
        private void txtLOADING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLOADING.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        /// <summary>
        /// Loading is the per-bag loading rate times the bag count. An empty rate gives 0.00.
        /// </summary>
        private void txtLOADING_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPLOADING.Text.Trim()))
            {
                txtLOADING.Text = "0.00";
            }
            else
            {
                // For example, a rate of 2.5 per bag with 400 bags gives 1000.00.
                txtLOADING.Text = ((Convert.ToDouble(txtPLOADING.Text.Trim()))*Convert.ToDouble(txtBAG.Text.Trim())).ToString("0.00");
            }
        }

        /// <summary>
        /// Same numeric filter for the unloading amount.
        /// </summary>
        private void txtUNLOADING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUNLOADING.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        /// <summary>
        /// Unloading is the per-bag unloading rate times bags. For example, 2 per bag with 400 bags
        /// gives 800.00, and an empty rate gives 0.00.
        /// </summary>
        private void txtUNLOADING_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPUNLOADING.Text.Trim()))
            {
                txtUNLOADING.Text = "0.00";
            }
            else
            {
                txtUNLOADING.Text =((Convert.ToDouble(txtPUNLOADING.Text.Trim()))*Convert.ToDouble(txtBAG.Text.Trim())).ToString("0.00");
            }
        }
        /// <summary>
        /// Same numeric filter for toll. The box is hidden with TabStop off, so it normally keeps
        /// 0.00.
        /// </summary>
        private void txtTOLL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTOLL.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        /// <summary>
        /// An empty toll becomes 0.00 so the gross sum can parse it.
        /// </summary>
        private void txtTOLL_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTOLL.Text.Trim()))
            {
                txtTOLL.Text = "0.00";
            }
        }
        /// <summary>
        /// Gross amount is unloading plus loading plus toll plus fair. An empty fair is set to 0.00
        /// first. For example, 800 + 1000 + 0 + 2400 gives 4200.00.
        /// </summary>
        private void txtFAIR_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFAIR.Text.Trim()))
            {
                txtFAIR.Text = "0.00";
                txtGAMOUNT.Text = (((Convert.ToDouble(txtUNLOADING.Text.Trim()) + Convert.ToDouble(txtLOADING.Text.Trim()) + Convert.ToDouble(txtTOLL.Text.Trim())) + Convert.ToDouble(txtFAIR.Text.Trim()))).ToString("0.00");
            }
            else
            {
                txtGAMOUNT.Text = (((Convert.ToDouble(txtUNLOADING.Text.Trim()) + Convert.ToDouble(txtLOADING.Text.Trim()) + Convert.ToDouble(txtTOLL.Text.Trim())) + Convert.ToDouble(txtFAIR.Text.Trim()))).ToString("0.00");
            }
        }
        /// <summary>
        /// Same numeric filter for the fair amount.
        /// </summary>
        private void txtFAIR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFAIR.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        /// <summary>
        /// Same numeric filter for the TDS percentage.
        /// </summary>
        private void txtTDSPER_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtTDSPER.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        /// <summary>
        /// Applies TDS to the bill and to each grid row. Leaving the box empty sets zero TDS
        /// everywhere. When a grand total exists, each amount is computed from the percentage. With
        /// an empty grand total and a percentage entered, nothing changes.
        /// </summary>
        private void txtTDSPER_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTDSPER.Text.Trim()))
            {
                // Zero TDS makes each row's total equal its gross, and the bill total equal the
                // grand total box.
                txtTDSPER.Text = "0";
                txtTDSAMT.Text = "0";
                txtTAMOUNT.Text = txtGTOTAL.Text.Trim();
                for (int i = 0; i < dgvCHALLAN.Rows.Count; i++)
                {
                    dgvCHALLAN.Rows[i].Cells[15].Value = txtTDSPER.Text.Trim();
                    dgvCHALLAN.Rows[i].Cells[16].Value = txtTDSAMT.Text.Trim();
                    dgvCHALLAN.Rows[i].Cells[17].Value = dgvCHALLAN.Rows[i].Cells[14].Value.ToString();
                }
            }
            else if (!string.IsNullOrEmpty(txtGTOTAL.Text.Trim()))
            {
                // For example, a grand total of 4200 at 2 percent gives a TDS of 84.00 and a total
                // of 4116.00.
                txtTDSAMT.Text = (((Convert.ToDouble(txtGTOTAL.Text.Trim())) * (Convert.ToDouble(txtTDSPER.Text.Trim()))) / 100).ToString("0.00");
                txtTAMOUNT.Text = ((Convert.ToDouble(txtGTOTAL.Text.Trim()) - Convert.ToDouble(txtTDSAMT.Text.Trim()))).ToString("0.00");
                for (int i = 0; i < dgvCHALLAN.Rows.Count; i++)
                {
                    dgvCHALLAN.Rows[i].Cells[15].Value = txtTDSPER.Text.Trim();
                    // Each row's TDS comes from its own gross and is rounded to two decimals on
                    // its own. The row figures therefore need not add up to the bill figure to the
                    // last cent.
                    dgvCHALLAN.Rows[i].Cells[16].Value = ((Convert.ToDouble(dgvCHALLAN.Rows[i].Cells[14].Value.ToString()) * (Convert.ToDouble(txtTDSPER.Text.Trim()))) / 100).ToString("0.00");
                    dgvCHALLAN.Rows[i].Cells[17].Value = ((Convert.ToDouble(dgvCHALLAN.Rows[i].Cells[14].Value.ToString()) - Convert.ToDouble(dgvCHALLAN.Rows[i].Cells[16].Value.ToString()))).ToString("0.00");
                }
            }

        }
        /// <summary>
        /// Both the button losing the check and the one gaining it raise CheckedChanged, so one
        /// switch runs a reset twice. Setting the combo to NEW fires its own handler only if it was
        /// not NEW already.
        /// </summary>
        private void rbtnTBILL_CheckedChanged(object sender, EventArgs e)
        {
            cmbOPERATION.Text = "NEW";
            GETGRESET();
            dateCHALLANENTRY.Focus();
        }
        /// <summary>
        /// Same reset as the other bill type buttons.
        /// </summary>
        private void rbtnOBILL_CheckedChanged(object sender, EventArgs e)
        {
            cmbOPERATION.Text = "NEW";
            GETGRESET();
            dateCHALLANENTRY.Focus();
        }
        /// <summary>
        /// In MODIFY, each change to the bill number box reruns the lookup, one keystroke at a
        /// time. The stored bill appears once the typed text matches it exactly for this type and
        /// session. Any text with no match clears the grid through GETMRESET.
        /// </summary>
        private void txtBILLNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbOPERATION.Text.Trim().Equals("MODIFY"))
                {
                    if (rbtnTBILL.Checked)
                    {
                        tb = "TBILL";
                    }
                    else if (rbtnIFBILL.Checked)
                    {
                        tb = "IFBILL";
                    }
                    else if (rbtnOBILL.Checked)
                    {
                        tb = "OBILL";
                    }
                    else if (rbtnLBILL.Checked)
                    {
                        tb = "LBILL";
                    }
                    else if (rbtnBBILL.Checked)
                    {
                        tb = "BBILL";
                    }
                    else if (rbtnWBILL.Checked)
                    {
                        tb = "WBILL";
                    }
                    else
                    {
                        tb = "SBILL";
                    }
                    // BILLDATE, CONSIGNOR and CONSIGNEE fill the header boxes. The grid shows only
                    // the columns mapped below.
                    string sql = "select BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,BKG,VEHICLEOWNER,CONSIGNOR,CONSIGNEE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                    da = new SqlDataAdapter(sql, con);
                    da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", tb);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        //ASSIGN DATATABLE TO DATAGRIDVIEW
                        dgvCHALLAN.AutoGenerateColumns = false;
                        // Each designer column is renamed and tied by DataPropertyName to a field,
                        // by position. AutoGenerateColumns off keeps the extra header fields out
                        // of the grid. The names let btnADD address the table's columns.
                        dgvCHALLAN.Columns[0].Name = "CHALLANDATE";
                        dgvCHALLAN.Columns[0].DataPropertyName = "CHALLANDATE";
                        dgvCHALLAN.Columns[1].Name = "VEHICLENO";
                        dgvCHALLAN.Columns[1].DataPropertyName = "VEHICLENO";
                        dgvCHALLAN.Columns[2].Name = "CHALLANNO";
                        dgvCHALLAN.Columns[2].DataPropertyName = "CHALLANNO";
                        dgvCHALLAN.Columns[3].Name = "FROMLOCATION";
                        dgvCHALLAN.Columns[3].DataPropertyName = "FROMLOCATION";
                        dgvCHALLAN.Columns[4].Name = "TOLOCATION";
                        dgvCHALLAN.Columns[4].DataPropertyName = "TOLOCATION";
                        dgvCHALLAN.Columns[5].Name = "PARTICULAR";
                        dgvCHALLAN.Columns[5].DataPropertyName = "PARTICULAR";
                        dgvCHALLAN.Columns[6].Name = "BAG";
                        dgvCHALLAN.Columns[6].DataPropertyName = "BAG";
                        dgvCHALLAN.Columns[7].Name = "MT";
                        dgvCHALLAN.Columns[7].DataPropertyName = "MT";
                        dgvCHALLAN.Columns[8].Name = "KM";
                        dgvCHALLAN.Columns[8].DataPropertyName = "KM";
                        dgvCHALLAN.Columns[9].Name = "FAMOUNT";
                        dgvCHALLAN.Columns[9].DataPropertyName = "FAMOUNT";
                        dgvCHALLAN.Columns[10].Name = "LOADING";
                        dgvCHALLAN.Columns[10].DataPropertyName = "LOADING";
                        dgvCHALLAN.Columns[11].Name = "UNLOADING";
                        dgvCHALLAN.Columns[11].DataPropertyName = "UNLOADING";
                        dgvCHALLAN.Columns[12].Name = "TOLL";
                        dgvCHALLAN.Columns[12].DataPropertyName = "TOLL";
                        dgvCHALLAN.Columns[13].Name = "FAIR";
                        dgvCHALLAN.Columns[13].DataPropertyName = "FAIR";
                        dgvCHALLAN.Columns[14].Name = "GAMOUNT";
                        dgvCHALLAN.Columns[14].DataPropertyName = "GAMOUNT";
                        dgvCHALLAN.Columns[15].Name = "TDSPER";
                        dgvCHALLAN.Columns[15].DataPropertyName = "TDSPER";
                        dgvCHALLAN.Columns[16].Name = "TDSAMT";
                        dgvCHALLAN.Columns[16].DataPropertyName = "TDSAMT";
                        dgvCHALLAN.Columns[17].Name = "TAMOUNT";
                        dgvCHALLAN.Columns[17].DataPropertyName = "TAMOUNT";
                        dgvCHALLAN.Columns[18].Name = "BKG";
                        dgvCHALLAN.Columns[18].DataPropertyName = "BKG";
                        dgvCHALLAN.Columns[19].Name = "VEHICLEOWNER";
                        dgvCHALLAN.Columns[19].DataPropertyName = "VEHICLEOWNER";
                        // From here on, the grid is bound to this table, so btnADD adds rows to
                        // the table and GETRESET must unbind before clearing.
                        dgvCHALLAN.DataSource = dt;
                        dgvCHALLAN.ClearSelection();
                        GETGSELECT();
                        // The bill date, consignee and consignor come from the first stored row.
                        // SAVE wrote the same values to every row of the bill.
                        dateCHALLANENTRY.Value = Convert.ToDateTime((dt.Rows[0]["BILLDATE"].ToString()));
                        txtCONSIGNEE.Text = dt.Rows[0]["CONSIGNEE"].ToString();
                        txtCONSIGNOR.Text = dt.Rows[0]["CONSIGNOR"].ToString();
                        GETGTCOUNT();
                        GETTOTAL();
                    }
                    else
                    {
                        GETMRESET();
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
        //RESET BILL NO. MODIFY
        private void GETMRESET()
        {
            // Clears a MODIFY form when the typed number matches no stored bill. The bill number,
            // vehicle, challan number, consignor and consignee boxes keep their text.
            if (cmbOPERATION.Text.Trim().Equals("MODIFY"))
            {
                dgvCHALLAN.DataSource = null;
                dgvCHALLAN.Rows.Clear();
                txtPARTICULAR.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtKM.Text = "";
                txtPKM.Text = "";
                txtPLOADING.Text = "";
                txtPUNLOADING.Text = "";
                txtFAMOUNT.Text = "";
                txtFAIR.Text = "";
                txtLOADING.Text = "";
                txtUNLOADING.Text = "";
                // As in GETDRESET, toll goes to 0.00, not empty, because the gross sum parses it.
                txtTOLL.Text = "0.00";
                txtGAMOUNT.Text = "";
                txtTDSPER.Text = "";
                txtTDSAMT.Text = "";
                txtTAMOUNT.Text = "";
                txtGTOTAL.Text = "";
                txtNCHALLAN.Text = "";
                dateCHALLANENTRY.Text = (DateTime.Now.ToString("dd MMMM yyyy"));
            }
        }
        /// <summary>
        /// Same action as the F10 key.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            GETPRINT();
        }
        /// <summary>
        /// Prints or previews the stored rows of the bill in the box. It reads the database, not
        /// the grid, so lines that are not yet saved do not appear. It is called after every save
        /// and from F10 and the tool strip.
        /// </summary>
        private void GETPRINT()
        {
            if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
            {
                MessageBox.Show("BILL NO. SHOULDN'T EMPTY");
                txtBILLNO.Focus();
            }
            else
            {
                if (rbtnTBILL.Checked)
                {
                    tb = "TBILL";
                }
                else if (rbtnIFBILL.Checked)
                {
                    tb = "IFBILL";
                }
                else if (rbtnOBILL.Checked)
                {
                    tb = "OBILL";
                }
                else if (rbtnLBILL.Checked)
                {
                    tb = "LBILL";
                }
                else if (rbtnBBILL.Checked)
                {
                    tb = "BBILL";
                }
                else if (rbtnWBILL.Checked)
                {
                    tb = "WBILL";
                }
                else
                {
                    tb = "SBILL";
                }
                // Yes prints straight to the printer, and No opens the preview form. There is no
                // cancel choice.
                if (MessageBox.Show("DO YOU WANT TO PRINT OR SHOW..PRESS YES OR PRINT NO FOR SHOW", "PRINT/SHOW INFORMATION", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // Each branch loads the same report file and sets the same two parameters. The
                    // BBILL query is the only one that adds consignee and consignor.
                    if (tb == "TBILL" || tb == "OBILL" || tb == "SBILL")
                    {
                        // The firm name comes from the first organization row with User_Level 'T',
                        // and is empty when there is none.
                        string sqlOrg = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                        da = new SqlDataAdapter(sqlOrg, con);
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
                        // The stored rows are selected by bill number, session and type, so the
                        // type must match the one used when the bill was saved.
                        string sqlIFBill = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                        da = new SqlDataAdapter(sqlIFBill, con);
                        da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", tb);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\TRANSPORTREPORTS\\TBILLREPORT.rpt");
                         cryRpt.SetDataSource(dt);
                         cryRpt.SetParameterValue("TBILLTEXT", tbilltext);
                        cryRpt.SetParameterValue("FIRM", orgname);
                        // A new PrintDocument's PrinterSettings start on the system default
                        // printer, so the report prints there.
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                        // Prints copies copies, collated. A start and end page of 0 print every
                        // page of the report.
                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                        // The report is closed and disposed after printing, so each print loads
                        // the file again.
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                    else if (tb == "IFBILL")
                    {
                        // Same steps as the branch above, for IFBILL.
                        string sqlOrg = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                        da = new SqlDataAdapter(sqlOrg, con);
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
                        string sqlIFBill = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                        da = new SqlDataAdapter(sqlIFBill, con);
                        da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", tb);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\TRANSPORTREPORTS\\TBILLREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("TBILLTEXT", tbilltext);
                        cryRpt.SetParameterValue("FIRM", orgname);
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                    else if (tb == "BBILL")
                    {
                        // Same firm name lookup for the BBILL branch.
                        string sqlOrg = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                        da = new SqlDataAdapter(sqlOrg, con);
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
                        // Unlike the other branches, this query also returns CONSIGNEE and
                        // CONSIGNOR for the report.
                        string sqlIFBill = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE,CONSIGNEE,CONSIGNOR from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                        da = new SqlDataAdapter(sqlIFBill, con);
                        da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", tb);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\TRANSPORTREPORTS\\TBILLREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("TBILLTEXT", tbilltext);
                        cryRpt.SetParameterValue("FIRM", orgname);
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                    else if (tb == "WBILL")
                    {
                        // Same steps again, for WBILL.
                        string sqlOrg = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                        da = new SqlDataAdapter(sqlOrg, con);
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
                        string sqlIFBill = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                        da = new SqlDataAdapter(sqlIFBill, con);
                        da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", tb);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\TRANSPORTREPORTS\\TBILLREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("TBILLTEXT", tbilltext);
                        cryRpt.SetParameterValue("FIRM", orgname);
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                    else
                    {
                        // LBILL, and any code not named above, takes this branch.
                        string sqlOrg = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                        da = new SqlDataAdapter(sqlOrg, con);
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
                        string sqlIFBill = "select BILLNO,BILLDATE,CHALLANNO,CHALLANDATE,VEHICLENO,PARTICULAR,FROMLOCATION,TOLOCATION,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,TOLL,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,SESSION,ENTRYTYPE from TELRONO_CHALLAN where BILLNO=@BILLNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                        da = new SqlDataAdapter(sqlIFBill, con);
                        da.SelectCommand.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                        da.SelectCommand.Parameters.AddWithValue("@ENTRYTYPE", tb);
                        dt = new DataTable();
                        da.Fill(dt);
                        CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        cryRpt.Load("C:\\TRANSPORTREPORTS\\TBILLREPORT.rpt");
                        cryRpt.SetDataSource(dt);
                        cryRpt.SetParameterValue("TBILLTEXT", tbilltext);
                        cryRpt.SetParameterValue("FIRM", orgname);
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        cryRpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                        cryRpt.PrintToPrinter(copies, true, 0, 0);
                        cryRpt.Close();
                        cryRpt.Dispose();
                    }
                }
                else
                {
                    // The preview form is shown modelessly, so this form stays usable while it is
                    // open.
                    REPORT.CHALLANFORM frm2 = new REPORT.CHALLANFORM();
                    // DATA receives the header text, the bill number box itself, the session and
                    // the type code before the form is shown.
                    delPASSCHALLAN delPC = new delPASSCHALLAN(frm2.DATA);
                    delPC(tbilltext, txtBILLNO, session, tb);
                    frm2.Show();
                }
            }
        }
        //UPDATE CHALLAN ON GRID
        private void dgvCHALLAN_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opened by clicks that GridRow.HeaderClick routes here. Yes copies the current row
            // into the entry boxes for editing, which ADD then writes back over the same row. No
            // deletes the row exactly as ROWSELECTION does. Cancel does nothing.
            try
            {
                if (rbtnTBILL.Checked)
                {
                    tb = "TBILL";
                }
                else if (rbtnIFBILL.Checked)
                {
                    tb = "IFBILL";
                }
                else if (rbtnOBILL.Checked)
                {
                    tb = "OBILL";
                }
                else if (rbtnLBILL.Checked)
                {
                    tb = "LBILL";
                }
                else if (rbtnBBILL.Checked)
                {
                    tb = "BBILL";
                }
                else if (rbtnWBILL.Checked)
                {
                    tb = "WBILL";
                }
                else
                {
                    tb = "SBILL";
                }
                DialogResult dr = MessageBox.Show("What you want to do ?Press Yes for Modify, Press No for Delete and Cancel for Cancel", "Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    int rowSelect = -1;

                    rowSelect = dgvCHALLAN.CurrentCell.RowIndex;
                    // Cell 0 holds a dd/MM/yyyy string for typed rows and a date for loaded rows.
                    // Its FormattedValue is parsed with the current culture.
                    dateCHALLAN.Value = Convert.ToDateTime(dgvCHALLAN.Rows[rowSelect].Cells[0].FormattedValue.ToString());
                    txtVECHILENO.Text = dgvCHALLAN.Rows[rowSelect].Cells[1].FormattedValue.ToString();
                    txtVOWNER.Text = dgvCHALLAN.Rows[rowSelect].Cells[19].FormattedValue.ToString();
                    txtCHALLANNO.Text = dgvCHALLAN.Rows[rowSelect].Cells[2].FormattedValue.ToString();
                    txtFROM.Text = dgvCHALLAN.Rows[rowSelect].Cells[3].FormattedValue.ToString();
                    txtTO.Text = dgvCHALLAN.Rows[rowSelect].Cells[4].FormattedValue.ToString();
                    txtPARTICULAR.Text = dgvCHALLAN.Rows[rowSelect].Cells[5].FormattedValue.ToString();
                    txtBKG.Text = dgvCHALLAN.Rows[rowSelect].Cells[18].FormattedValue.ToString();
                    txtBAG.Text = dgvCHALLAN.Rows[rowSelect].Cells[6].FormattedValue.ToString();
                    txtMT.Text = dgvCHALLAN.Rows[rowSelect].Cells[7].FormattedValue.ToString();
                    txtKM.Text = dgvCHALLAN.Rows[rowSelect].Cells[8].FormattedValue.ToString();
                    txtFAMOUNT.Text = dgvCHALLAN.Rows[rowSelect].Cells[9].FormattedValue.ToString();
                    // The per-bag loading rate is recovered by dividing the stored loading amount
                    // by the bag count. For example, 1000 over 400 bags gives 2.50. A bag count
                    // that is empty or exactly 0 gives a rate of 0.
                    if(string.IsNullOrEmpty(txtBAG.Text.Trim())||txtBAG.Text.Trim().Equals("0"))
                    {
                        txtPLOADING.Text = "0";
                    }
                    else
                    {
                        txtPLOADING.Text = ((Convert.ToDouble(dgvCHALLAN.Rows[rowSelect].Cells[10].FormattedValue.ToString()))/(Convert.ToDouble(txtBAG.Text.Trim()))).ToString("0.00");
                    }
                    if (string.IsNullOrEmpty(txtBAG.Text.Trim()) || txtBAG.Text.Trim().Equals("0"))
                    {
                        txtPUNLOADING.Text = "0";
                    }
                    else
                    {
                        txtPUNLOADING.Text = ((Convert.ToDouble(dgvCHALLAN.Rows[rowSelect].Cells[11].FormattedValue.ToString())) / (Convert.ToDouble(txtBAG.Text.Trim()))).ToString("0.00");
                    }
                    // The amounts are copied as stored, so they stay unchanged unless the user
                    // leaves their boxes and the handlers recompute them. txtPKM is not refilled,
                    // so leaving the per-MT box applies whatever rate txtPKM holds.
                    txtLOADING.Text = dgvCHALLAN.Rows[rowSelect].Cells[10].FormattedValue.ToString();
                    txtUNLOADING.Text = dgvCHALLAN.Rows[rowSelect].Cells[11].FormattedValue.ToString();
                    txtTOLL.Text = dgvCHALLAN.Rows[rowSelect].Cells[12].FormattedValue.ToString();
                    txtFAIR.Text = dgvCHALLAN.Rows[rowSelect].Cells[13].FormattedValue.ToString();
                    txtGAMOUNT.Text = dgvCHALLAN.Rows[rowSelect].Cells[14].FormattedValue.ToString();
                    txtVECHILENO.Focus();
                }
                // The delete path matches ROWSELECTION line for line, including the immediate
                // database delete in MODIFY.
                if (dr == DialogResult.No)
                {
                    int rowSelect = -1;
                    if (cmbOPERATION.Text.Trim().Equals("NEW"))
                    {
                        rowSelect = dgvCHALLAN.CurrentCell.RowIndex;
                        if (rowSelect != -1)
                        {
                            dgvCHALLAN.Rows.RemoveAt(rowSelect);
                        }
                        GETGSELECT();
                        GETGTCOUNT();
                        GETTOTAL();
                        txtCHALLANNO.Focus();
                    }
                    if (cmbOPERATION.Text.Trim().Equals("MODIFY"))
                    {
                        rowSelect = dgvCHALLAN.CurrentCell.RowIndex;
                        if (rowSelect != -1)
                        {


                            // Checks whether the row's challan is stored under the current bill,
                            // type and session.
                            con.Open();
                            string chkIFBILLD = "select PARTICULAR from TELRONO_CHALLAN where BILLNO=@BILLNO and CHALLANNO=@CHALLANNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                            cmd = new SqlCommand(chkIFBILLD, con);
                            cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[rowSelect].Cells[2].Value.ToString());
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                            SqlDataReader dr1 = cmd.ExecuteReader();
                            bool exists = (dr1 != null) && (dr1.HasRows);
                            con.Close();
                            // A stored challan has its gate pass reset to 'N' when one exists, and
                            // is deleted from the table before leaving the grid.
                            if (exists)
                            {
                                string chkCBILLS = "select ChallanBill from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                                da = new SqlDataAdapter(chkCBILLS, con);
                                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[rowSelect].Cells[2].FormattedValue.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    string cmdCBILLS = "update TELRONO_GATEPASS set ChallanBill=@ChallanBill where ChallanNo=@ChallanNo and Session=@Session";
                                    cmd = new SqlCommand(cmdCBILLS, con);
                                    cmd.Parameters.AddWithValue("@ChallanBill", "N");
                                    cmd.Parameters.AddWithValue("@ChallanNo", dgvCHALLAN.Rows[rowSelect].Cells[2].FormattedValue.ToString());
                                    cmd.Parameters.AddWithValue("@Session", session);
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }
                                string cmdIFBILL = "delete from TELRONO_CHALLAN where BILLNO=@BILLNO and CHALLANNO=@CHALLANNO and SESSION=@SESSION and ENTRYTYPE=@ENTRYTYPE";
                                cmd = new SqlCommand(cmdIFBILL, con);
                                cmd.Parameters.AddWithValue("@BILLNO", txtBILLNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@CHALLANNO", dgvCHALLAN.Rows[rowSelect].Cells[2].Value.ToString());
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                cmd.Parameters.AddWithValue("@ENTRYTYPE", tb);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                                GridRow.Remove(dgvCHALLAN, rowSelect);
                            }
                            else
                            {
                                GridRow.Remove(dgvCHALLAN, rowSelect);
                            }
                            GETGSELECT();
                            GETGTCOUNT();
                            GETTOTAL();
                            txtCHALLANNO.Focus();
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
        /// <summary>
        /// Blocks Delete and Backspace, so the operation text cannot be edited away from NEW or
        /// MODIFY.
        /// </summary>
        private void cmbOPERATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Swallows every typed character. The operation can change only by choosing a list item or
        /// by code.
        /// </summary>
        private void cmbOPERATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        //SETTING KM FROM ROUTE FORM
        private void txtTO_Leave(object sender, EventArgs e)
        {
            try
            {
                // Looks up the route between the two typed locations, matched exactly, for
                // distance, the per-MT rate and the per-bag loading and unloading rates. Later
                // Leave handlers use these to price the challan.
                string sqlFROMMT = "select DISTANCE,FAIR,LOADING,UNLOADING from TELRONO_ROUTE where FROMLOCATION=@FROMLOCATION and TOLOCATION=@TOLOCATION";
                da = new SqlDataAdapter(sqlFROMMT, con);
                da.SelectCommand.Parameters.AddWithValue("@FROMLOCATION", txtFROM.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@TOLOCATION", txtTO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds);
                // Only the first route row is used when several match the same pair.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    txtKM.Text = ds.Tables[0].Rows[0]["DISTANCE"].ToString();
                    txtPKM.Text = ds.Tables[0].Rows[0]["FAIR"].ToString();
                    txtPLOADING.Text = ds.Tables[0].Rows[0]["LOADING"].ToString();
                    txtPUNLOADING.Text = ds.Tables[0].Rows[0]["UNLOADING"].ToString();
                }
                else
                {
                    // With no route, the distance, the rate box and the loading and unloading
                    // amounts are cleared. The per-bag rate boxes keep their previous values.
                    txtKM.Text = "";
                    txtPKM.Text = "";
                    txtLOADING.Text = "";
                    txtUNLOADING.Text = "";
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
        //SETTING DATA FROM GATEPASS
        private void txtCHALLANNO_Leave(object sender, EventArgs e)
        {
            // Fills the challan line from its gate pass. A bill number must be present first. A
            // challan stored on another bill is refused, and a new challan must have a gate pass
            // that is not yet claimed.
            try
            {
                // In NEW the bill number box is disabled, so the Focus call cannot move focus into
                // it. The tooltip still shows.
                if (string.IsNullOrEmpty(txtBILLNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("BILL NO. SHOULD NOT EMPTY", txtBILLNO);
                    txtBILLNO.Focus();
                }
                else if (!string.IsNullOrEmpty(txtCHALLANNO.Text.Trim()))
                {
                    //CHECK IN EXISTING DB
                    con.Open();
                    // A challan number may sit on only one bill per session, whatever the bill
                    // type. If it is already on the bill being edited, its gate pass details are
                    // loaded again. If it is on a different bill, it is refused, that bill's
                    // number is shown and the box is emptied, so ADD refuses it too.
                    string sqlExist = "select BILLNO from TELRONO_CHALLAN where ChallanNo=@ChallanNo and Session=@Session";
                    // This query only tests whether any challan row exists. The same query then
                    // runs again below to read which bill holds it.
                    cmd = new SqlCommand(sqlExist, con);
                    cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLANNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    reader = cmd.ExecuteReader();
                    bool exists = (reader != null) && (reader.HasRows);
                    con.Close();
                    if (exists)
                    {
                        // The first returned row's BILLNO decides the case, and is compared with
                        // the trimmed bill number box.
                        string chkIFBill = "select BILLNO from TELRONO_CHALLAN where ChallanNo=@ChallanNo and Session=@Session";
                        da = new SqlDataAdapter(chkIFBill, con);
                        da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtCHALLANNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            gbillno = ds.Tables[0].Rows[0]["BILLNO"].ToString();
                            if (gbillno.Equals(txtBILLNO.Text.Trim()))
                            {
                                // Gate pass rows whose EntryType contains the text WOC are not
                                // loaded. When no such gate pass exists, the boxes keep what the
                                // user typed.
                                string sqlIFBill = "select DateChallan,VehicleNo,Particular,FromLocation,ToLocation,BKG,BAG,MT,VehicleOwner from TELRONO_GATEPASS where ChallanNo=@ChallanNo AND (EntryType NOT LIKE '%WOC%') and Session=@Session";
                                da = new SqlDataAdapter(sqlIFBill, con);
                                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtCHALLANNO.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                ds = new DataSet();
                                da.Fill(ds);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // Setting Text in code does not fire Leave. The route rates,
                                    // KM and amounts are filled only when the user tabs through
                                    // the TO and later boxes.
                                    dateCHALLAN.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["DateChallan"].ToString());
                                    txtVECHILENO.Text = ds.Tables[0].Rows[0]["VehicleNo"].ToString();
                                    txtVOWNER.Text = ds.Tables[0].Rows[0]["VehicleOwner"].ToString();
                                    txtFROM.Text = ds.Tables[0].Rows[0]["FromLocation"].ToString();
                                    txtTO.Text = ds.Tables[0].Rows[0]["ToLocation"].ToString();
                                    txtPARTICULAR.Text = ds.Tables[0].Rows[0]["Particular"].ToString();
                                    txtBKG.Text = ds.Tables[0].Rows[0]["BKG"].ToString();
                                    txtBAG.Text = ds.Tables[0].Rows[0]["BAG"].ToString();
                                    txtMT.Text = ds.Tables[0].Rows[0]["MT"].ToString();
                                }
                            }
                            else
                            {
                                MessageBox.Show("CHALLAN NO. ALREADY EXIST IN BILL NO.  -- " + gbillno);
                                txtCHALLANNO.Text = "";
                                txtCHALLANNO.Focus();

                            }
                        }
                    }
                    else
                    {
                        // The UCLAIM <> 'Y' filter also drops rows where UCLAIM is NULL, because a
                        // comparison with NULL is not true in SQL. The same WOC exclusion applies.
                        string sqlCBILL = "select DateChallan,VehicleNo,Particular,FromLocation,ToLocation,BKG,BAG,MT,VehicleOwner from TELRONO_GATEPASS where ChallanNo=@ChallanNo AND (EntryType NOT LIKE '%WOC%') and UCLAIM<>@UCLAIM and Session=@Session";
                        da = new SqlDataAdapter(sqlCBILL, con);
                        da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtCHALLANNO.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@UCLAIM", "Y");
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            dateCHALLAN.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["DateChallan"].ToString());
                            txtVECHILENO.Text = ds.Tables[0].Rows[0]["VehicleNo"].ToString();
                            txtVOWNER.Text = ds.Tables[0].Rows[0]["VehicleOwner"].ToString();
                            txtFROM.Text = ds.Tables[0].Rows[0]["FromLocation"].ToString();
                            txtTO.Text = ds.Tables[0].Rows[0]["ToLocation"].ToString();
                            txtPARTICULAR.Text = ds.Tables[0].Rows[0]["Particular"].ToString();
                            txtBKG.Text = ds.Tables[0].Rows[0]["BKG"].ToString();
                            txtBAG.Text = ds.Tables[0].Rows[0]["BAG"].ToString();
                            txtMT.Text = ds.Tables[0].Rows[0]["MT"].ToString();
                        }
                        else
                        {
                            // With no usable gate pass, the challan number is cleared, so ADD then
                            // stops at its empty challan number check.
                            MessageBox.Show("YOU CAN'T CLAIM THIS CHALLAN NO.");
                            txtCHALLANNO.Text = "";
                            txtCHALLANNO.Focus();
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
        /// <summary>
        /// Blocks typing in the grand total box, whose value comes only from GETTOTAL.
        /// </summary>
        private void txtGTOTAL_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Same reset as the other bill type buttons.
        /// </summary>
        private void rbtnIFBILL_CheckedChanged(object sender, EventArgs e)
        {
            cmbOPERATION.Text = "NEW";
            GETGRESET();
            dateCHALLANENTRY.Focus();
        }
        /// <summary>
        /// Any keypress in the bill number box hides the shared tooltip left by an earlier warning.
        /// </summary>
        private void txtBILLNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtBILLNO);
        }
        /// <summary>
        /// Same reset, for the loading bill type.
        /// </summary>
        private void rbtnLBILL_CheckedChanged(object sender, EventArgs e)
        {
            cmbOPERATION.Text = "NEW";
            GETGRESET();
            dateCHALLANENTRY.Focus();
        }
        /// <summary>
        /// Handler of rbtnBBILL. It runs the same reset as the other type buttons.
        /// </summary>
        private void rbtnBUILTY_CheckedChanged(object sender, EventArgs e)
        {
            cmbOPERATION.Text = "NEW";
            GETGRESET();
            dateCHALLANENTRY.Focus();
        }
        /// <summary>
        /// Same reset, for WBILL.
        /// </summary>
        private void rbtnWBILL_CheckedChanged(object sender, EventArgs e)
        {
            cmbOPERATION.Text = "NEW";
            GETGRESET();
            dateCHALLANENTRY.Focus();
        }
        /// <summary>
        /// Same numeric filter for the bag weight.
        /// </summary>
        private void txtBKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBKG.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }
        //BKG 
        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
            try
            {
                // Looks up the bag weight of the typed particular, matched exactly. The first
                // match fills txtBKG.
                string sqlBKG = "select PBKG from TELRONO_PARTICULAR where Particular=@Particular";
                da = new SqlDataAdapter(sqlBKG, con);
                da.SelectCommand.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                dsPBKG = new DataSet();
                da.Fill(dsPBKG,"TELRONO_PARTICULAR");
                if (dsPBKG.Tables["TELRONO_PARTICULAR"].Rows.Count > 0)
                {
                    txtBKG.Text = dsPBKG.Tables["TELRONO_PARTICULAR"].Rows[0]["PBKG"].ToString();
                }
                else
                {
                    // An unknown particular sets the weight to 0, not empty. txtBKG_Leave keeps
                    // it, and the MT computed on leaving the bag box becomes 0.00.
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
        /// An empty bag weight becomes 50. A value such as 0 is kept.
        /// </summary>
        private void txtBKG_Leave(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtBKG.Text.Trim()))
            {
                txtBKG.Text = "50";
            }
        }

        /// <summary>
        /// Same numeric filter for the route's per-MT rate.
        /// </summary>
        private void txtPKM_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPKM.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }

        /// <summary>
        /// Same numeric filter for the per-bag loading rate.
        /// </summary>
        private void txtPLOADING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPLOADING.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }

        /// <summary>
        /// Same numeric filter for the per-bag unloading rate.
        /// </summary>
        private void txtPUNLOADING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPUNLOADING.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.'))
                e.Handled = true;
        }

        /// <summary>
        /// An empty rate becomes 0, so txtFAMOUNT_Leave copies 0 into the per-MT box and computes a
        /// fair of 0.00.
        /// </summary>
        private void txtPKM_Leave(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtPKM.Text.Trim()))
            {
                txtPKM.Text = "0";
            }
        }

        /// <summary>
        /// An empty per-bag loading rate becomes 0. txtLOADING_Leave treats 0 as a rate and gives
        /// 0.00 for any bag count.
        /// </summary>
        private void txtPLOADING_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPLOADING.Text.Trim()))
            {
                txtPLOADING.Text = "0";
            }
        }

        /// <summary>
        /// An empty per-bag unloading rate becomes 0, which gives an unloading amount of 0.00.
        /// </summary>
        private void txtPUNLOADING_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPUNLOADING.Text.Trim()))
            {
                txtPUNLOADING.Text = "0";
            }
        }

        /// <summary>
        /// Same reset, for SBILL.
        /// </summary>
        private void rbtnSBILL_CheckedChanged(object sender, EventArgs e)
        {
            cmbOPERATION.Text = "NEW";
            GETGRESET();
            dateCHALLANENTRY.Focus();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components when disposing and the container is set, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their handlers. The tab order sets the
        /// pricing sequence: challan number, date, vehicle, from, to, particular, bag weight, bag,
        /// MT, KM, then the rate, per-MT amount, loading, unloading, fair, gross and ADD. Toll and
        /// the grand total are skipped. Each Leave handler uses the boxes filled before it.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.dateCHALLAN = new DateTimePicker();
            this.label2 = new Label();
            this.txtVECHILENO = new TextBox();
            this.label3 = new Label();
            this.txtCHALLANNO = new TextBox();
            this.label4 = new Label();
            this.txtFROM = new TextBox();
            this.label5 = new Label();
            this.txtTO = new TextBox();
            this.label6 = new Label();
            this.txtPARTICULAR = new TextBox();
            this.label7 = new Label();
            this.txtBAG = new TextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.txtMT = new TextBox();
            this.txtKM = new TextBox();
            this.txtFAMOUNT = new TextBox();
            this.label10 = new Label();
            this.txtLOADING = new TextBox();
            this.label11 = new Label();
            this.txtTOLL = new TextBox();
            this.label12 = new Label();
            this.txtFAIR = new TextBox();
            this.label13 = new Label();
            this.txtGAMOUNT = new TextBox();
            this.label14 = new Label();
            this.txtTDSPER = new TextBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.txtTDSAMT = new TextBox();
            this.label17 = new Label();
            this.txtTAMOUNT = new TextBox();
            this.label18 = new Label();
            this.panel1 = new Panel();
            this.txtUNLOADING = new TextBox();
            this.dateCHALLANENTRY = new DateTimePicker();
            this.label19 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.toolStripClose = new ToolStripButton();
            this.toolStripNew = new ToolStripButton();
            this.toolStripAlert = new ToolStripButton();
            this.toolStripPrint = new ToolStripButton();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.rbtnTBILL = new RadioButton();
            this.rbtnOBILL = new RadioButton();
            this.cmbOPERATION = new ComboBox();
            this.label20 = new Label();
            this.txtBILLNO = new TextBox();
            this.label21 = new Label();
            this.btnADD = new Button();
            this.btnCLOSE = new Button();
            this.btnDELETE = new Button();
            this.btnRESET = new Button();
            this.btnSAVE = new Button();
            this.panel4 = new Panel();
            this.label22 = new Label();
            this.txtGTOTAL = new TextBox();
            this.rbtnIFBILL = new RadioButton();
            this.dgvCHALLAN = new DataGridView();
            this.label23 = new Label();
            this.txtNCHALLAN = new TextBox();
            this.rbtnLBILL = new RadioButton();
            this.rbtnBBILL = new RadioButton();
            this.rbtnWBILL = new RadioButton();
            this.txtCONSIGNEE = new TextBox();
            this.label24 = new Label();
            this.txtCONSIGNOR = new TextBox();
            this.label25 = new Label();
            this.txtBKG = new TextBox();
            this.label26 = new Label();
            this.txtVOWNER = new TextBox();
            this.label27 = new Label();
            this.txtPKM = new TextBox();
            this.txtPLOADING = new TextBox();
            this.txtPUNLOADING = new TextBox();
            this.rbtnSBILL = new RadioButton();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column18 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column11 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column13 = new DataGridViewTextBoxColumn();
            this.Column17 = new DataGridViewTextBoxColumn();
            this.Column14 = new DataGridViewTextBoxColumn();
            this.Column15 = new DataGridViewTextBoxColumn();
            this.Column16 = new DataGridViewTextBoxColumn();
            this.Column19 = new DataGridViewTextBoxColumn();
            this.Column20 = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvCHALLAN)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(176, 106);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "DATE";
            // 
            // dateCHALLAN
            // 
            this.dateCHALLAN.CustomFormat = "dd MMMM yyyy";
            this.dateCHALLAN.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateCHALLAN.Format = DateTimePickerFormat.Custom;
            this.dateCHALLAN.Location = new Point(180, 128);
            this.dateCHALLAN.Name = "dateCHALLAN";
            this.dateCHALLAN.Size = new Size(178, 26);
            this.dateCHALLAN.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(355, 106);
            this.label2.Name = "label2";
            this.label2.Size = new Size(103, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "VEHICLE NO.";
            // 
            // txtVECHILENO
            // 
            this.txtVECHILENO.CharacterCasing = CharacterCasing.Upper;
            this.txtVECHILENO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVECHILENO.Location = new Point(359, 128);
            this.txtVECHILENO.MaxLength = 45;
            this.txtVECHILENO.Name = "txtVECHILENO";
            this.txtVECHILENO.Size = new Size(126, 27);
            this.txtVECHILENO.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(11, 105);
            this.label3.Name = "label3";
            this.label3.Size = new Size(109, 19);
            this.label3.TabIndex = 4;
            this.label3.Text = "CHALLAN NO.";
            // 
            // txtCHALLANNO
            // 
            this.txtCHALLANNO.CharacterCasing = CharacterCasing.Upper;
            this.txtCHALLANNO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCHALLANNO.Location = new Point(15, 127);
            this.txtCHALLANNO.MaxLength = 25;
            this.txtCHALLANNO.Name = "txtCHALLANNO";
            this.txtCHALLANNO.Size = new Size(164, 27);
            this.txtCHALLANNO.TabIndex = 2;
            this.txtCHALLANNO.Leave += new EventHandler(this.txtCHALLANNO_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(11, 156);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "FROM";
            // 
            // txtFROM
            // 
            this.txtFROM.CharacterCasing = CharacterCasing.Upper;
            this.txtFROM.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFROM.Location = new Point(15, 178);
            this.txtFROM.MaxLength = 45;
            this.txtFROM.Name = "txtFROM";
            this.txtFROM.Size = new Size(164, 27);
            this.txtFROM.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(176, 156);
            this.label5.Name = "label5";
            this.label5.Size = new Size(30, 19);
            this.label5.TabIndex = 8;
            this.label5.Text = "TO";
            // 
            // txtTO
            // 
            this.txtTO.CharacterCasing = CharacterCasing.Upper;
            this.txtTO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTO.Location = new Point(180, 178);
            this.txtTO.MaxLength = 45;
            this.txtTO.Name = "txtTO";
            this.txtTO.Size = new Size(164, 27);
            this.txtTO.TabIndex = 7;
            this.txtTO.Leave += new EventHandler(this.txtTO_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(11, 211);
            this.label6.Name = "label6";
            this.label6.Size = new Size(104, 19);
            this.label6.TabIndex = 10;
            this.label6.Text = "PARTICULAR";
            // 
            // txtPARTICULAR
            // 
            this.txtPARTICULAR.CharacterCasing = CharacterCasing.Upper;
            this.txtPARTICULAR.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPARTICULAR.Location = new Point(15, 233);
            this.txtPARTICULAR.MaxLength = 45;
            this.txtPARTICULAR.Name = "txtPARTICULAR";
            this.txtPARTICULAR.Size = new Size(335, 26);
            this.txtPARTICULAR.TabIndex = 8;
            this.txtPARTICULAR.Leave += new EventHandler(this.txtPARTICULAR_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(478, 211);
            this.label7.Name = "label7";
            this.label7.Size = new Size(39, 19);
            this.label7.TabIndex = 12;
            this.label7.Text = "BAG";
            // 
            // txtBAG
            // 
            this.txtBAG.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBAG.Location = new Point(482, 233);
            this.txtBAG.MaxLength = 25;
            this.txtBAG.Name = "txtBAG";
            this.txtBAG.Size = new Size(132, 27);
            this.txtBAG.TabIndex = 10;
            this.txtBAG.TextAlign = HorizontalAlignment.Right;
            this.txtBAG.KeyPress += new KeyPressEventHandler(this.txtBAG_KeyPress);
            this.txtBAG.Leave += new EventHandler(this.txtBAG_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(611, 211);
            this.label8.Name = "label8";
            this.label8.Size = new Size(39, 19);
            this.label8.TabIndex = 14;
            this.label8.Text = "M.T.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(744, 211);
            this.label9.Name = "label9";
            this.label9.Size = new Size(38, 19);
            this.label9.TabIndex = 15;
            this.label9.Text = "KM.";
            // 
            // txtMT
            // 
            this.txtMT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMT.Location = new Point(615, 233);
            this.txtMT.MaxLength = 25;
            this.txtMT.Name = "txtMT";
            this.txtMT.Size = new Size(132, 27);
            this.txtMT.TabIndex = 11;
            this.txtMT.TextAlign = HorizontalAlignment.Right;
            this.txtMT.KeyPress += new KeyPressEventHandler(this.txtMT_KeyPress);
            // 
            // txtKM
            // 
            this.txtKM.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtKM.Location = new Point(748, 233);
            this.txtKM.MaxLength = 25;
            this.txtKM.Name = "txtKM";
            this.txtKM.Size = new Size(95, 27);
            this.txtKM.TabIndex = 12;
            this.txtKM.TextAlign = HorizontalAlignment.Right;
            // 
            // txtFAMOUNT
            // 
            this.txtFAMOUNT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFAMOUNT.Location = new Point(1056, 27);
            this.txtFAMOUNT.MaxLength = 25;
            this.txtFAMOUNT.Name = "txtFAMOUNT";
            this.txtFAMOUNT.Size = new Size(145, 27);
            this.txtFAMOUNT.TabIndex = 14;
            this.txtFAMOUNT.TextAlign = HorizontalAlignment.Right;
            this.txtFAMOUNT.KeyPress += new KeyPressEventHandler(this.txtFAMOUNT_KeyPress);
            this.txtFAMOUNT.Leave += new EventHandler(this.txtFAMOUNT_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(883, 31);
            this.label10.Name = "label10";
            this.label10.Size = new Size(67, 19);
            this.label10.TabIndex = 18;
            this.label10.Text = "PER MT";
            // 
            // txtLOADING
            // 
            this.txtLOADING.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLOADING.Location = new Point(1056, 55);
            this.txtLOADING.MaxLength = 25;
            this.txtLOADING.Name = "txtLOADING";
            this.txtLOADING.Size = new Size(145, 27);
            this.txtLOADING.TabIndex = 16;
            this.txtLOADING.TextAlign = HorizontalAlignment.Right;
            this.txtLOADING.KeyPress += new KeyPressEventHandler(this.txtLOADING_KeyPress);
            this.txtLOADING.Leave += new EventHandler(this.txtLOADING_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(883, 59);
            this.label11.Name = "label11";
            this.label11.Size = new Size(76, 19);
            this.label11.TabIndex = 20;
            this.label11.Text = "LOADING";
            // 
            // txtTOLL
            // 
            this.txtTOLL.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTOLL.Location = new Point(935, 588);
            this.txtTOLL.MaxLength = 25;
            this.txtTOLL.Name = "txtTOLL";
            this.txtTOLL.Size = new Size(145, 27);
            this.txtTOLL.TabIndex = 19;
            this.txtTOLL.TabStop = false;
            this.txtTOLL.Text = "0.00";
            this.txtTOLL.TextAlign = HorizontalAlignment.Right;
            this.txtTOLL.Visible = false;
            this.txtTOLL.KeyPress += new KeyPressEventHandler(this.txtTOLL_KeyPress);
            this.txtTOLL.Leave += new EventHandler(this.txtTOLL_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(883, 87);
            this.label12.Name = "label12";
            this.label12.Size = new Size(98, 19);
            this.label12.TabIndex = 22;
            this.label12.Text = "UNLOADING";
            // 
            // txtFAIR
            // 
            this.txtFAIR.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFAIR.Location = new Point(1056, 111);
            this.txtFAIR.MaxLength = 25;
            this.txtFAIR.Name = "txtFAIR";
            this.txtFAIR.Size = new Size(145, 27);
            this.txtFAIR.TabIndex = 20;
            this.txtFAIR.TextAlign = HorizontalAlignment.Right;
            this.txtFAIR.KeyPress += new KeyPressEventHandler(this.txtFAIR_KeyPress);
            this.txtFAIR.Leave += new EventHandler(this.txtFAIR_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(883, 592);
            this.label13.Name = "label13";
            this.label13.Size = new Size(48, 19);
            this.label13.TabIndex = 24;
            this.label13.Text = "TOLL";
            this.label13.Visible = false;
            // 
            // txtGAMOUNT
            // 
            this.txtGAMOUNT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGAMOUNT.Location = new Point(1056, 139);
            this.txtGAMOUNT.MaxLength = 25;
            this.txtGAMOUNT.Name = "txtGAMOUNT";
            this.txtGAMOUNT.Size = new Size(145, 27);
            this.txtGAMOUNT.TabIndex = 21;
            this.txtGAMOUNT.TextAlign = HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(883, 115);
            this.label14.Name = "label14";
            this.label14.Size = new Size(115, 19);
            this.label14.TabIndex = 26;
            this.label14.Text = "FAIR AMOUNT";
            // 
            // txtTDSPER
            // 
            this.txtTDSPER.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSPER.Location = new Point(1056, 251);
            this.txtTDSPER.MaxLength = 25;
            this.txtTDSPER.Name = "txtTDSPER";
            this.txtTDSPER.Size = new Size(82, 27);
            this.txtTDSPER.TabIndex = 24;
            this.txtTDSPER.TextAlign = HorizontalAlignment.Right;
            this.txtTDSPER.KeyPress += new KeyPressEventHandler(this.txtTDSPER_KeyPress);
            this.txtTDSPER.Leave += new EventHandler(this.txtTDSPER_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(883, 143);
            this.label15.Name = "label15";
            this.label15.Size = new Size(128, 19);
            this.label15.TabIndex = 28;
            this.label15.Text = "GROSS AMOUNT";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(883, 255);
            this.label16.Name = "label16";
            this.label16.Size = new Size(68, 19);
            this.label16.TabIndex = 30;
            this.label16.Text = "TDS(%)";
            // 
            // txtTDSAMT
            // 
            this.txtTDSAMT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTDSAMT.Location = new Point(1056, 279);
            this.txtTDSAMT.MaxLength = 25;
            this.txtTDSAMT.Name = "txtTDSAMT";
            this.txtTDSAMT.Size = new Size(145, 27);
            this.txtTDSAMT.TabIndex = 25;
            this.txtTDSAMT.TextAlign = HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(883, 283);
            this.label17.Name = "label17";
            this.label17.Size = new Size(78, 19);
            this.label17.TabIndex = 32;
            this.label17.Text = "TDS AMT.";
            // 
            // txtTAMOUNT
            // 
            this.txtTAMOUNT.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTAMOUNT.Location = new Point(1056, 307);
            this.txtTAMOUNT.MaxLength = 25;
            this.txtTAMOUNT.Name = "txtTAMOUNT";
            this.txtTAMOUNT.Size = new Size(145, 27);
            this.txtTAMOUNT.TabIndex = 26;
            this.txtTAMOUNT.TextAlign = HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(883, 311);
            this.label18.Name = "label18";
            this.label18.Size = new Size(128, 19);
            this.label18.TabIndex = 34;
            this.label18.Text = "TOTAL AMOUNT";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Olive;
            this.panel1.Location = new Point(12, 98);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(707, 5);
            this.panel1.TabIndex = 36;
            // 
            // txtUNLOADING
            // 
            this.txtUNLOADING.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUNLOADING.Location = new Point(1056, 83);
            this.txtUNLOADING.MaxLength = 25;
            this.txtUNLOADING.Name = "txtUNLOADING";
            this.txtUNLOADING.Size = new Size(145, 27);
            this.txtUNLOADING.TabIndex = 18;
            this.txtUNLOADING.TextAlign = HorizontalAlignment.Right;
            this.txtUNLOADING.KeyPress += new KeyPressEventHandler(this.txtUNLOADING_KeyPress);
            this.txtUNLOADING.Leave += new EventHandler(this.txtUNLOADING_Leave);
            // 
            // dateCHALLANENTRY
            // 
            this.dateCHALLANENTRY.CustomFormat = "dd MMMM yyyy";
            this.dateCHALLANENTRY.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateCHALLANENTRY.Format = DateTimePickerFormat.Custom;
            this.dateCHALLANENTRY.Location = new Point(539, 69);
            this.dateCHALLANENTRY.Name = "dateCHALLANENTRY";
            this.dateCHALLANENTRY.Size = new Size(178, 26);
            this.dateCHALLANENTRY.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new Point(486, 73);
            this.label19.Name = "label19";
            this.label19.Size = new Size(47, 19);
            this.label19.TabIndex = 39;
            this.label19.Text = "DATE";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.RosyBrown;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripClose,
            this.toolStripNew,
            this.toolStripAlert,
            this.toolStripPrint});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1203, 25);
            this.toolStrip1.TabIndex = 44;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripClose
            // 
            this.toolStripClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripClose.Image = global::TRANSPORTER.Properties.Resources.close_icon;
            this.toolStripClose.ImageTransparentColor = Color.Magenta;
            this.toolStripClose.Name = "toolStripClose";
            this.toolStripClose.Size = new Size(23, 22);
            this.toolStripClose.Text = "CLOSE";
            this.toolStripClose.Click += new EventHandler(this.toolStripClose_Click);
            // 
            // toolStripNew
            // 
            this.toolStripNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripNew.Image = global::TRANSPORTER.Properties.Resources.new_icon;
            this.toolStripNew.ImageTransparentColor = Color.Magenta;
            this.toolStripNew.Name = "toolStripNew";
            this.toolStripNew.Size = new Size(23, 22);
            this.toolStripNew.Text = "RESET";
            // 
            // toolStripAlert
            // 
            this.toolStripAlert.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAlert.Image = global::TRANSPORTER.Properties.Resources.alert;
            this.toolStripAlert.ImageTransparentColor = Color.Magenta;
            this.toolStripAlert.Name = "toolStripAlert";
            this.toolStripAlert.Size = new Size(23, 22);
            this.toolStripAlert.Text = "ALERT";
            // 
            // toolStripPrint
            // 
            this.toolStripPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripPrint.Image = global::TRANSPORTER.Properties.Resources.print;
            this.toolStripPrint.ImageTransparentColor = Color.Magenta;
            this.toolStripPrint.Name = "toolStripPrint";
            this.toolStripPrint.Size = new Size(23, 22);
            this.toolStripPrint.Text = "PRINT";
            this.toolStripPrint.Click += new EventHandler(this.toolStripPrint_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Purple;
            this.panel2.Location = new Point(878, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(4, 356);
            this.panel2.TabIndex = 45;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Red;
            this.panel3.Location = new Point(906, 245);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(278, 4);
            this.panel3.TabIndex = 46;
            // 
            // rbtnTBILL
            // 
            this.rbtnTBILL.AutoSize = true;
            this.rbtnTBILL.Checked = true;
            this.rbtnTBILL.Font = new Font("Cambria", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnTBILL.ForeColor = Color.OliveDrab;
            this.rbtnTBILL.Location = new Point(5, 34);
            this.rbtnTBILL.Name = "rbtnTBILL";
            this.rbtnTBILL.Size = new Size(212, 24);
            this.rbtnTBILL.TabIndex = 48;
            this.rbtnTBILL.TabStop = true;
            this.rbtnTBILL.Text = "TRANSPORTATION BILL";
            this.rbtnTBILL.UseVisualStyleBackColor = true;
            this.rbtnTBILL.CheckedChanged += new EventHandler(this.rbtnTBILL_CheckedChanged);
            // 
            // rbtnOBILL
            // 
            this.rbtnOBILL.AutoSize = true;
            this.rbtnOBILL.Font = new Font("Cambria", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnOBILL.ForeColor = Color.OliveDrab;
            this.rbtnOBILL.Location = new Point(350, 34);
            this.rbtnOBILL.Name = "rbtnOBILL";
            this.rbtnOBILL.Size = new Size(122, 24);
            this.rbtnOBILL.TabIndex = 49;
            this.rbtnOBILL.Text = "OTHER BILL";
            this.rbtnOBILL.UseVisualStyleBackColor = true;
            this.rbtnOBILL.CheckedChanged += new EventHandler(this.rbtnOBILL_CheckedChanged);
            // 
            // cmbOPERATION
            // 
            this.cmbOPERATION.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmbOPERATION.FormattingEnabled = true;
            this.cmbOPERATION.Items.AddRange(new object[] {
            "NEW",
            "MODIFY"});
            this.cmbOPERATION.Location = new Point(108, 68);
            this.cmbOPERATION.Name = "cmbOPERATION";
            this.cmbOPERATION.Size = new Size(114, 27);
            this.cmbOPERATION.TabIndex = 51;
            this.cmbOPERATION.Text = "NEW";
            this.cmbOPERATION.TextChanged += new EventHandler(this.cmbOPERATION_TextChanged);
            this.cmbOPERATION.KeyDown += new KeyEventHandler(this.cmbOPERATION_KeyDown);
            this.cmbOPERATION.KeyPress += new KeyPressEventHandler(this.cmbOPERATION_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(9, 72);
            this.label20.Name = "label20";
            this.label20.Size = new Size(97, 19);
            this.label20.TabIndex = 53;
            this.label20.Text = "OPERATION";
            // 
            // txtBILLNO
            // 
            this.txtBILLNO.CharacterCasing = CharacterCasing.Upper;
            this.txtBILLNO.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBILLNO.Location = new Point(305, 68);
            this.txtBILLNO.Name = "txtBILLNO";
            this.txtBILLNO.Size = new Size(170, 27);
            this.txtBILLNO.TabIndex = 52;
            this.txtBILLNO.TextChanged += new EventHandler(this.txtBILLNO_TextChanged);
            this.txtBILLNO.KeyPress += new KeyPressEventHandler(this.txtBILLNO_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(229, 72);
            this.label21.Name = "label21";
            this.label21.Size = new Size(73, 19);
            this.label21.TabIndex = 50;
            this.label21.Text = "BILL NO.";
            // 
            // btnADD
            // 
            this.btnADD.BackColor = SystemColors.ButtonHighlight;
            this.btnADD.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnADD.Image = global::TRANSPORTER.Properties.Resources.add;
            this.btnADD.ImageAlign = ContentAlignment.TopCenter;
            this.btnADD.Location = new Point(1056, 167);
            this.btnADD.Name = "btnADD";
            this.btnADD.Size = new Size(85, 42);
            this.btnADD.TabIndex = 22;
            this.btnADD.Text = "ADD";
            this.btnADD.TextAlign = ContentAlignment.BottomCenter;
            this.btnADD.UseVisualStyleBackColor = false;
            this.btnADD.Click += new EventHandler(this.btnADD_Click);
            // 
            // btnCLOSE
            // 
            this.btnCLOSE.BackColor = SystemColors.ButtonHighlight;
            this.btnCLOSE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCLOSE.Image = global::TRANSPORTER.Properties.Resources.close_icon;
            this.btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            this.btnCLOSE.Location = new Point(1108, 589);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(85, 45);
            this.btnCLOSE.TabIndex = 32;
            this.btnCLOSE.Text = "CLOSE";
            this.btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            this.btnCLOSE.UseVisualStyleBackColor = false;
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);
            // 
            // btnDELETE
            // 
            this.btnDELETE.BackColor = SystemColors.ButtonHighlight;
            this.btnDELETE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDELETE.Image = global::TRANSPORTER.Properties.Resources.delete;
            this.btnDELETE.ImageAlign = ContentAlignment.TopCenter;
            this.btnDELETE.Location = new Point(1108, 545);
            this.btnDELETE.Name = "btnDELETE";
            this.btnDELETE.Size = new Size(85, 45);
            this.btnDELETE.TabIndex = 31;
            this.btnDELETE.Text = "DELETE";
            this.btnDELETE.TextAlign = ContentAlignment.BottomCenter;
            this.btnDELETE.UseVisualStyleBackColor = false;
            this.btnDELETE.Click += new EventHandler(this.btnDELETE_Click);
            // 
            // btnRESET
            // 
            this.btnRESET.BackColor = SystemColors.ButtonHighlight;
            this.btnRESET.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRESET.Image = global::TRANSPORTER.Properties.Resources.refresh;
            this.btnRESET.ImageAlign = ContentAlignment.TopCenter;
            this.btnRESET.Location = new Point(1108, 501);
            this.btnRESET.Name = "btnRESET";
            this.btnRESET.Size = new Size(85, 45);
            this.btnRESET.TabIndex = 30;
            this.btnRESET.Text = "RESET";
            this.btnRESET.TextAlign = ContentAlignment.BottomCenter;
            this.btnRESET.UseVisualStyleBackColor = false;
            this.btnRESET.Click += new EventHandler(this.btnRESET_Click);
            // 
            // btnSAVE
            // 
            this.btnSAVE.BackColor = SystemColors.ButtonHighlight;
            this.btnSAVE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSAVE.Image = global::TRANSPORTER.Properties.Resources.save;
            this.btnSAVE.ImageAlign = ContentAlignment.TopCenter;
            this.btnSAVE.Location = new Point(1108, 457);
            this.btnSAVE.Name = "btnSAVE";
            this.btnSAVE.Size = new Size(85, 45);
            this.btnSAVE.TabIndex = 29;
            this.btnSAVE.Text = "SAVE";
            this.btnSAVE.TextAlign = ContentAlignment.BottomCenter;
            this.btnSAVE.UseVisualStyleBackColor = false;
            this.btnSAVE.Click += new EventHandler(this.btnSAVE_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.OliveDrab;
            this.panel4.Location = new Point(906, 210);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(277, 4);
            this.panel4.TabIndex = 54;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(883, 220);
            this.label22.Name = "label22";
            this.label22.Size = new Size(109, 19);
            this.label22.TabIndex = 56;
            this.label22.Text = "GROSS TOTAL";
            // 
            // txtGTOTAL
            // 
            this.txtGTOTAL.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGTOTAL.Location = new Point(1056, 215);
            this.txtGTOTAL.MaxLength = 25;
            this.txtGTOTAL.Name = "txtGTOTAL";
            this.txtGTOTAL.Size = new Size(145, 27);
            this.txtGTOTAL.TabIndex = 23;
            this.txtGTOTAL.TabStop = false;
            this.txtGTOTAL.TextAlign = HorizontalAlignment.Right;
            this.txtGTOTAL.KeyPress += new KeyPressEventHandler(this.txtGTOTAL_KeyPress);
            // 
            // rbtnIFBILL
            // 
            this.rbtnIFBILL.AutoSize = true;
            this.rbtnIFBILL.Font = new Font("Cambria", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnIFBILL.ForeColor = Color.OliveDrab;
            this.rbtnIFBILL.Location = new Point(226, 34);
            this.rbtnIFBILL.Name = "rbtnIFBILL";
            this.rbtnIFBILL.Size = new Size(112, 24);
            this.rbtnIFBILL.TabIndex = 57;
            this.rbtnIFBILL.Text = "PELROTOR BILL";
            this.rbtnIFBILL.UseVisualStyleBackColor = true;
            this.rbtnIFBILL.CheckedChanged += new EventHandler(this.rbtnIFBILL_CheckedChanged);
            // 
            // dgvCHALLAN
            // 
            this.dgvCHALLAN.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = Color.LavenderBlush;
            dataGridViewCellStyle1.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.DarkGreen;
            this.dgvCHALLAN.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCHALLAN.BackgroundColor = Color.AntiqueWhite;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.HotPink;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvCHALLAN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCHALLAN.ColumnHeadersHeight = 35;
            this.dgvCHALLAN.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCHALLAN.Columns.AddRange(new DataGridViewColumn[] {
            this.Column2,
            this.Column18,
            this.Column1,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column17,
            this.Column14,
            this.Column15,
            this.Column16,
            this.Column19,
            this.Column20});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle3.SelectionBackColor = Color.Gold;
            dataGridViewCellStyle3.SelectionForeColor = Color.Maroon;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvCHALLAN.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCHALLAN.EnableHeadersVisualStyles = false;
            this.dgvCHALLAN.Location = new Point(2, 264);
            this.dgvCHALLAN.Name = "dgvCHALLAN";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.Yellow;
            dataGridViewCellStyle4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.Gold;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgvCHALLAN.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCHALLAN.Size = new Size(874, 370);
            this.dgvCHALLAN.TabIndex = 47;
            this.dgvCHALLAN.MouseClick += GridRow.HeaderClick(this.dgvCHALLAN_RowHeaderMouseClick);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new Point(927, 500);
            this.label23.Name = "label23";
            this.label23.Size = new Size(131, 19);
            this.label23.TabIndex = 58;
            this.label23.Text = "TOTAL CHALLAN";
            // 
            // txtNCHALLAN
            // 
            this.txtNCHALLAN.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNCHALLAN.Location = new Point(938, 522);
            this.txtNCHALLAN.MaxLength = 25;
            this.txtNCHALLAN.Name = "txtNCHALLAN";
            this.txtNCHALLAN.ReadOnly = true;
            this.txtNCHALLAN.Size = new Size(108, 27);
            this.txtNCHALLAN.TabIndex = 59;
            this.txtNCHALLAN.TextAlign = HorizontalAlignment.Right;
            // 
            // rbtnLBILL
            // 
            this.rbtnLBILL.AutoSize = true;
            this.rbtnLBILL.Font = new Font("Cambria", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnLBILL.ForeColor = Color.OliveDrab;
            this.rbtnLBILL.Location = new Point(488, 34);
            this.rbtnLBILL.Name = "rbtnLBILL";
            this.rbtnLBILL.Size = new Size(138, 24);
            this.rbtnLBILL.TabIndex = 60;
            this.rbtnLBILL.Text = "LOADING BILL";
            this.rbtnLBILL.UseVisualStyleBackColor = true;
            this.rbtnLBILL.CheckedChanged += new EventHandler(this.rbtnLBILL_CheckedChanged);
            // 
            // rbtnBBILL
            // 
            this.rbtnBBILL.AutoSize = true;
            this.rbtnBBILL.Font = new Font("Cambria", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnBBILL.ForeColor = Color.OliveDrab;
            this.rbtnBBILL.Location = new Point(643, 34);
            this.rbtnBBILL.Name = "rbtnBBILL";
            this.rbtnBBILL.Size = new Size(72, 24);
            this.rbtnBBILL.TabIndex = 61;
            this.rbtnBBILL.Text = "BILTY";
            this.rbtnBBILL.UseVisualStyleBackColor = true;
            this.rbtnBBILL.CheckedChanged += new EventHandler(this.rbtnBUILTY_CheckedChanged);
            // 
            // rbtnWBILL
            // 
            this.rbtnWBILL.AutoSize = true;
            this.rbtnWBILL.Font = new Font("Cambria", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnWBILL.ForeColor = Color.OliveDrab;
            this.rbtnWBILL.Location = new Point(743, 34);
            this.rbtnWBILL.Name = "rbtnWBILL";
            this.rbtnWBILL.Size = new Size(125, 24);
            this.rbtnWBILL.TabIndex = 62;
            this.rbtnWBILL.Text = "WHEAT BILL";
            this.rbtnWBILL.UseVisualStyleBackColor = true;
            this.rbtnWBILL.CheckedChanged += new EventHandler(this.rbtnWBILL_CheckedChanged);
            // 
            // txtCONSIGNEE
            // 
            this.txtCONSIGNEE.CharacterCasing = CharacterCasing.Upper;
            this.txtCONSIGNEE.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCONSIGNEE.Location = new Point(887, 407);
            this.txtCONSIGNEE.MaxLength = 115;
            this.txtCONSIGNEE.Name = "txtCONSIGNEE";
            this.txtCONSIGNEE.Size = new Size(306, 27);
            this.txtCONSIGNEE.TabIndex = 28;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new Point(883, 385);
            this.label24.Name = "label24";
            this.label24.Size = new Size(93, 19);
            this.label24.TabIndex = 66;
            this.label24.Text = "CONSIGNEE";
            // 
            // txtCONSIGNOR
            // 
            this.txtCONSIGNOR.CharacterCasing = CharacterCasing.Upper;
            this.txtCONSIGNOR.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCONSIGNOR.Location = new Point(887, 354);
            this.txtCONSIGNOR.MaxLength = 115;
            this.txtCONSIGNOR.Name = "txtCONSIGNOR";
            this.txtCONSIGNOR.Size = new Size(306, 27);
            this.txtCONSIGNOR.TabIndex = 27;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new Point(883, 332);
            this.label25.Name = "label25";
            this.label25.Size = new Size(97, 19);
            this.label25.TabIndex = 64;
            this.label25.Text = "CONSIGNOR";
            // 
            // txtBKG
            // 
            this.txtBKG.Font = new Font("Cambria", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBKG.Location = new Point(351, 233);
            this.txtBKG.MaxLength = 25;
            this.txtBKG.Name = "txtBKG";
            this.txtBKG.Size = new Size(130, 26);
            this.txtBKG.TabIndex = 9;
            this.txtBKG.TextAlign = HorizontalAlignment.Right;
            this.txtBKG.KeyPress += new KeyPressEventHandler(this.txtBKG_KeyPress);
            this.txtBKG.Leave += new EventHandler(this.txtBKG_Leave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new Point(347, 211);
            this.label26.Name = "label26";
            this.label26.Size = new Size(68, 19);
            this.label26.TabIndex = 68;
            this.label26.Text = "BAG/KG";
            // 
            // txtVOWNER
            // 
            this.txtVOWNER.CharacterCasing = CharacterCasing.Upper;
            this.txtVOWNER.Enabled = false;
            this.txtVOWNER.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtVOWNER.Location = new Point(486, 128);
            this.txtVOWNER.MaxLength = 35;
            this.txtVOWNER.Name = "txtVOWNER";
            this.txtVOWNER.Size = new Size(163, 27);
            this.txtVOWNER.TabIndex = 5;
            this.txtVOWNER.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Cambria", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new Point(482, 105);
            this.label27.Name = "label27";
            this.label27.Size = new Size(134, 19);
            this.label27.TabIndex = 69;
            this.label27.Text = "VEHICLE OWNER";
            // 
            // txtPKM
            // 
            this.txtPKM.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPKM.Location = new Point(982, 27);
            this.txtPKM.MaxLength = 25;
            this.txtPKM.Name = "txtPKM";
            this.txtPKM.Size = new Size(72, 27);
            this.txtPKM.TabIndex = 13;
            this.txtPKM.TextAlign = HorizontalAlignment.Right;
            this.txtPKM.KeyPress += new KeyPressEventHandler(this.txtPKM_KeyPress);
            this.txtPKM.Leave += new EventHandler(this.txtPKM_Leave);
            // 
            // txtPLOADING
            // 
            this.txtPLOADING.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPLOADING.Location = new Point(982, 55);
            this.txtPLOADING.MaxLength = 25;
            this.txtPLOADING.Name = "txtPLOADING";
            this.txtPLOADING.Size = new Size(72, 27);
            this.txtPLOADING.TabIndex = 15;
            this.txtPLOADING.TextAlign = HorizontalAlignment.Right;
            this.txtPLOADING.KeyPress += new KeyPressEventHandler(this.txtPLOADING_KeyPress);
            this.txtPLOADING.Leave += new EventHandler(this.txtPLOADING_Leave);
            // 
            // txtPUNLOADING
            // 
            this.txtPUNLOADING.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPUNLOADING.Location = new Point(982, 83);
            this.txtPUNLOADING.MaxLength = 25;
            this.txtPUNLOADING.Name = "txtPUNLOADING";
            this.txtPUNLOADING.Size = new Size(72, 27);
            this.txtPUNLOADING.TabIndex = 17;
            this.txtPUNLOADING.TextAlign = HorizontalAlignment.Right;
            this.txtPUNLOADING.KeyPress += new KeyPressEventHandler(this.txtPUNLOADING_KeyPress);
            this.txtPUNLOADING.Leave += new EventHandler(this.txtPUNLOADING_Leave);
            // 
            // rbtnSBILL
            // 
            this.rbtnSBILL.AutoSize = true;
            this.rbtnSBILL.Font = new Font("Cambria", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbtnSBILL.ForeColor = Color.OliveDrab;
            this.rbtnSBILL.Location = new Point(743, 70);
            this.rbtnSBILL.Name = "rbtnSBILL";
            this.rbtnSBILL.Size = new Size(109, 24);
            this.rbtnSBILL.TabIndex = 70;
            this.rbtnSBILL.Text = "SODA BILL";
            this.rbtnSBILL.UseVisualStyleBackColor = true;
            this.rbtnSBILL.CheckedChanged += new EventHandler(this.rbtnSBILL_CheckedChanged);
            // 
            // Column2
            // 
            this.Column2.HeaderText = "DATE";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "VEHICLE NO.";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "CHALLAN NO.";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "FROM";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "TO";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "PARTICULAR";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "BAG";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 80;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "MT";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 80;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "K.M.";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 70;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "PER AMT.";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "LOADING";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "UNLOADING";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "TOLL";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Visible = false;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "FAIR";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "GR. AMT.";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "TDS PER";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "TDS AMT";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "TOTAL AMOUNT";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "BKG";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "VEHICLE OWNER";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            // 
            // CHALLAN
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Beige;
            this.ClientSize = new Size(1203, 643);
            this.Controls.Add(this.rbtnSBILL);
            this.Controls.Add(this.txtPUNLOADING);
            this.Controls.Add(this.txtPLOADING);
            this.Controls.Add(this.txtPKM);
            this.Controls.Add(this.txtVOWNER);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.txtBKG);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtCONSIGNEE);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtCONSIGNOR);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.rbtnWBILL);
            this.Controls.Add(this.rbtnBBILL);
            this.Controls.Add(this.rbtnLBILL);
            this.Controls.Add(this.txtNCHALLAN);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.rbtnIFBILL);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtGTOTAL);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.btnADD);
            this.Controls.Add(this.cmbOPERATION);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtBILLNO);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.rbtnOBILL);
            this.Controls.Add(this.rbtnTBILL);
            this.Controls.Add(this.dgvCHALLAN);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnCLOSE);
            this.Controls.Add(this.btnDELETE);
            this.Controls.Add(this.btnRESET);
            this.Controls.Add(this.dateCHALLANENTRY);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.btnSAVE);
            this.Controls.Add(this.txtUNLOADING);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtTAMOUNT);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtTDSAMT);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtTDSPER);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtGAMOUNT);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtFAIR);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtTOLL);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtLOADING);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtFAMOUNT);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtKM);
            this.Controls.Add(this.txtMT);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtBAG);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPARTICULAR);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTO);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtFROM);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCHALLANNO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtVECHILENO);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateCHALLAN);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CHALLAN";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CHALLAN";
            this.Load += new EventHandler(this.CHALLAN_Load);
            this.KeyDown += new KeyEventHandler(this.CHALLAN_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvCHALLAN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private DateTimePicker dateCHALLAN;
        private Label label2;
        private TextBox txtVECHILENO;
        private Label label3;
        /// <summary>
        /// Its Leave handler loads the gate pass data, and ADD uses its text as the key that
        /// decides between appending and overwriting a row.
        /// </summary>
        private TextBox txtCHALLANNO;
        private Label label4;
        private TextBox txtFROM;
        private Label label5;
        private TextBox txtTO;
        private Label label6;
        private TextBox txtPARTICULAR;
        private Label label7;
        /// <summary>
        /// The bag count feeds the MT computation and the loading and unloading amounts.
        /// </summary>
        private TextBox txtBAG;
        private Label label8;
        private Label label9;
        private TextBox txtMT;
        private TextBox txtKM;
        private TextBox txtFAMOUNT;
        private Label label10;
        private TextBox txtLOADING;
        private Label label11;
        /// <summary>
        /// Hidden and outside the tab order. It keeps 0.00 so the gross sum can parse it.
        /// </summary>
        private TextBox txtTOLL;
        private Label label12;
        private TextBox txtFAIR;
        private Label label13;
        private TextBox txtGAMOUNT;
        private Label label14;
        private TextBox txtTDSPER;
        private Label label15;
        private Label label16;
        private TextBox txtTDSAMT;
        private Label label17;
        private TextBox txtTAMOUNT;
        private Label label18;
        private Panel panel1;
        private TextBox txtUNLOADING;
        private Button btnSAVE;
        /// <summary>
        /// Bill date shown as dd MMMM yyyy. Its text is parsed for BILLDATE on save and reset to
        /// today by the reset methods.
        /// </summary>
        private DateTimePicker dateCHALLANENTRY;
        private Label label19;
        private Button btnRESET;
        private Button btnDELETE;
        private Button btnCLOSE;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripClose;
        private ToolStripButton toolStripNew;
        private ToolStripButton toolStripAlert;
        private ToolStripButton toolStripPrint;
        private Panel panel2;
        private Panel panel3;
        private RadioButton rbtnTBILL;
        private RadioButton rbtnOBILL;
        /// <summary>
        /// Holds NEW or MODIFY. The two key handlers stop typing, and TextChanged switches the form
        /// between the two operations.
        /// </summary>
        private ComboBox cmbOPERATION;
        private Label label20;
        /// <summary>
        /// Disabled in NEW, where BINDBILLNO fills it. In MODIFY, every change triggers the bill
        /// lookup.
        /// </summary>
        private TextBox txtBILLNO;
        private Label label21;
        private Button btnADD;
        private Panel panel4;
        private Label label22;
        /// <summary>
        /// Read-only in effect through its KeyPress handler. It shows gtotal and is the base for
        /// the bill-level TDS.
        /// </summary>
        private TextBox txtGTOTAL;
        private RadioButton rbtnIFBILL;
        /// <summary>
        /// Column order, not designer names, decides what each cell means: SAVE, btnADD and the TDS
        /// handler all use positions 0 to 19. AllowUserToAddRows is off, so Rows.Count equals the
        /// number of challans.
        /// </summary>
        private DataGridView dgvCHALLAN;
        private Label label23;
        /// <summary>
        /// ReadOnly box showing the challan count from GETGTCOUNT.
        /// </summary>
        private TextBox txtNCHALLAN;
        private RadioButton rbtnLBILL;
        private RadioButton rbtnBBILL;
        private RadioButton rbtnWBILL;
        private TextBox txtCONSIGNEE;
        private Label label24;
        private TextBox txtCONSIGNOR;
        private Label label25;
        private TextBox txtBKG;
        private Label label26;
        /// <summary>
        /// Disabled and outside the tab order. It is filled only from the gate pass or the grid
        /// row.
        /// </summary>
        private TextBox txtVOWNER;
        private Label label27;
        /// <summary>
        /// Holds the route's per-MT rate from txtTO_Leave. txtFAMOUNT_Leave copies it into the
        /// per-MT amount box.
        /// </summary>
        private TextBox txtPKM;
        /// <summary>
        /// Per-bag loading rate from the route. It is multiplied by the bag count when leaving the
        /// loading box.
        /// </summary>
        private TextBox txtPLOADING;
        /// <summary>
        /// Per-bag unloading rate from the route. It is multiplied by the bag count when leaving
        /// the unloading box.
        /// </summary>
        private TextBox txtPUNLOADING;
        private RadioButton rbtnSBILL;
        /// <summary>
        /// The designer names do not follow the positions. Column2 is position 0 (date) and
        /// Column18 is 1 (vehicle), and Column1 is position 2, the challan number key.
        /// </summary>
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        /// <summary>
        /// Position 12 holds toll and is hidden, matching the hidden toll box.
        /// </summary>
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        /// <summary>
        /// Position 14 holds the gross amount, which GETTOTAL sums and the TDS figures are based
        /// on.
        /// </summary>
        private DataGridViewTextBoxColumn Column17;
        /// <summary>
        /// Positions 15 to 17 are Column14, Column15 and Column16, holding the TDS percentage, the
        /// TDS amount and the row total.
        /// </summary>
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        /// <summary>
        /// Position 18 holds the bag weight, which the row header edit copies back into txtBKG.
        /// </summary>
        private DataGridViewTextBoxColumn Column19;
        /// <summary>
        /// Position 19 holds the vehicle owner, the last column and the highest index the code
        /// uses.
        /// </summary>
        private DataGridViewTextBoxColumn Column20;
    }
}
