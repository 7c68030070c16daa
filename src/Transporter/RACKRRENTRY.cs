/*
 * Windows form for entering rack RR entries. Each entry number groups grid rows, one per RR NO and
 * challan pair, and these are saved as rows of TELRONO_GATEPASS tagged with ENTRYTYPE 'RE' and the
 * login session. In NEW mode the next entry number comes from TELRONO_TRANSACTION_TYPE.
 * btnADD_Click builds or updates grid rows from the input boxes, btnSAVE_Click inserts them, and
 * then the stored counter is advanced. In MODIFY mode, typing an entry number loads its saved rows
 * into the grid as a bound DataTable, and saving deletes every row of that number and reinserts
 * the grid. Leave handlers fill defaults and look-ups, and all handlers share one SqlConnection
 * field that each database step opens and closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace TRANSPORTER
{
    public partial class RACKRRENTRY : Form
    {
        /// <summary>
        /// Connection shared by every handler. Each database step opens it, runs one command and
        /// closes it, and most handlers close it again in finally. A failed step therefore does not
        /// leave it open, which would make the next Open call throw on an already open connection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        /// <summary>
        /// Helper whose CreateConnection is called in the constructor; only the connection string
        /// of its SqlCon is used by this form.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Adapter, command and reader fields are reassigned by each method right before use, so no
        /// query state passes between handlers through them.
        /// </summary>
        SqlDataAdapter da;
        SqlCommand cmd;
        SqlDataReader reader;
        /// <summary>
        /// Reader kept apart from reader and used only in BINDRACKRRNO to fetch the stored
        /// reference number.
        /// </summary>
        SqlDataReader readerRACKENTRYNO;
        /// <summary>
        /// Result holders replaced on each query: ds for the challan and vehicle look-ups, dsREF
        /// for the numbering row, and dsPBKG for the per-bag weight of a particular.
        /// </summary>
        DataSet ds, dsREF, dsPBKG;
        /// <summary>
        /// Scratch table for the autocomplete lists and the bag sum, and the table bound to the
        /// grid in MODIFY mode. Later queries may replace dt while the grid stays bound, so
        /// btnADD_Click reaches the bound table through dgvRACKENTRY.DataSource rather than through
        /// this field.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Balloon used to flag a missing entry number on txtRACKRRENTRYNO;
        /// txtRACKRRENTRYNO_KeyPress hides it as soon as the user types there.
        /// </summary>
        ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Index of the grid row whose RR NO and challan match the input boxes, or -1 for no match.
        /// btnADD_Click recomputes it and GETDRESET sets it back to -1.
        /// </summary>
        int rowindex = -1;
        /// <summary>
        /// Index of the last grid row matched by RR NO in GETBAGCOUNT; it only serves to read that
        /// row's BAG cell.
        /// </summary>
        int countrowIndex = -1;
        /// <summary>
        /// session is the login session that filters every query; refno is the number prefix;
        /// rackrrentryno is the bare stored counter; getsbag is the bag sum from other entries;
        /// searchrrno is the RR NO being counted; grrentryno is the entry that owns a typed
        /// challan.
        /// </summary>
        String session, refno, rackrrentryno, getsbag, searchrrno, grrentryno;
        /// <summary>
        /// Holds "Y" or "N" from the UNCLAIM check box, and is written to the CLAIM column of each
        /// added row.
        /// </summary>
        String uclaim;
        /// <summary>
        /// no holds Ref_Auto from the numbering row, where 1 turns on automatic numbering; row is
        /// the index of a row just appended to the unbound grid.
        /// </summary>
        int no, row;
        /// <summary>
        /// cbag is the BAG sum of grid rows for one RR NO; totalbag and totalmt are the grid totals
        /// that GETTOTAL writes into the TOTAL BAG and TOTAL MT boxes.
        /// </summary>
        double cbag, totalbag, totalmt;
        /// <summary>
        /// Builds con from the helper's connection string before InitializeComponent, so the
        /// connection object exists before any designer-wired event can fire.
        /// </summary>
        public RACKRRENTRY()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form shows. It reads the session, then fills the entry number and the
        /// autocomplete lists. Each bind call handles its own errors, so one failing list does not
        /// stop the others.
        /// </summary>
        private void RACKRRENTRY_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be opened with a LOGIN form as Owner. Any other owner makes this
                // cast throw InvalidCastException, which the general catch reports, and then none
                // of the bind calls run.
                LOGIN frm = (LOGIN)this.Owner;
                // The session text from the login form; every query and insert on this form
                // filters or tags rows by it.
                session = frm.label13.Text;
                // In NEW mode the number is generated, so the box is locked.
                // cmbOPERATION_TextChanged unlocks it for MODIFY.
                txtRACKRRENTRYNO.Enabled = false;
                // Called here because the designer sets cmbOPERATION to "NEW" before it attaches
                // TextChanged, so cmbOPERATION_TextChanged never ran at startup to assign a
                // number.
                BINDRACKRRNO();
                BINDPARTICULAR();
                BINDFROM();
                BINDTO();
                BINDVEHICLE();
                BINDPARTYNAME();
                dateRACKRRENTRY.Focus();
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
        /// Shows the next rack RR entry number in NEW mode, taken from the TELRONO_TRANSACTION_TYPE
        /// row for 'RACKRR' in this session. In MODIFY mode it does nothing. It also stores the
        /// bare counter in rackrrentryno for BINDRACKRR to advance after a save.
        /// </summary>
        private void BINDRACKRRNO()
        {
            try
            {
                if (cmbOPERATION.Text.Trim().Equals("NEW") == true)
                {
                    string queryRefAuto = "select Ref_Auto,Prefix from TELRONO_TRANSACTION_TYPE where Transaction_Description='RACKRR' and Session=@Session";
                    da = new SqlDataAdapter(queryRefAuto, con);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dsREF = new DataSet();
                    // Fill opens the closed connection itself and closes it again, so no explicit
                    // Open is needed before it.
                    da.Fill(dsREF, "TELRONO_TRANSACTION_TYPE");
                    if (dsREF.Tables["TELRONO_TRANSACTION_TYPE"].Rows.Count > 0)
                    {
                        // With no numbering row for this session, no keeps its previous value,
                        // which starts at 0, so no number is generated and the box keeps its old
                        // text.
                        no = Convert.ToInt32(dsREF.Tables["TELRONO_TRANSACTION_TYPE"].Rows[0]["Ref_Auto"].ToString());
                        refno = dsREF.Tables["TELRONO_TRANSACTION_TYPE"].Rows[0]["Prefix"].ToString();
                    }
                    // Ref_Auto 1 means automatic numbering; any other value leaves the number to
                    // be typed.
                    if (no == 1)
                    {
                        string query = "select Reference_No from TELRONO_TRANSACTION_TYPE where Transaction_Description='RACKRR' and Session=@Session";
                        cmd = new SqlCommand(query, con);
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();
                        readerRACKENTRYNO = cmd.ExecuteReader();
                        if (readerRACKENTRYNO.Read())
                        {
                            string id = readerRACKENTRYNO[0].ToString();
                            // The reader is closed before the id is used, so the connection is
                            // free for the next command.
                            readerRACKENTRYNO.Close();
                            // A numbering row with an empty Reference_No is reported on the number
                            // box, and the box stays empty. btnSAVE_Click then refuses to save.
                            if (string.IsNullOrEmpty(id))
                            {
                                tooltip.ToolTipTitle = "EMPTY";
                                tooltip.Show("PLEASE DEFINE RACK RR ENTRY NO.", this.txtRACKRRENTRYNO);
                                txtRACKRRENTRYNO.Focus();
                            }
                            else
                            {
                                // rackrrentryno keeps only the stored counter, without the prefix.
                                // For example, Prefix "RR/" with Reference_No "0012" shows
                                // "RR/0012" in the box while rackrrentryno is "0012".
                                rackrrentryno = id;
                                if (string.IsNullOrEmpty(refno))
                                {
                                    txtRACKRRENTRYNO.Text = id;
                                }
                                else
                                {
                                    txtRACKRRENTRYNO.Text = refno + id;
                                }
                            }
                        }
                        con.Close();
                    }
                    else
                    {
                        // When numbering is not automatic, the box keeps whatever it holds, only
                        // trimmed.
                        txtRACKRRENTRYNO.Text = txtRACKRRENTRYNO.Text.Trim();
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
        /// Advances the stored counter after a NEW save and keeps its zero padding. For example,
        /// "0012" becomes "0013", "099" becomes "100", and "999" becomes "1000", because the pad
        /// only sets a minimum width. rackrrentryno must have been set by BINDRACKRRNO; a null
        /// value makes Regex.Match throw, and the catch reports it.
        /// </summary>
        private void BINDRACKRR()
        {
            try
            {
                // Only the first run of digits counts. A counter of "A07B3" would be read as "07".
                string finalrackrrentryno = Regex.Match(rackrrentryno, @"\d+").Value;
                string y = finalrackrrentryno.Length.ToString();
                char z = '0';
                StringBuilder sb = new StringBuilder();
                // Builds a custom format of as many zeros as the counter has digits; "0012" gives
                // the format "0000".
                sb.Append(z, Convert.ToInt32(y));
                // Int64 arithmetic followed by formatting. The result "0013" is written back as
                // text.
                string queryincrease = (Convert.ToInt64(finalrackrrentryno) + 1).ToString(sb.ToString());
                // The update matches description, Location and session. The description and
                // Location are both given as 'RACKRR', so the numbering row must carry that
                // Location for the counter to move.
                string queryupdate = "update TELRONO_TRANSACTION_TYPE set Reference_No=@Reference_No where Transaction_Description=@Transaction_Description and Location=@Location and Session=@Session";
                cmd = new SqlCommand(queryupdate, con);
                cmd.Parameters.AddWithValue("@Reference_No", queryincrease);
                cmd.Parameters.AddWithValue("@Transaction_Description", "RACKRR");
                cmd.Parameters.AddWithValue("@Location", "RACKRR");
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
        /// Loads distinct particulars into txtPARTICULAR's suggestion list. Suggest mode shows a
        /// drop-down but does not restrict what may be typed.
        /// </summary>
        private void BINDPARTICULAR()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string queryfetch = "select distinct Particular from TELRONO_PARTICULAR order by Particular";
                da = new SqlDataAdapter(queryfetch, con);
                dt = new DataTable();
                // The suggestion source is set only after the query succeeds; on a failure the box
                // keeps any earlier list.
                da.Fill(dt);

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
        /// Loads every distinct location as suggestions for the FROM box. BINDTO loads the same
        /// list for the TO box.
        /// </summary>
        private void BINDFROM()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string queryfetch = "select distinct Location from TELRONO_LOCATION order by Location";
                da = new SqlDataAdapter(queryfetch, con);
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
        /// Same location list as BINDFROM, attached to the TO box.
        /// </summary>
        private void BINDTO()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string queryfetch = "select distinct Location from TELRONO_LOCATION order by Location";
                da = new SqlDataAdapter(queryfetch, con);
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
        /// Suggests vehicle numbers already used on gate-pass rows. Errors are swallowed without a
        /// message, so a failure only leaves the box without suggestions.
        /// </summary>
        private void BINDVEHICLE()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string queryfetch = "select distinct VehicleNo from TELRONO_GATEPASS";
                da = new SqlDataAdapter(queryfetch, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtVEHICLENO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtVEHICLENO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtVEHICLENO.AutoCompleteCustomSource = col;
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Suggests party names already used on gate-pass rows. Like BINDVEHICLE, it fails
        /// silently.
        /// </summary>
        private void BINDPARTYNAME()
        {
            try
            {
                AutoCompleteStringCollection col = new AutoCompleteStringCollection();
                string queryfetch = "select distinct PartyName from TELRONO_GATEPASS";
                da = new SqlDataAdapter(queryfetch, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    col.Add(dt.Rows[i][0].ToString());
                }
                txtPARTYNAME.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtPARTYNAME.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtPARTYNAME.AutoCompleteCustomSource = col;
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Moves the input boxes into the grid. A row whose RR NO and challan match the boxes is
        /// overwritten; otherwise a row is appended. Nothing is written to the database here;
        /// btnSAVE_Click or a MODIFY delete does that. Each path then selects the last row,
        /// recomputes the totals and clears the per-row boxes.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkUCLAIM.Checked)
                {
                    uclaim = "Y";
                }
                else
                {
                    uclaim = "N";
                }

                //-----------GETING ROW INDEX IF RRNO AND CHALLANNO IS ALREADY EXIST-----//

                rowindex = -1;
                // Exact, case-sensitive match on trimmed text, comparing cell 1 (RR NO) and cell 2
                // (challan). If several rows match, the last one wins.
                foreach (DataGridViewRow rowval in this.dgvRACKENTRY.Rows)
                {
                    if (rowval.Cells[1].Value.ToString().Equals(txtRRNO.Text.Trim()) && rowval.Cells[2].Value.ToString().Equals(txtCHALLAN.Text.Trim()))
                    {
                        rowindex = rowval.Index;
                    }
                }
                // NEW mode needs RR NO, challan and BAG. Checks run in that order, and the first
                // empty field shows its message and takes focus.
                if (cmbOPERATION.Text.Trim().Equals("NEW") == true)
                {
                    if (string.IsNullOrEmpty(txtRRNO.Text.Trim()))
                    {
                        MessageBox.Show("RR NO. SHOULDN'T EMPTY");
                        txtRRNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtCHALLAN.Text.Trim()))
                    {
                        MessageBox.Show("CHALLAN NO. SHOULDN'T EMPTY");
                        txtCHALLAN.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
                    {
                        MessageBox.Show("BAG SHOULDN'T EMPTY");
                        txtBAG.Focus();
                    }
                    else
                    {
                        if (rowindex == -1)
                        {
                            // The grid is unbound in NEW mode, so rows can be added directly. The
                            // 31 cell indexes follow the designer's column order, from DATE at 0
                            // to OTHER EXPENSES at 30.
                            this.dgvRACKENTRY.Rows.Add();
                            row = dgvRACKENTRY.Rows.Count - 1;
                            // The picker text in "dd MMMM yyyy" form is parsed and stored as
                            // "dd/MM/yyyy" text. btnSAVE_Click parses it back, so the current
                            // culture must read that form day first.
                            dgvRACKENTRY[0, row].Value = Convert.ToDateTime(dateRACKRRENTRY.Text).ToString("dd/MM/yyyy");
                            dgvRACKENTRY[1, row].Value = txtRRNO.Text.Trim();
                            dgvRACKENTRY[2, row].Value = txtCHALLAN.Text.Trim();
                            dgvRACKENTRY[3, row].Value = txtPARTICULAR.Text.Trim();
                            dgvRACKENTRY[4, row].Value = txtPARTYNAME.Text.Trim();
                            dgvRACKENTRY[5, row].Value = txtFROM.Text.Trim();
                            dgvRACKENTRY[6, row].Value = txtTO.Text.Trim();
                            dgvRACKENTRY[7, row].Value = txtBKG.Text.Trim();
                            dgvRACKENTRY[8, row].Value = txtBAG.Text.Trim();
                            dgvRACKENTRY[9, row].Value = txtMT.Text.Trim();
                            dgvRACKENTRY[10, row].Value = txtADVANCEAMT.Text.Trim();
                            dgvRACKENTRY[11, row].Value = txtVEHICLENO.Text.Trim();
                            dgvRACKENTRY[12, row].Value = txtVOWNER.Text.Trim();
                            dgvRACKENTRY[13, row].Value = uclaim;
                            dgvRACKENTRY[14, row].Value = cmbCHALLANSTATUS.Text.Trim();
                            dgvRACKENTRY[15, row].Value = cmbSTATUS.Text.Trim();
                            dgvRACKENTRY[16, row].Value = cmbRRTYPE.Text.Trim();
                            dgvRACKENTRY[17, row].Value = txtCHALLANREMARK.Text.Trim();
                            dgvRACKENTRY[18, row].Value = txtEXPHEAD.Text.Trim();
                            dgvRACKENTRY[19, row].Value = txtEXPENSES.Text.Trim();
                            dgvRACKENTRY[20, row].Value = txtLBRPAYMENT.Text.Trim();
                            dgvRACKENTRY[21, row].Value = txtADVDSL.Text.Trim();
                            dgvRACKENTRY[22, row].Value = txtDALA.Text.Trim();
                            dgvRACKENTRY[23, row].Value = txtFOODING.Text.Trim();
                            dgvRACKENTRY[24, row].Value = txtEXTRALABEL1.Text.Trim();
                            dgvRACKENTRY[25, row].Value = cmbEXTRAAL1.Text.Trim();
                            dgvRACKENTRY[26, row].Value = txtEXTRAVAL1.Text.Trim();
                            dgvRACKENTRY[27, row].Value = txtEXTRALABEL2.Text.Trim();
                            dgvRACKENTRY[28, row].Value = cmbEXTRAAL2.Text.Trim();
                            dgvRACKENTRY[29, row].Value = txtEXTRAVAL2.Text.Trim();
                            dgvRACKENTRY[30, row].Value = txtOTHEREXPENSES.Text.Trim();
                            // Order matters here. GETTOTAL must see the new cell values, and
                            // GETDRESET runs last because it clears the boxes the cells were read
                            // from.
                            dgvRACKENTRY.ClearSelection();
                            GETGSELECT();
                            GETTOTAL();
                            GETDRESET();
                        }
                        else
                        {
                            // Cells 1 and 2 are not rewritten because they are the RR NO and
                            // challan used to find this row.
                            dgvRACKENTRY[0, rowindex].Value = Convert.ToDateTime(dateRACKRRENTRY.Text).ToString("dd/MM/yyyy");
                            dgvRACKENTRY[3, rowindex].Value = txtPARTICULAR.Text.Trim();
                            dgvRACKENTRY[4, rowindex].Value = txtPARTYNAME.Text.Trim();
                            dgvRACKENTRY[5, rowindex].Value = txtFROM.Text.Trim();
                            dgvRACKENTRY[6, rowindex].Value = txtTO.Text.Trim();
                            dgvRACKENTRY[7, rowindex].Value = txtBKG.Text.Trim();
                            dgvRACKENTRY[8, rowindex].Value = txtBAG.Text.Trim();
                            dgvRACKENTRY[9, rowindex].Value = txtMT.Text.Trim();
                            dgvRACKENTRY[10, rowindex].Value = txtADVANCEAMT.Text.Trim();
                            dgvRACKENTRY[11, rowindex].Value = txtVEHICLENO.Text.Trim();
                            dgvRACKENTRY[12, rowindex].Value = txtVOWNER.Text.Trim();
                            dgvRACKENTRY[13, rowindex].Value = uclaim;
                            dgvRACKENTRY[14, rowindex].Value = cmbCHALLANSTATUS.Text.Trim();
                            dgvRACKENTRY[15, rowindex].Value = cmbSTATUS.Text.Trim();
                            dgvRACKENTRY[16, rowindex].Value = cmbRRTYPE.Text.Trim();
                            dgvRACKENTRY[17, rowindex].Value = txtCHALLANREMARK.Text.Trim();
                            dgvRACKENTRY[18, rowindex].Value = txtEXPHEAD.Text.Trim();
                            dgvRACKENTRY[19, rowindex].Value = txtEXPENSES.Text.Trim();
                            dgvRACKENTRY[20, rowindex].Value = txtLBRPAYMENT.Text.Trim();
                            dgvRACKENTRY[21, rowindex].Value = txtADVDSL.Text.Trim();
                            dgvRACKENTRY[22, rowindex].Value = txtDALA.Text.Trim();
                            dgvRACKENTRY[23, rowindex].Value = txtFOODING.Text.Trim();
                            dgvRACKENTRY[24, rowindex].Value = txtEXTRALABEL1.Text.Trim();
                            dgvRACKENTRY[25, rowindex].Value = cmbEXTRAAL1.Text.Trim();
                            dgvRACKENTRY[26, rowindex].Value = txtEXTRAVAL1.Text.Trim();
                            dgvRACKENTRY[27, rowindex].Value = txtEXTRALABEL2.Text.Trim();
                            dgvRACKENTRY[28, rowindex].Value = cmbEXTRAAL2.Text.Trim();
                            dgvRACKENTRY[29, rowindex].Value = txtEXTRAVAL2.Text.Trim();
                            dgvRACKENTRY[30, rowindex].Value = txtOTHEREXPENSES.Text.Trim();
                            dgvRACKENTRY.ClearSelection();
                            GETGSELECT();
                            GETTOTAL();
                            GETDRESET();
                        }
                    }
                }
                //..........After NEW MODIFY Operation ......//
                else
                {
                    // MODIFY mode also needs the entry number, because rows are tied to it when
                    // saved or deleted.
                    if (string.IsNullOrEmpty(txtRACKRRENTRYNO.Text.Trim()))
                    {
                        MessageBox.Show("RACK RR ENTRY NO. SHOULDN'T EMPTY");
                        txtRACKRRENTRYNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtRRNO.Text.Trim()))
                    {
                        MessageBox.Show("RR NO. SHOULDN'T EMPTY");
                        txtRRNO.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtCHALLAN.Text.Trim()))
                    {
                        MessageBox.Show("CHALLAN NO. SHOULDN'T EMPTY");
                        txtCHALLAN.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
                    {
                        MessageBox.Show("BAG SHOULDN'T EMPTY");
                        txtBAG.Focus();
                    }
                    else
                    {
                        if (rowindex == -1)
                        {
                            // A null DataSource means no saved rows were loaded, either for a new
                            // number or one with nothing stored, so rows are added to the grid as
                            // in NEW mode.
                            if (dgvRACKENTRY.DataSource == null)
                            {
                                if (rowindex == -1)
                                {
                                    this.dgvRACKENTRY.Rows.Add();
                                    row = dgvRACKENTRY.Rows.Count - 1;
                                    dgvRACKENTRY[0, row].Value = Convert.ToDateTime(dateRACKRRENTRY.Text).ToString("dd/MM/yyyy");
                                    dgvRACKENTRY[1, row].Value = txtRRNO.Text.Trim();
                                    dgvRACKENTRY[2, row].Value = txtCHALLAN.Text.Trim();
                                    dgvRACKENTRY[3, row].Value = txtPARTICULAR.Text.Trim();
                                    dgvRACKENTRY[4, row].Value = txtPARTYNAME.Text.Trim();
                                    dgvRACKENTRY[5, row].Value = txtFROM.Text.Trim();
                                    dgvRACKENTRY[6, row].Value = txtTO.Text.Trim();
                                    dgvRACKENTRY[7, row].Value = txtBKG.Text.Trim();
                                    dgvRACKENTRY[8, row].Value = txtBAG.Text.Trim();
                                    dgvRACKENTRY[9, row].Value = txtMT.Text.Trim();
                                    dgvRACKENTRY[10, row].Value = txtADVANCEAMT.Text.Trim();
                                    dgvRACKENTRY[11, row].Value = txtVEHICLENO.Text.Trim();
                                    dgvRACKENTRY[12, row].Value = txtVOWNER.Text.Trim();
                                    dgvRACKENTRY[13, row].Value = uclaim;
                                    dgvRACKENTRY[14, row].Value = cmbCHALLANSTATUS.Text.Trim();
                                    dgvRACKENTRY[15, row].Value = cmbSTATUS.Text.Trim();
                                    dgvRACKENTRY[16, row].Value = cmbRRTYPE.Text.Trim();
                                    dgvRACKENTRY[17, row].Value = txtCHALLANREMARK.Text.Trim();
                                    dgvRACKENTRY[18, row].Value = txtEXPHEAD.Text.Trim();
                                    dgvRACKENTRY[19, row].Value = txtEXPENSES.Text.Trim();
                                    dgvRACKENTRY[20, row].Value = txtLBRPAYMENT.Text.Trim();
                                    dgvRACKENTRY[21, row].Value = txtADVDSL.Text.Trim();
                                    dgvRACKENTRY[22, row].Value = txtDALA.Text.Trim();
                                    dgvRACKENTRY[23, row].Value = txtFOODING.Text.Trim();
                                    dgvRACKENTRY[24, row].Value = txtEXTRALABEL1.Text.Trim();
                                    dgvRACKENTRY[25, row].Value = cmbEXTRAAL1.Text.Trim();
                                    dgvRACKENTRY[26, row].Value = txtEXTRAVAL1.Text.Trim();
                                    dgvRACKENTRY[27, row].Value = txtEXTRALABEL2.Text.Trim();
                                    dgvRACKENTRY[28, row].Value = cmbEXTRAAL2.Text.Trim();
                                    dgvRACKENTRY[29, row].Value = txtEXTRAVAL2.Text.Trim();
                                    dgvRACKENTRY[30, row].Value = txtOTHEREXPENSES.Text.Trim();
                                    dgvRACKENTRY.ClearSelection();
                                    GETGSELECT();
                                    GETTOTAL();
                                    GETDRESET();
                                }
                                else
                                {
                                    dgvRACKENTRY[0, rowindex].Value = Convert.ToDateTime(dateRACKRRENTRY.Text).ToString("dd/MM/yyyy");
                                    dgvRACKENTRY[3, rowindex].Value = txtPARTICULAR.Text.Trim();
                                    dgvRACKENTRY[4, rowindex].Value = txtPARTYNAME.Text.Trim();
                                    dgvRACKENTRY[5, rowindex].Value = txtFROM.Text.Trim();
                                    dgvRACKENTRY[6, rowindex].Value = txtTO.Text.Trim();
                                    dgvRACKENTRY[7, rowindex].Value = txtBKG.Text.Trim();
                                    dgvRACKENTRY[8, rowindex].Value = txtBAG.Text.Trim();
                                    dgvRACKENTRY[9, rowindex].Value = txtMT.Text.Trim();
                                    dgvRACKENTRY[10, rowindex].Value = txtADVANCEAMT.Text.Trim();
                                    dgvRACKENTRY[11, rowindex].Value = txtVEHICLENO.Text.Trim();
                                    dgvRACKENTRY[12, rowindex].Value = txtVOWNER.Text.Trim();
                                    dgvRACKENTRY[13, rowindex].Value = uclaim;
                                    dgvRACKENTRY[14, rowindex].Value = cmbCHALLANSTATUS.Text.Trim();
                                    dgvRACKENTRY[15, rowindex].Value = cmbSTATUS.Text.Trim();
                                    dgvRACKENTRY[16, rowindex].Value = cmbRRTYPE.Text.Trim();
                                    dgvRACKENTRY[17, rowindex].Value = txtCHALLANREMARK.Text.Trim();
                                    dgvRACKENTRY[18, rowindex].Value = txtEXPHEAD.Text.Trim();
                                    dgvRACKENTRY[19, rowindex].Value = txtEXPENSES.Text.Trim();
                                    dgvRACKENTRY[20, rowindex].Value = txtLBRPAYMENT.Text.Trim();
                                    dgvRACKENTRY[21, rowindex].Value = txtADVDSL.Text.Trim();
                                    dgvRACKENTRY[22, rowindex].Value = txtDALA.Text.Trim();
                                    dgvRACKENTRY[23, rowindex].Value = txtFOODING.Text.Trim();
                                    dgvRACKENTRY[24, rowindex].Value = txtEXTRALABEL1.Text.Trim();
                                    dgvRACKENTRY[25, rowindex].Value = cmbEXTRAAL1.Text.Trim();
                                    dgvRACKENTRY[26, rowindex].Value = txtEXTRAVAL1.Text.Trim();
                                    dgvRACKENTRY[27, rowindex].Value = txtEXTRALABEL2.Text.Trim();
                                    dgvRACKENTRY[28, rowindex].Value = cmbEXTRAAL2.Text.Trim();
                                    dgvRACKENTRY[29, rowindex].Value = txtEXTRAVAL2.Text.Trim();
                                    dgvRACKENTRY[30, rowindex].Value = txtOTHEREXPENSES.Text.Trim();
                                    dgvRACKENTRY.ClearSelection();
                                    GETGSELECT();
                                    GETTOTAL();
                                    GETDRESET();
                                }
                            }
                            else
                            {
                                // A data-bound grid does not accept Rows.Add, so the row goes into
                                // the bound DataTable. The column names must match the SELECT in
                                // txtRACKRRENTRYNO_TextChanged, or the indexer throws and the
                                // catch reports it.
                                DataTable dtab = dgvRACKENTRY.DataSource as DataTable;
                                DataRow dr = dtab.NewRow();
                                dr["DateChallan"] = Convert.ToDateTime(dateRACKRRENTRY.Text).ToString("dd/MM/yyyy");
                                dr["RRNO"] = txtRRNO.Text.Trim();
                                dr["ChallanNo"] = txtCHALLAN.Text.Trim();
                                dr["Particular"] = txtPARTICULAR.Text.Trim();
                                dr["PartyName"] = txtPARTYNAME.Text.Trim();
                                dr["FromLocation"] = txtFROM.Text.Trim();
                                dr["ToLocation"] = txtTO.Text.Trim();
                                dr["BKG"] = txtBKG.Text.Trim();
                                dr["BAG"] = txtBAG.Text.Trim();
                                dr["MT"] = txtMT.Text.Trim();
                                dr["ADVAMOUNT"] = txtADVANCEAMT.Text.Trim();
                                dr["VehicleNo"] = txtVEHICLENO.Text.Trim();
                                dr["VehicleOwner"] = txtVOWNER.Text.Trim();
                                dr["UCLAIM"] = uclaim;
                                dr["ChallanStatus"] = cmbCHALLANSTATUS.Text.Trim();
                                dr["Status"] = cmbSTATUS.Text.Trim();
                                dr["RRTYPE"] = cmbRRTYPE.Text.Trim();
                                dr["ChallanRemark"] = txtCHALLANREMARK.Text.Trim();
                                dr["Expenseshead"] = txtEXPHEAD.Text.Trim();
                                dr["Expenses"] = txtEXPENSES.Text.Trim();
                                dr["LabourPayment"] = txtLBRPAYMENT.Text.Trim();
                                dr["AdvanceDiesel"] = txtADVDSL.Text.Trim();
                                dr["Dala"] = txtDALA.Text.Trim();
                                dr["Fooding"] = txtFOODING.Text.Trim();
                                dr["ExtraLabelOne"] = txtEXTRALABEL1.Text.Trim();
                                dr["ExtraALOne"] = cmbEXTRAAL1.Text.Trim();
                                dr["ExtraValOne"] = txtEXTRAVAL1.Text.Trim();
                                dr["ExtraLabelTwo"] = txtEXTRALABEL2.Text.Trim();
                                dr["ExtraALTwo"] = cmbEXTRAAL2.Text.Trim();
                                dr["ExtraValTwo"] = txtEXTRAVAL2.Text.Trim();
                                dr["OtherExpenses"] = txtOTHEREXPENSES.Text.Trim();
                                
                                // Adding the row to the table makes the bound grid show it as its
                                // last row, where GETGSELECT then selects it.
                                dtab.Rows.Add(dr);
                                dgvRACKENTRY.ClearSelection();
                                GETGSELECT();
                                GETTOTAL();
                                GETDRESET();
                            }
                        }
                        else
                        {
                            // Writing through the cells works for bound and unbound grids alike;
                            // on a bound grid the values go into the DataTable row.
                            dgvRACKENTRY[0, rowindex].Value = Convert.ToDateTime(dateRACKRRENTRY.Text).ToString("dd/MM/yyyy");
                            dgvRACKENTRY[3, rowindex].Value = txtPARTICULAR.Text.Trim();
                            dgvRACKENTRY[4, rowindex].Value = txtPARTYNAME.Text.Trim();
                            dgvRACKENTRY[5, rowindex].Value = txtFROM.Text.Trim();
                            dgvRACKENTRY[6, rowindex].Value = txtTO.Text.Trim();
                            dgvRACKENTRY[7, rowindex].Value = txtBKG.Text.Trim();
                            dgvRACKENTRY[8, rowindex].Value = txtBAG.Text.Trim();
                            dgvRACKENTRY[9, rowindex].Value = txtMT.Text.Trim();
                            dgvRACKENTRY[10, rowindex].Value = txtADVANCEAMT.Text.Trim();
                            dgvRACKENTRY[11, rowindex].Value = txtVEHICLENO.Text.Trim();
                            dgvRACKENTRY[12, rowindex].Value = txtVOWNER.Text.Trim();
                            dgvRACKENTRY[13, rowindex].Value = uclaim;
                            dgvRACKENTRY[14, rowindex].Value = cmbCHALLANSTATUS.Text.Trim();
                            dgvRACKENTRY[15, rowindex].Value = cmbSTATUS.Text.Trim();
                            dgvRACKENTRY[16, rowindex].Value = cmbRRTYPE.Text.Trim();
                            dgvRACKENTRY[17, rowindex].Value = txtCHALLANREMARK.Text.Trim();
                            dgvRACKENTRY[18, rowindex].Value = txtEXPHEAD.Text.Trim();
                            dgvRACKENTRY[19, rowindex].Value = txtEXPENSES.Text.Trim();
                            dgvRACKENTRY[20, rowindex].Value = txtLBRPAYMENT.Text.Trim();
                            dgvRACKENTRY[21, rowindex].Value = txtADVDSL.Text.Trim();
                            dgvRACKENTRY[22, rowindex].Value = txtDALA.Text.Trim();
                            dgvRACKENTRY[23, rowindex].Value = txtFOODING.Text.Trim();
                            dgvRACKENTRY[24, rowindex].Value = txtEXTRALABEL1.Text.Trim();
                            dgvRACKENTRY[25, rowindex].Value = cmbEXTRAAL1.Text.Trim();
                            dgvRACKENTRY[26, rowindex].Value = txtEXTRAVAL1.Text.Trim();
                            dgvRACKENTRY[27, rowindex].Value = txtEXTRALABEL2.Text.Trim();
                            dgvRACKENTRY[28, rowindex].Value = cmbEXTRAAL2.Text.Trim();
                            dgvRACKENTRY[29, rowindex].Value = txtEXTRAVAL2.Text.Trim();
                            dgvRACKENTRY[30, rowindex].Value = txtOTHEREXPENSES.Text.Trim();
                            dgvRACKENTRY.ClearSelection();
                            GETGSELECT();
                            GETTOTAL();
                            GETDRESET();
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
        /// Works out the bags still left on the RR NO. It starts from the stock total in
        /// txtTOTRRBAG, subtracts bags saved under other entry numbers, and subtracts bags in the
        /// grid for the same RR NO. For example, a total of 1000, 300 saved elsewhere and 150 in
        /// the grid gives 550.00.
        /// </summary>
        private void GETBAGCOUNT()
        {
            try
            {
                // Each BAG value is converted to DECIMAL(18,2), nulls count as 0, and the outer
                // ISNULL turns an empty match into 0. The query therefore always returns exactly
                // one row, and reading Rows[0] is safe.
                string querybag = "select ISNULL(SUM(ISNULL(convert(DECIMAL(18, 2),BAG),0)),0) as TotalBAG from TELRONO_GATEPASS where RRNO=@RRNO and RREntryNo<>@RREntryNo and Session=@Session";
                da = new SqlDataAdapter(querybag, con);
                da.SelectCommand.Parameters.AddWithValue("@RRNO", txtRRNO.Text.Trim());
                // The current entry is excluded because its rows are counted from the grid
                // instead, which may hold unsaved edits. This keeps them from being subtracted
                // twice.
                da.SelectCommand.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dt = new DataTable();
                da.Fill(dt);
                getsbag = dt.Rows[0]["TotalBAG"].ToString();
                searchrrno = txtRRNO.Text.Trim();
                countrowIndex = -1;
                cbag = 0.00;
                foreach (DataGridViewRow rowval in this.dgvRACKENTRY.Rows)
                {
                    // Every grid row with this RR NO adds its BAG cell. An empty or non-numeric
                    // cell throws FormatException, which the catch reports.
                    if (rowval.Cells[1].Value.ToString().Equals(searchrrno))
                    {
                        countrowIndex = rowval.Index;
                        cbag = cbag + Convert.ToDouble(dgvRACKENTRY[8, countrowIndex].Value.ToString());
                    }
                }
                // Without a stock total the remaining count is shown as "0" rather than a negative
                // figure.
                if (string.IsNullOrEmpty(txtTOTRRBAG.Text.Trim()))
                {
                    txtREMRRBAG.Text = "0";
                }
                else
                {
                    txtREMRRBAG.Text = (Convert.ToDouble(txtTOTRRBAG.Text.Trim()) - Convert.ToDouble(getsbag) - Convert.ToDouble(cbag)).ToString("0.00");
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
        /// Sums the BAG (cell 8) and MT (cell 9) columns over all grid rows into the total boxes
        /// with two decimals. For example, bags 100 and 50.5 give 150.50. FormattedValue is read so
        /// bound and unbound rows behave the same. An empty or non-numeric cell throws
        /// FormatException, which the calling handler's catch reports.
        /// </summary>
        private void GETTOTAL()
        {
            totalbag = 0.00;
            totalmt = 0.00;
            for (int i = 0; i < dgvRACKENTRY.Rows.Count; i++)
            {
                totalbag = totalbag + Convert.ToDouble(dgvRACKENTRY.Rows[i].Cells[8].FormattedValue.ToString());
                totalmt = totalmt + Convert.ToDouble(dgvRACKENTRY.Rows[i].Cells[9].FormattedValue.ToString());
            }
            txtTOTBAG.Text = totalbag.ToString("0.00");
            txtTOTMT.Text = totalmt.ToString("0.00");
        }

        /// <summary>
        /// Clears the per-row inputs after a row is added. RR NO, date, entry remark, challan
        /// remark and the two extra signs are kept, so the next row for the same RR needs less
        /// typing. Focus goes to the challan box for the next row.
        /// </summary>
        private void GETDRESET()
        {
            txtPARTICULAR.Text = "";
            txtFROM.Text = "";
            txtTO.Text = "";
            txtBKG.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtADVANCEAMT.Text = "";
            txtEXPHEAD.Text = "";
            txtEXPENSES.Text = "";
            txtLBRPAYMENT.Text = "";
            txtADVDSL.Text = "";
            txtDALA.Text = "";
            txtFOODING.Text = "";
            txtEXTRALABEL1.Text = "";
            txtEXTRAVAL1.Text = "";
            txtEXTRALABEL2.Text = "";
            txtEXTRAVAL2.Text = "";
            txtOTHEREXPENSES.Text = "";
            txtVEHICLENO.Text = "";
            txtVOWNER.Text = "";
            txtCHALLAN.Text = "";
            txtPARTYNAME.Text = "";
            chkUCLAIM.Checked = false;
            cmbCHALLANSTATUS.Text = "UnReceived";
            cmbSTATUS.Text = "UnPaid";
            cmbRRTYPE.Text = "PCF";
            // Drops any remembered row match so the next ADD searches the grid afresh.
            rowindex = -1;
            txtCHALLAN.Focus();
        }
        /// <summary>
        /// Writes the grid to TELRONO_GATEPASS. In NEW mode each row is inserted and the number
        /// counter is advanced. In MODIFY mode the stored rows of the entry are deleted and the
        /// grid is reinserted whole. Both modes require an entry number and at least one grid row.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbOPERATION.Text.Trim().Equals("NEW") == true)
                {
                    if (string.IsNullOrEmpty(txtRACKRRENTRYNO.Text.Trim()))
                    {
                        MessageBox.Show("RACK RR ENTRY NO. SHOULDN'T EMPTY");
                        txtRACKRRENTRYNO.Focus();
                    }
                    else if (dgvRACKENTRY.Rows.Count <= 0)
                    {
                        MessageBox.Show("ATLEAST ONE ENTRY SHOULD BE IN RACK RR ENTRY NO.");
                    }
                    else
                    {
                        // Each insert opens and closes the connection on its own. An exception in
                        // one insert jumps to the catch, skipping BINDRACKRR and GETRESET, while
                        // rows already inserted stay saved.
                        for (int i = 0; i < dgvRACKENTRY.Rows.Count; i++)
                        {
                            // Each grid row becomes one TELRONO_GATEPASS row. The entry number,
                            // ENTRYTYPE, remark and session are the same on every row of the
                            // entry. txtRACKRRENTRYNO_Leave reads the remark back from whichever
                            // row the server returns first.
                            string queryuppdate = "insert into TELRONO_GATEPASS(RREntryNo,DateChallan,RRNO,ChallanNo,Particular,PartyName,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,VehicleNo,VehicleOwner,UCLAIM,ChallanStatus,Status,RRTYPE,ChallanRemark,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses, ENTRYTYPE,Remark,Session)values(@RREntryNo,@DateChallan,@RRNO,@ChallanNo,@Particular,@PartyName,@FromLocation,@ToLocation,@BKG,@BAG,@MT,@ADVAMOUNT,@VehicleNo,@VehicleOwner,@UCLAIM,@ChallanStatus,@Status,@RRTYPE,@ChallanRemark,@Expenseshead,@Expenses,@LabourPayment,@AdvanceDiesel,@Dala,@Fooding,@ExtraLabelOne,@ExtraALOne,@ExtraValOne,@ExtraLabelTwo,@ExtraALTwo,@ExtraValTwo,@OtherExpenses,@ENTRYTYPE,@Remark,@Session)";
                            cmd = new SqlCommand(queryuppdate, con);
                            cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                            // The grid date text is parsed back into a DateTime, so DateChallan is
                            // sent as a date value and not as text.
                            cmd.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(dgvRACKENTRY.Rows[i].Cells[0].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@RRNO", dgvRACKENTRY.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ChallanNo", dgvRACKENTRY.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Particular", dgvRACKENTRY.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PartyName", dgvRACKENTRY.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FromLocation", dgvRACKENTRY.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ToLocation", dgvRACKENTRY.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@BKG", dgvRACKENTRY.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@BAG", dgvRACKENTRY.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@MT", dgvRACKENTRY.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ADVAMOUNT", dgvRACKENTRY.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VehicleNo", dgvRACKENTRY.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VehicleOwner", dgvRACKENTRY.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@UCLAIM", dgvRACKENTRY.Rows[i].Cells[13].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ChallanStatus", dgvRACKENTRY.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Status", dgvRACKENTRY.Rows[i].Cells[15].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@RRTYPE", dgvRACKENTRY.Rows[i].Cells[16].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ChallanRemark", dgvRACKENTRY.Rows[i].Cells[17].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Expenseshead", dgvRACKENTRY.Rows[i].Cells[18].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Expenses", dgvRACKENTRY.Rows[i].Cells[19].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@LabourPayment", dgvRACKENTRY.Rows[i].Cells[20].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@AdvanceDiesel", dgvRACKENTRY.Rows[i].Cells[21].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Dala", dgvRACKENTRY.Rows[i].Cells[22].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Fooding", dgvRACKENTRY.Rows[i].Cells[23].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ExtraLabelOne", dgvRACKENTRY.Rows[i].Cells[24].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ExtraALOne", dgvRACKENTRY.Rows[i].Cells[25].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ExtraValOne", dgvRACKENTRY.Rows[i].Cells[26].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ExtraLabelTwo", dgvRACKENTRY.Rows[i].Cells[27].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ExtraALTwo", dgvRACKENTRY.Rows[i].Cells[28].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ExtraValTwo", dgvRACKENTRY.Rows[i].Cells[29].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@OtherExpenses", dgvRACKENTRY.Rows[i].Cells[30].FormattedValue.ToString());
                            // Every row saved from this form is tagged "RE", in NEW and MODIFY
                            // saves alike.
                            cmd.Parameters.AddWithValue("@ENTRYTYPE","RE");
                            cmd.Parameters.AddWithValue("@Remark", txtREMARK.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                           
                        }
                        // The counter is advanced only after the loop finishes. GETRESET then
                        // calls BINDRACKRRNO, which reads the advanced counter and shows the next
                        // number.
                        BINDRACKRR();
                        GETRESET();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtRACKRRENTRYNO.Text.Trim()))
                    {
                        MessageBox.Show("RACK RR ENTRY NO. SHOULDN'T EMPTY");
                        txtRACKRRENTRYNO.Focus();
                    }
                    else if (dgvRACKENTRY.Rows.Count <= 0)
                    {
                        MessageBox.Show("ATLEAST ONE ENTRY SHOULD BE IN RACK RR ENTRY NO.");
                    }
                    else
                    {
                        // MODIFY saves only an entry that already has stored rows in this session;
                        // otherwise it reports "NOT FOUND" and resets.
                        con.Open();
                        string queryRefresh = "select RRNO from TELRONO_GATEPASS where RREntryNo=@RREntryNo and Session=@Session";
                        cmd = new SqlCommand(queryRefresh, con);
                        cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@Session", session);
                        reader = cmd.ExecuteReader();
                        // HasRows is read before the connection is closed, and only this flag is
                        // used afterwards.
                        bool fetchRefresh = reader != null && reader.HasRows;
                        con.Close();
                        if (fetchRefresh == true)
                        {
                            // All stored rows of the entry are removed first. The grid then
                            // becomes the full new content, so rows dropped from the grid
                            // disappear and edited rows are replaced.
                            string queryDELETE = "delete from TELRONO_GATEPASS where RREntryNo=@RREntryNo and Session=@Session";
                            cmd = new SqlCommand(queryDELETE, con);
                            cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            for (int i = 0; i < dgvRACKENTRY.Rows.Count; i++)
                            {

                                // Same column list and parameters as the NEW insert, so a MODIFY
                                // save stores rows in the same shape.
                                string queryuppdate = "insert into TELRONO_GATEPASS(RREntryNo,DateChallan,RRNO,ChallanNo,Particular,PartyName,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,VehicleNo,VehicleOwner,UCLAIM,ChallanStatus,Status,RRTYPE,ChallanRemark,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses,ENTRYTYPE,Remark,Session)values(@RREntryNo,@DateChallan,@RRNO,@ChallanNo,@Particular,@PartyName,@FromLocation,@ToLocation,@BKG,@BAG,@MT,@ADVAMOUNT,@VehicleNo,@VehicleOwner,@UCLAIM,@ChallanStatus,@Status,@RRTYPE,@ChallanRemark,@Expenseshead,@Expenses,@LabourPayment,@AdvanceDiesel,@Dala,@Fooding,@ExtraLabelOne,@ExtraALOne,@ExtraValOne,@ExtraLabelTwo,@ExtraALTwo,@ExtraValTwo,@OtherExpenses,@ENTRYTYPE,@Remark,@Session)";
                                cmd = new SqlCommand(queryuppdate, con);
                                cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@DateChallan", Convert.ToDateTime(dgvRACKENTRY.Rows[i].Cells[0].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@RRNO", dgvRACKENTRY.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ChallanNo", dgvRACKENTRY.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Particular", dgvRACKENTRY.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PartyName", dgvRACKENTRY.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FromLocation", dgvRACKENTRY.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ToLocation", dgvRACKENTRY.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BKG", dgvRACKENTRY.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BAG", dgvRACKENTRY.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MT", dgvRACKENTRY.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ADVAMOUNT", dgvRACKENTRY.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VehicleNo", dgvRACKENTRY.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VehicleOwner", dgvRACKENTRY.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@UCLAIM", dgvRACKENTRY.Rows[i].Cells[13].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ChallanStatus", dgvRACKENTRY.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Status", dgvRACKENTRY.Rows[i].Cells[15].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@RRTYPE", dgvRACKENTRY.Rows[i].Cells[16].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ChallanRemark", dgvRACKENTRY.Rows[i].Cells[17].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Expenseshead", dgvRACKENTRY.Rows[i].Cells[18].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Expenses", dgvRACKENTRY.Rows[i].Cells[19].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@LabourPayment", dgvRACKENTRY.Rows[i].Cells[20].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@AdvanceDiesel", dgvRACKENTRY.Rows[i].Cells[21].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Dala", dgvRACKENTRY.Rows[i].Cells[22].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Fooding", dgvRACKENTRY.Rows[i].Cells[23].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ExtraLabelOne", dgvRACKENTRY.Rows[i].Cells[24].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ExtraALOne", dgvRACKENTRY.Rows[i].Cells[25].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ExtraValOne", dgvRACKENTRY.Rows[i].Cells[26].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ExtraLabelTwo", dgvRACKENTRY.Rows[i].Cells[27].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ExtraALTwo", dgvRACKENTRY.Rows[i].Cells[28].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ExtraValTwo", dgvRACKENTRY.Rows[i].Cells[29].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@OtherExpenses", dgvRACKENTRY.Rows[i].Cells[30].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ENTRYTYPE", "RE");
                                cmd.Parameters.AddWithValue("@Remark", txtREMARK.Text.Trim());
                                cmd.Parameters.AddWithValue("@Session", session);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                            // GETRESET in MODIFY mode clears the form and the entry number, and
                            // does not fetch a new one.
                            GETRESET();
                        }
                        else
                        {
                            MessageBox.Show("RACK RR ENTRY NO. NOT FOUND");
                            GETRESET();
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
        /// Selects the last grid row and makes it current. When there is more than one row, it
        /// scrolls one row further so newly added rows stay in view.
        /// </summary>
        private void GETGSELECT()
        {
            if (dgvRACKENTRY.Rows.Count > 0)
            {
                int newrow = dgvRACKENTRY.Rows.Count - 1;

                dgvRACKENTRY.Rows[newrow].Selected = true;
                // Setting CurrentCell also matters to the header-click and F8 handlers, which act
                // on the CurrentCell row.
                dgvRACKENTRY.CurrentCell = dgvRACKENTRY.Rows[newrow].Cells[0];
                if (dgvRACKENTRY.Rows.Count > 1)
                {
                    int q = this.dgvRACKENTRY.FirstDisplayedScrollingRowIndex;
                    // Moves the first displayed row down by one from wherever the grid was
                    // scrolled; it does not jump straight to the end.
                    dgvRACKENTRY.FirstDisplayedScrollingRowIndex = q + 1;
                }
            }
        }

        /// <summary>
        /// Clears the whole form after a save, a delete or RESET. In NEW mode it then fetches the
        /// next number and focuses the date. In MODIFY mode it blanks the entry number and returns
        /// focus to the operation box.
        /// </summary>
        private void GETRESET()
        {
            if (cmbOPERATION.Text.Trim().Equals("NEW") == true)
            {
                // The grid is unbound before Rows.Clear, because clearing rows of a bound grid
                // throws.
                dgvRACKENTRY.DataSource = null;
                dgvRACKENTRY.Rows.Clear();
                txtRRNO.Text = "";
                txtCHALLAN.Text = "";
                txtPARTICULAR.Text = "";
                txtPARTYNAME.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtADVANCEAMT.Text = "";
                txtEXPHEAD.Text = "";
                txtEXPENSES.Text = "";
                txtLBRPAYMENT.Text = "";
                txtADVDSL.Text = "";
                txtDALA.Text = "";
                txtFOODING.Text = "";
                txtEXTRALABEL1.Text = "";
                txtEXTRAVAL1.Text = "";
                txtEXTRALABEL2.Text = "";
                txtEXTRAVAL2.Text = "";
                txtOTHEREXPENSES.Text = "";
                chkUCLAIM.Checked = false;
                cmbCHALLANSTATUS.Text = "UnReceived";
                cmbSTATUS.Text = "UnPaid";
                cmbRRTYPE.Text = "PCF";
                txtCHALLANREMARK.Text = "";
                txtTOTRRBAG.Text = "";
                txtREMRRBAG.Text = "";
                txtTOTBAG.Text = "";
                txtTOTMT.Text = "";
                txtVEHICLENO.Text = "";
                txtVOWNER.Text = "";
                txtREMARK.Text = "";
                // Resets the picker to today by passing text in its own display format.
                dateRACKRRENTRY.Text = DateTime.Now.ToString("dd MMMM yyyy");
                // Setting the number box here fires txtRACKRRENTRYNO_TextChanged, which does
                // nothing in NEW mode.
                BINDRACKRRNO();
                dateRACKRRENTRY.Focus();
            }
            else
            {
                dgvRACKENTRY.DataSource = null;
                dgvRACKENTRY.Rows.Clear();
                txtRRNO.Text = "";
                txtCHALLAN.Text = "";
                txtPARTICULAR.Text = "";
                txtPARTYNAME.Text = "";
                txtFROM.Text = "";
                txtTO.Text = "";
                txtBKG.Text = "";
                txtBAG.Text = "";
                txtMT.Text = "";
                txtADVANCEAMT.Text = "";
                txtEXPHEAD.Text = "";
                txtEXPENSES.Text = "";
                txtLBRPAYMENT.Text = "";
                txtADVDSL.Text = "";
                txtDALA.Text = "";
                txtFOODING.Text = "";
                txtEXTRALABEL1.Text = "";
                txtEXTRAVAL1.Text = "";
                txtEXTRALABEL2.Text = "";
                txtEXTRAVAL2.Text = "";
                txtOTHEREXPENSES.Text = "";
                chkUCLAIM.Checked = false;
                cmbCHALLANSTATUS.Text = "UnReceived";
                cmbSTATUS.Text = "UnPaid";
                cmbRRTYPE.Text = "PCF";
                txtCHALLANREMARK.Text = "";
                txtTOTRRBAG.Text = "";
                txtREMRRBAG.Text = "";
                txtTOTBAG.Text = "";
                txtVEHICLENO.Text = "";
                txtVOWNER.Text = "";
                txtREMARK.Text = "";
                dateRACKRRENTRY.Text = DateTime.Now.ToString("dd MMMM yyyy");
                // If the number was not already blank, clearing it fires
                // txtRACKRRENTRYNO_TextChanged. In MODIFY mode that reruns the load for an empty
                // number and calls GETTOTAL on the emptied grid.
                txtRACKRRENTRYNO.Text = "";
                cmbOPERATION.Focus();
            }
        }
        /// <summary>
        /// Row-header handler reached through GridRow.HeaderClick. Yes copies the current row back
        /// into the boxes for editing. No deletes the row: from the grid only in NEW mode, and from
        /// the database as well in MODIFY mode. Cancel does nothing.
        /// </summary>
        private void dgvRACKENTRY_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DialogResult result;
                result = MessageBox.Show("What you want to do ?Press Yes for Modify, Press No for Delete and Cancel for Cancel", "Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    int i = -1;
                    // The row used is the grid's current cell row, set by GETGSELECT or by the
                    // user, not the clicked position.
                    i = dgvRACKENTRY.CurrentCell.RowIndex;
                    // Reads back the "dd/MM/yyyy" text, or the stored date on a bound grid, so
                    // parsing depends on the culture reading it day first.
                    dateRACKRRENTRY.Value = Convert.ToDateTime(dgvRACKENTRY.Rows[i].Cells[0].FormattedValue.ToString());
                    txtRRNO.Text = dgvRACKENTRY.Rows[i].Cells[1].FormattedValue.ToString();
                    txtCHALLAN.Text = dgvRACKENTRY.Rows[i].Cells[2].FormattedValue.ToString();
                    txtPARTICULAR.Text = dgvRACKENTRY.Rows[i].Cells[3].FormattedValue.ToString();
                    txtPARTYNAME.Text = dgvRACKENTRY.Rows[i].Cells[4].FormattedValue.ToString();
                    txtFROM.Text = dgvRACKENTRY.Rows[i].Cells[5].FormattedValue.ToString();
                    txtTO.Text = dgvRACKENTRY.Rows[i].Cells[6].FormattedValue.ToString();
                    txtBKG.Text = dgvRACKENTRY.Rows[i].Cells[7].FormattedValue.ToString();
                    txtBAG.Text = dgvRACKENTRY.Rows[i].Cells[8].FormattedValue.ToString();
                    txtMT.Text = dgvRACKENTRY.Rows[i].Cells[9].FormattedValue.ToString();
                    txtADVANCEAMT.Text = dgvRACKENTRY.Rows[i].Cells[10].FormattedValue.ToString();
                    txtVEHICLENO.Text = dgvRACKENTRY.Rows[i].Cells[11].FormattedValue.ToString();
                    txtVOWNER.Text = dgvRACKENTRY.Rows[i].Cells[12].FormattedValue.ToString();
                    // Only an exact "Y" ticks UNCLAIM; any other claim value clears the box.
                    if (dgvRACKENTRY.Rows[i].Cells[13].FormattedValue.ToString().Equals("Y"))
                    {
                        chkUCLAIM.Checked = true;
                    }
                    else
                    {
                        chkUCLAIM.Checked = false;
                    }
                    cmbCHALLANSTATUS.Text = dgvRACKENTRY.Rows[i].Cells[14].FormattedValue.ToString();
                    cmbSTATUS.Text = dgvRACKENTRY.Rows[i].Cells[15].FormattedValue.ToString();
                    cmbRRTYPE.Text = dgvRACKENTRY.Rows[i].Cells[16].FormattedValue.ToString();
                    txtCHALLANREMARK.Text = dgvRACKENTRY.Rows[i].Cells[17].FormattedValue.ToString();
                    txtEXPHEAD.Text = dgvRACKENTRY.Rows[i].Cells[18].FormattedValue.ToString();
                    txtEXPENSES.Text = dgvRACKENTRY.Rows[i].Cells[19].FormattedValue.ToString();
                    txtLBRPAYMENT.Text = dgvRACKENTRY.Rows[i].Cells[20].FormattedValue.ToString();
                    txtADVDSL.Text = dgvRACKENTRY.Rows[i].Cells[21].FormattedValue.ToString();
                    txtDALA.Text = dgvRACKENTRY.Rows[i].Cells[22].FormattedValue.ToString();
                    txtFOODING.Text = dgvRACKENTRY.Rows[i].Cells[23].FormattedValue.ToString();
                    txtEXTRALABEL1.Text = dgvRACKENTRY.Rows[i].Cells[24].FormattedValue.ToString();
                    cmbEXTRAAL1.Text = dgvRACKENTRY.Rows[i].Cells[25].FormattedValue.ToString();
                    txtEXTRAVAL1.Text = dgvRACKENTRY.Rows[i].Cells[26].FormattedValue.ToString();
                    txtEXTRALABEL2.Text = dgvRACKENTRY.Rows[i].Cells[27].FormattedValue.ToString();
                    cmbEXTRAAL2.Text = dgvRACKENTRY.Rows[i].Cells[28].FormattedValue.ToString();
                    txtEXTRAVAL2.Text = dgvRACKENTRY.Rows[i].Cells[29].FormattedValue.ToString();
                    txtOTHEREXPENSES.Text = dgvRACKENTRY.Rows[i].Cells[30].FormattedValue.ToString();
                    // RR NO and challan go back into their boxes, so the next ADD finds this same
                    // row and overwrites it instead of appending a copy.
                    txtRRNO.Focus();
                }
                if (result == DialogResult.No)
                {
                    int i = -1;
                    if (cmbOPERATION.Text.Trim().Equals("NEW") == true)
                    {
                        i = dgvRACKENTRY.CurrentCell.RowIndex;

                        if (i != -1)
                        {
                            // In NEW mode nothing is stored yet, so removing the grid row is the
                            // whole delete.
                            dgvRACKENTRY.Rows.RemoveAt(i);

                        }
                        GETGSELECT();
                        GETTOTAL();
                        txtRRNO.Focus();
                    }
                    if (cmbOPERATION.Text.Trim().Equals("MODIFY") == true)
                    {
                        i = dgvRACKENTRY.CurrentCell.RowIndex;

                        if (i != -1)
                        {
                            // In MODIFY mode the stored row is deleted at once by entry, RR NO,
                            // challan and session, without waiting for SAVE.
                            string queryremove = "delete from TELRONO_GATEPASS where RREntryNo=@RREntryNo and RRNO=@RRNO and ChallanNo=@ChallanNo and Session=@Session";
                            cmd = new SqlCommand(queryremove, con);
                            cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@RRNO", dgvRACKENTRY.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@ChallanNo", dgvRACKENTRY.Rows[i].Cells[2].Value.ToString());
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Passes the grid and the row index to GridRow.Remove, then reselects
                            // the last row and recomputes the totals.
                            TRANSPORTER.CLASS.GridRow.Remove(dgvRACKENTRY, i);
                            GETGSELECT();
                            GETTOTAL();
                            txtRRNO.Focus();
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
        /// Deletes every stored row of the typed entry number in this session, then resets the
        /// form. An unknown number shows "NOT FOUND" and resets as well.
        /// </summary>
        private void btnDELETE_Click(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                string queryRefresh = "select RRNO from TELRONO_GATEPASS where RREntryNo=@RREntryNo and Session=@Session";
                cmd = new SqlCommand(queryRefresh, con);
                cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                reader = cmd.ExecuteReader();
                // HasRows is taken before the connection closes; only this flag decides whether
                // the delete runs.
                bool fetchRefresh = reader != null && reader.HasRows;
                con.Close();
                if (fetchRefresh == true)
                {
                    string queryDELETE = "delete from TELRONO_GATEPASS where RREntryNo=@RREntryNo and Session=@Session";
                    cmd = new SqlCommand(queryDELETE, con);
                    cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    GETRESET();
                }
                else
                {
                    MessageBox.Show("RACK RR ENTRY NO. NOT FOUND");
                    GETRESET();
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
            // Closes only after OK; Cancel leaves the form open with its data.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Recomputes MT as bags × kg per bag / 1000 with two decimals. For example, 200 bags at 50
        /// kg give 10.00. An empty BAG/KG, or an empty BAG, sets both BAG and MT to "0", even over
        /// a bag count that was typed.
        /// </summary>
        private void txtBAG_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBKG.Text.Trim()))
            {
                txtBAG.Text = "0";
                txtMT.Text = "0";
            }
            else
            {
                if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
                {
                    txtBAG.Text = "0";
                    txtMT.Text = "0";
                }
                else
                {
                    txtMT.Text = ((Convert.ToDouble(txtBAG.Text.Trim()) * Convert.ToDouble(txtBKG.Text.Trim())) / 1000).ToString("0.00");
                }

            }

        }

        /// <summary>
        /// Keystroke filter shared by the numeric boxes. It lets through digits, control keys such
        /// as Backspace, and one '.'; a second dot is dropped. For example, after "12.5" another
        /// '.' is refused, while a digit after it is taken.
        /// </summary>
        private void txtBKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBKG.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-one-dot filter as txtBKG_KeyPress, applied to the BAG box.
        /// </summary>
        private void txtBAG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtBAG.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-one-dot filter, applied to the MT box, which txtBAG_Leave also
        /// overwrites.
        /// </summary>
        private void txtMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMT.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-one-dot filter, applied to the advance amount box.
        /// </summary>
        private void txtADVANCEAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADVANCEAMT.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the user leaves the number box, it looks up the entry's remark from the first
        /// stored row the server returns. An unknown number shows "NOT FOUND" and blanks the box;
        /// that fires txtRACKRRENTRYNO_TextChanged, which in MODIFY mode clears the grid binding.
        /// </summary>
        private void txtRACKRRENTRYNO_Leave(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                string queryRefresh = "select Remark from TELRONO_GATEPASS where RREntryNo=@RREntryNo and Session=@Session";
                cmd = new SqlCommand(queryRefresh, con);
                cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    txtREMARK.Text = reader[0].ToString();
                    // The reader is closed before the connection so the connection is free for
                    // later commands.
                    reader.Close();
                }
                else
                {
                    MessageBox.Show("RACK RR ENTRY NO. NOT FOUND");
                    reader.Close();
                    txtRACKRRENTRYNO.Text = "";
                }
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

        private void btnRESET_Click(object sender, EventArgs e)
        {
            // Same reset as after a save, following the current operation mode.
            GETRESET();
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The status combo accepts only list picks. KeyDown blocks Delete and Backspace, and
        /// cmbCHALLANSTATUS_KeyPress blocks every typed character.
        /// </summary>
        private void cmbCHALLANSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handling every KeyPress stops typed characters, including the Backspace character, from
        /// changing the text.
        /// </summary>
        private void cmbCHALLANSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Blocks typing in the paid-status combo, so only "UnPaid" or "Paid" can be picked.
        /// </summary>
        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete raises no KeyPress, so it has to be blocked here in KeyDown.
        /// </summary>
        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks Delete and Backspace in the RR type combo; its KeyPress handler blocks the rest.
        /// </summary>
        private void cmbRRTYPE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks typing, so RR type stays "PCF" or "IFFCO".
        /// </summary>
        private void cmbRRTYPE_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Digit-and-one-dot filter for the expenses box.
        /// </summary>
        private void txtEXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtEXPENSES.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills an empty expense with "0", so the grid cell and the stored value are never blank.
        /// </summary>
        private void txtEXPENSES_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEXPENSES.Text.Trim()))
            {
                txtEXPENSES.Text = "0";
            }
        }

        /// <summary>
        /// Digit-and-one-dot filter for labour payment.
        /// </summary>
        private void txtLBRPAYMENT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtLBRPAYMENT.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty labour payment becomes "0".
        /// </summary>
        private void txtLBRPAYMENT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtLBRPAYMENT.Text.Trim()))
            {
                txtLBRPAYMENT.Text = "0";
            }
        }

        /// <summary>
        /// Digit-and-one-dot filter for advance diesel.
        /// </summary>
        private void txtADVDSL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADVDSL.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty advance diesel becomes "0".
        /// </summary>
        private void txtADVDSL_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtADVDSL.Text.Trim()))
            {
                txtADVDSL.Text = "0";
            }
        }

        /// <summary>
        /// Digit-and-one-dot filter for dala.
        /// </summary>
        private void txtDALA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtDALA.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty dala becomes "0".
        /// </summary>
        private void txtDALA_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDALA.Text.Trim()))
            {
                txtDALA.Text = "0";
            }
        }

        /// <summary>
        /// Digit-and-one-dot filter for fooding.
        /// </summary>
        private void txtFOODING_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFOODING.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty fooding becomes "0".
        /// </summary>
        private void txtFOODING_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFOODING.Text.Trim()))
            {
                txtFOODING.Text = "0";
            }
        }

        /// <summary>
        /// Only Delete is blocked in KeyDown. Backspace arrives as a character and is stopped by
        /// cmbEXTRAAL1_KeyPress, so the sign stays "+" or "-".
        /// </summary>
        private void cmbEXTRAAL1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks typed characters in the first extra sign combo.
        /// </summary>
        private void cmbEXTRAAL1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Digit-and-one-dot filter for the first extra value.
        /// </summary>
        private void txtEXTRAVAL1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtEXTRAVAL1.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty first extra value becomes "0".
        /// </summary>
        private void txtEXTRAVAL1_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEXTRAVAL1.Text.Trim()))
            {
                txtEXTRAVAL1.Text = "0";
            }
        }

        /// <summary>
        /// Blocks Delete in the second extra sign combo; Backspace is stopped by its KeyPress
        /// handler.
        /// </summary>
        private void cmbEXTRAAL2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Blocks typed characters in the second extra sign combo.
        /// </summary>
        private void cmbEXTRAAL2_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Digit-and-one-dot filter for the second extra value.
        /// </summary>
        private void txtEXTRAVAL2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtEXTRAVAL2.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty second extra value becomes "0".
        /// </summary>
        private void txtEXTRAVAL2_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtEXTRAVAL2.Text.Trim()))
            {
                txtEXTRAVAL2.Text = "0";
            }
        }

        /// <summary>
        /// Digit-and-one-dot filter for other expenses.
        /// </summary>
        private void txtOTHEREXPENSES_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOTHEREXPENSES.Text.Contains('.'))
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty other expenses becomes "0".
        /// </summary>
        private void txtOTHEREXPENSES_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOTHEREXPENSES.Text.Trim()))
            {
                txtOTHEREXPENSES.Text = "0";
            }
        }

        private void toolStripNew_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills BAG/KG with the stored per-bag weight of the particular, taken from the first
        /// matching row. An unknown particular sets "0", so a later txtBAG_Leave gives an MT of
        /// 0.00.
        /// </summary>
        private void txtPARTICULAR_Leave(object sender, EventArgs e)
        {
            try
            {
                string queryfetch = "select PBKG from TELRONO_PARTICULAR where Particular=@Particular";
                da = new SqlDataAdapter(queryfetch, con);
                da.SelectCommand.Parameters.AddWithValue("@Particular", txtPARTICULAR.Text.Trim());
                dsPBKG = new DataSet();
                da.Fill(dsPBKG, "TELRONO_PARTICULAR");
                if (dsPBKG.Tables["TELRONO_PARTICULAR"].Rows.Count > 0)
                {
                    txtBKG.Text = dsPBKG.Tables["TELRONO_PARTICULAR"].Rows[0]["PBKG"].ToString();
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
        /// Fills the owner from the gate-pass row with the latest DateChallan for this vehicle. If
        /// several rows share that date, the first one returned is used. An unknown vehicle leaves
        /// the owner box as it was.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            try
            {
                string queryfetch = "select VehicleOwner from TELRONO_GATEPASS as GP1 where DateChallan=(select max(DateChallan) from TELRONO_GATEPASS as GP2 where GP1.VehicleNo=GP2.VehicleNo) and VehicleNo=@VehicleNo";
                da = new SqlDataAdapter(queryfetch, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_GATEPASS");
                if (ds.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                {
                    txtVOWNER.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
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
        /// Any keystroke in the number box hides the "EMPTY" balloon shown by BINDRACKRRNO or
        /// txtCHALLAN_Leave.
        /// </summary>
        private void txtRACKRRENTRYNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtRACKRRENTRYNO);
        }

        /// <summary>
        /// Checks the typed challan against stored rows of this session. Without an entry number it
        /// flags the number box instead. If the challan belongs to the current entry, its fields
        /// are loaded for editing. If it belongs to another entry, a message names that entry. An
        /// unused challan changes nothing.
        /// </summary>
        private void txtCHALLAN_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtRACKRRENTRYNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("RACK ENTRY NO. SHOULD NOT EMPTY", this.txtRACKRRENTRYNO);
                    txtRACKRRENTRYNO.Focus();
                }
                else
                {
                    con.Open();
                    string queryduplicate = "select RREntryNo from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                    cmd = new SqlCommand(queryduplicate, con);
                    cmd.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                    cmd.Parameters.AddWithValue("@Session", session);
                    reader = cmd.ExecuteReader();
                    // Only the existence flag is kept from this reader; the owning entry is read
                    // by the next query.
                    bool queryfetchdup = reader != null && reader.HasRows;
                    con.Close();
                    if (queryfetchdup == true)
                    {
                        string queryduplicaterrentryno = "select RREntryNo from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                        da = new SqlDataAdapter(queryduplicaterrentryno, con);
                        da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Session", session);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // The first returned row decides which entry owns the challan.
                            grrentryno = ds.Tables[0].Rows[0]["RREntryNo"].ToString();
                            if (grrentryno.Equals(txtRACKRRENTRYNO.Text.Trim()))
                            {
                                // Loads the stored fields of the challan. Date, RR NO and the
                                // claim flag are not copied into the boxes here.
                                string query = "select DateChallan,VehicleNo,Particular,FromLocation,ToLocation,PartyName,BKG,BAG,MT,VehicleOwner,ADVAMOUNT,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses,ChallanStatus,Status,RRTYPE,ChallanRemark from TELRONO_GATEPASS where ChallanNo=@ChallanNo and Session=@Session";
                                da = new SqlDataAdapter(query, con);
                                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtCHALLAN.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                                ds = new DataSet();
                                da.Fill(ds, "TELRONO_GATEPASS");
                                if (ds.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                                {
                                    txtVEHICLENO.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleNo"].ToString();
                                    txtVOWNER.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                                    txtFROM.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["FromLocation"].ToString();
                                    txtTO.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ToLocation"].ToString();
                                    txtPARTICULAR.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Particular"].ToString();
                                    txtPARTYNAME.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["PartyName"].ToString();
                                    txtBKG.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BKG"].ToString();
                                    txtBAG.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["BAG"].ToString();
                                    txtMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["MT"].ToString();
                                    txtADVANCEAMT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ADVAMOUNT"].ToString();
                                    txtEXPHEAD.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Expenseshead"].ToString();
                                    txtEXPENSES.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Expenses"].ToString();
                                    txtLBRPAYMENT.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["LabourPayment"].ToString();
                                    txtADVDSL.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["AdvanceDiesel"].ToString();
                                    txtDALA.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Dala"].ToString();
                                    txtFOODING.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["Fooding"].ToString();
                                    txtEXTRALABEL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraLabelOne"].ToString();
                                    cmbEXTRAAL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraALOne"].ToString();
                                    txtEXTRAVAL1.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraValOne"].ToString();
                                    txtEXTRALABEL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraLabelTwo"].ToString();
                                    cmbEXTRAAL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraALTwo"].ToString();
                                    txtEXTRAVAL2.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["ExtraValTwo"].ToString();
                                    txtOTHEREXPENSES.Text = ds.Tables["TELRONO_GATEPASS"].Rows[0]["OtherExpenses"].ToString();
                                    cmbCHALLANSTATUS.Text = ds.Tables[0].Rows[0]["ChallanStatus"].ToString();
                                    cmbSTATUS.Text = ds.Tables[0].Rows[0]["Status"].ToString();
                                    cmbRRTYPE.Text = ds.Tables[0].Rows[0]["RRTYPE"].ToString();
                                    txtCHALLANREMARK.Text = ds.Tables[0].Rows[0]["ChallanRemark"].ToString();
                                }
                            }
                            else
                            {
                                // The boxes are left as typed; btnADD_Click can still add the
                                // challan to the grid.
                                MessageBox.Show("CHALLAN NO. ALREADY EXIST IN RR ENTRY NO.  -- " + grrentryno);
                            }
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
        /// Reads the RR's total bags from the first TELRONO_STOCKENTRY row for this RR NO, then has
        /// GETBAGCOUNT work out the remainder. An unknown RR NO blanks the total, and the remainder
        /// then shows "0".
        /// </summary>
        private void txtRRNO_Leave(object sender, EventArgs e)
        {
            try
            {
                string query = "select Particular,BKG,BAG,MT from TELRONO_STOCKENTRY where RRNo=@RRNo";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@RRNo", txtRRNO.Text.Trim());
                ds = new DataSet();
                da.Fill(ds, "TELRONO_STOCKENTRY");
                if (ds.Tables["TELRONO_STOCKENTRY"].Rows.Count > 0)
                {
                    txtTOTRRBAG.Text = ds.Tables["TELRONO_STOCKENTRY"].Rows[0]["BAG"].ToString();
                }
                else
                {
                    txtTOTRRBAG.Text = "";
                }
                GETBAGCOUNT();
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
        /// KeyPreview is set, so this sees keys before the focused control. Enter moves to the next
        /// control, Escape asks to close, F1 jumps to RR NO, F2 jumps to the entry number in MODIFY
        /// mode, F8 deletes the current grid row, and Up and Down move the grid selection from any
        /// control.
        /// </summary>
        private void RACKRRENTRY_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtCHALLAN.Focused == true)
            {
                // In the challan box, Enter or Tab on an empty challan jumps to REMARK to finish
                // the entry; with a challan it moves on to the next field.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(txtCHALLAN.Text.Trim()))
                    {
                        txtREMARK.Focus();
                    }
                    else
                    {
                        // Suppressing the key stops the Enter from reaching the control, for
                        // example as a beep in a text box.
                        e.SuppressKeyPress = true;
                        this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }
            // On Cancel the handler returns, so the F-key and arrow checks below are skipped for
            // this key.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult Warning;
                Warning = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (Warning == DialogResult.OK)
                {
                    this.Close();
                }
                if (Warning == DialogResult.Cancel)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F1)
            {
                txtRRNO.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                if (cmbOPERATION.Text.Trim().Equals("MODIFY") == true)
                {
                    txtRACKRRENTRYNO.Focus();
                }
            }
            if (e.KeyCode == Keys.F8)
            {
                ROWSELECTION();
            }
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
        /// Moves the grid selection one row up from the row of the first selected cell. It needs a
        /// selected row, stops at the top, and swallows any exception silently.
        /// </summary>
        private void moveUp()
        {
            try
            {
                if (dgvRACKENTRY.RowCount > 0)
                {
                    if (dgvRACKENTRY.SelectedRows.Count > 0)
                    {
                        int irowcount = dgvRACKENTRY.Rows.Count;

                        int selectedrowindex = dgvRACKENTRY.SelectedCells[0].OwningRow.Index;

                        if (selectedrowindex == 0)
                        {
                            return;
                        }
                        DataGridViewRow dgr = dgvRACKENTRY.Rows[selectedrowindex];

                        dgvRACKENTRY.ClearSelection();
                        dgvRACKENTRY.Rows[selectedrowindex - 1].Selected = true;
                        dgvRACKENTRY.CurrentCell = dgvRACKENTRY.Rows[selectedrowindex - 1].Cells[0];

                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Moves the grid selection one row down, stopping at the last row; otherwise it works like
        /// moveUp.
        /// </summary>
        private void moveDown()
        {
            try
            {
                if (dgvRACKENTRY.RowCount > 0)
                {
                    if (dgvRACKENTRY.SelectedRows.Count > 0)
                    {
                        int irowcount = dgvRACKENTRY.Rows.Count;

                        int selectedrowindex = dgvRACKENTRY.SelectedCells[0].OwningRow.Index;

                        if (selectedrowindex == irowcount - 1)
                        {
                            return;
                        }
                        DataGridViewRow dgr = dgvRACKENTRY.Rows[selectedrowindex];
                        dgvRACKENTRY.ClearSelection();
                        dgvRACKENTRY.Rows[selectedrowindex + 1].Selected = true;
                        dgvRACKENTRY.CurrentCell = dgvRACKENTRY.Rows[selectedrowindex + 1].Cells[0];

                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// F8 delete of the current grid row after a Yes/No prompt. NEW mode removes the row from
        /// the grid only; MODIFY mode deletes the stored row immediately, as the row-header No
        /// choice does.
        /// </summary>
        private void ROWSELECTION()
        {
            try
            {
                DialogResult result;
                result = MessageBox.Show("What you want to do ?Press Yes for Delete and No fo Cancel", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    int i = -1;
                    if (cmbOPERATION.Text.Trim().Equals("NEW") == true)
                    {
                        i = dgvRACKENTRY.CurrentCell.RowIndex;

                        if (i != -1)
                        {
                            dgvRACKENTRY.Rows.RemoveAt(i);

                        }
                        GETGSELECT();
                        GETTOTAL();
                        txtRRNO.Focus();
                    }
                    if (cmbOPERATION.Text.Trim().Equals("MODIFY") == true)
                    {
                        i = dgvRACKENTRY.CurrentCell.RowIndex;

                        if (i != -1)
                        {
                            // Removes only the stored row of this entry, RR NO, challan and
                            // session; other rows of the entry stay until the next save.
                            string queryremove = "delete from TELRONO_GATEPASS where RREntryNo=@RREntryNo and ChallanNo=@ChallanNo and RRNO=@RRNO and Session=@Session";
                            cmd = new SqlCommand(queryremove, con);
                            cmd.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@RRNo", dgvRACKENTRY.Rows[i].Cells[1].Value.ToString());
                            cmd.Parameters.AddWithValue("@ChallanNo", dgvRACKENTRY.Rows[i].Cells[2].Value.ToString());
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            TRANSPORTER.CLASS.GridRow.Remove(dgvRACKENTRY, i);
                            GETGSELECT();
                            GETTOTAL();
                            txtRRNO.Focus();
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
        /// Blocks Delete and Backspace so the operation combo cannot be blanked; its KeyPress
        /// handler blocks typing.
        /// </summary>
        private void cmbOPERATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing is blocked, so the text is always "NEW" or "MODIFY" from the list.
        /// </summary>
        private void cmbOPERATION_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Switching mode empties the grid. NEW locks the number box and fetches the next number.
        /// MODIFY unlocks the box and blanks it so a stored number can be typed.
        /// </summary>
        private void cmbOPERATION_TextChanged(object sender, EventArgs e)
        {
            if (cmbOPERATION.Text.Trim().Equals("NEW") == true)
            {
                txtRACKRRENTRYNO.Enabled = false;
                // The grid is unbound before Rows.Clear, because clearing a bound grid throws.
                dgvRACKENTRY.DataSource = null;
                dgvRACKENTRY.Rows.Clear();
                BINDRACKRRNO();
            }
            else
            {
                txtRACKRRENTRYNO.Enabled = true;
                // Blanking the number fires txtRACKRRENTRYNO_TextChanged, which now runs in MODIFY
                // mode with an empty number.
                txtRACKRRENTRYNO.Text = "";
                dgvRACKENTRY.DataSource = null;
                dgvRACKENTRY.Rows.Clear();
            }
        }

        /// <summary>
        /// In MODIFY mode, every change to the number, each keystroke included, reloads the stored
        /// rows for that number and session. The rows are bound to the grid as a DataTable, and
        /// later ADDs go into that table.
        /// </summary>
        private void txtRACKRRENTRYNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbOPERATION.Text.Trim().Equals("MODIFY"))
                {
                    // Unbinding first drops the previous entry's rows even when the new number
                    // matches nothing.
                    dgvRACKENTRY.DataSource = null;
                    string queryadmin = "select DateChallan,RRNO,ChallanNo,Particular,PartyName,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,VehicleNo,VehicleOwner,UCLAIM,Status,RRTYPE,ChallanStatus,ChallanRemark,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,Dala,Fooding,ExtraLabelOne,ExtraALOne,ExtraValOne,ExtraLabelTwo,ExtraALTwo,ExtraValTwo,OtherExpenses from TELRONO_GATEPASS where RREntryNo=@RREntryNo and Session=@Session";
                    da = new SqlDataAdapter(queryadmin, con);
                    da.SelectCommand.Parameters.AddWithValue("@RREntryNo", txtRACKRRENTRYNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    dt = new DataTable();
                    da.Fill(dt);
                    if (dt.Rows.Count > 0)
                    {
                        // With auto-generation off, only the designer's 31 columns show, each
                        // filled from the table column named in its DataPropertyName.
                        dgvRACKENTRY.AutoGenerateColumns = false;

                        // Maps each designer column by position to a selected column. Positions
                        // must stay in step with the cell indexes used in btnADD_Click and
                        // btnSAVE_Click. For example, column 8 must remain BAG for GETTOTAL and
                        // GETBAGCOUNT.
                        dgvRACKENTRY.Columns[0].Name = "DateChallan";
                        dgvRACKENTRY.Columns[0].DataPropertyName = "DateChallan";

                        dgvRACKENTRY.Columns[1].Name = "RRNO";
                        dgvRACKENTRY.Columns[1].DataPropertyName = "RRNO";

                        dgvRACKENTRY.Columns[2].Name = "ChallanNo";
                        dgvRACKENTRY.Columns[2].DataPropertyName = "ChallanNo";

                        dgvRACKENTRY.Columns[3].Name = "Particular";
                        dgvRACKENTRY.Columns[3].DataPropertyName = "Particular";

                        dgvRACKENTRY.Columns[4].Name = "PartyName";
                        dgvRACKENTRY.Columns[4].DataPropertyName = "PartyName";

                        dgvRACKENTRY.Columns[5].Name = "FromLocation";
                        dgvRACKENTRY.Columns[5].DataPropertyName = "FromLocation";

                        dgvRACKENTRY.Columns[6].Name = "ToLocation";
                        dgvRACKENTRY.Columns[6].DataPropertyName = "ToLocation";

                        dgvRACKENTRY.Columns[7].Name = "BKG";
                        dgvRACKENTRY.Columns[7].DataPropertyName = "BKG";

                        dgvRACKENTRY.Columns[8].Name = "BAG";
                        dgvRACKENTRY.Columns[8].DataPropertyName = "BAG";

                        dgvRACKENTRY.Columns[9].Name = "MT";
                        dgvRACKENTRY.Columns[9].DataPropertyName = "MT";

                        dgvRACKENTRY.Columns[10].Name = "ADVAMOUNT";
                        dgvRACKENTRY.Columns[10].DataPropertyName = "ADVAMOUNT";

                        dgvRACKENTRY.Columns[11].Name = "VehicleNo";
                        dgvRACKENTRY.Columns[11].DataPropertyName = "VehicleNo";

                        dgvRACKENTRY.Columns[12].Name = "VehicleOwner";
                        dgvRACKENTRY.Columns[12].DataPropertyName = "VehicleOwner";

                        dgvRACKENTRY.Columns[13].Name = "UCLAIM";
                        dgvRACKENTRY.Columns[13].DataPropertyName = "UCLAIM";

                        dgvRACKENTRY.Columns[14].Name = "ChallanStatus";
                        dgvRACKENTRY.Columns[14].DataPropertyName = "ChallanStatus";

                        dgvRACKENTRY.Columns[15].Name = "Status";
                        dgvRACKENTRY.Columns[15].DataPropertyName = "Status";

                        dgvRACKENTRY.Columns[16].Name = "RRTYPE";
                        dgvRACKENTRY.Columns[16].DataPropertyName = "RRTYPE";

                        dgvRACKENTRY.Columns[17].Name = "ChallanRemark";
                        dgvRACKENTRY.Columns[17].DataPropertyName = "ChallanRemark";

                        dgvRACKENTRY.Columns[18].Name = "Expenseshead";
                        dgvRACKENTRY.Columns[18].DataPropertyName = "Expenseshead";

                        dgvRACKENTRY.Columns[19].Name = "Expenses";
                        dgvRACKENTRY.Columns[19].DataPropertyName = "Expenses";

                        dgvRACKENTRY.Columns[20].Name = "LabourPayment";
                        dgvRACKENTRY.Columns[20].DataPropertyName = "LabourPayment";

                        dgvRACKENTRY.Columns[21].Name = "AdvanceDiesel";
                        dgvRACKENTRY.Columns[21].DataPropertyName = "AdvanceDiesel";

                        dgvRACKENTRY.Columns[22].Name = "Dala";
                        dgvRACKENTRY.Columns[22].DataPropertyName = "Dala";

                        dgvRACKENTRY.Columns[23].Name = "Fooding";
                        dgvRACKENTRY.Columns[23].DataPropertyName = "Fooding";

                        dgvRACKENTRY.Columns[24].Name = "ExtraLabelOne";
                        dgvRACKENTRY.Columns[24].DataPropertyName = "ExtraLabelOne";

                        dgvRACKENTRY.Columns[25].Name = "ExtraALOne";
                        dgvRACKENTRY.Columns[25].DataPropertyName = "ExtraALOne";

                        dgvRACKENTRY.Columns[26].Name = "ExtraValOne";
                        dgvRACKENTRY.Columns[26].DataPropertyName = "ExtraValOne";

                        dgvRACKENTRY.Columns[27].Name = "ExtraLabelTwo";
                        dgvRACKENTRY.Columns[27].DataPropertyName = "ExtraLabelTwo";

                        dgvRACKENTRY.Columns[28].Name = "ExtraALTwo";
                        dgvRACKENTRY.Columns[28].DataPropertyName = "ExtraALTwo";

                        dgvRACKENTRY.Columns[29].Name = "ExtraValTwo";
                        dgvRACKENTRY.Columns[29].DataPropertyName = "ExtraValTwo";

                        dgvRACKENTRY.Columns[30].Name = "OtherExpenses";
                        dgvRACKENTRY.Columns[30].DataPropertyName = "OtherExpenses";

                        // From here the grid reads its rows from this table, which is why
                        // btnADD_Click adds DataRows while DataSource is set.
                        dgvRACKENTRY.DataSource = dt;
                        dgvRACKENTRY.ClearSelection();
                    }
                    // Runs whether or not rows were found, so the total boxes match whatever the
                    // grid now shows.
                    GETTOTAL();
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
}
