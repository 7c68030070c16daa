/*
 * Builds market payments. The user collects challans from TELRONO_GATEPASS into a grid, each with
 * a fair rate and an unloading rate multiplied by the bag count. The grid is then saved under one
 * MP number into TELRONO_MARKETPAYMENT, and the same figures are written back to each challan. The
 * entry fields feed ADDTOGRID, which adds a grid row or overwrites the row keyed by the same
 * challan number; GETTOTAL then sums the grid and GETADDRESET clears the entry fields. In NEW mode
 * the MP number comes from the MPMT row of TELRONO_TRANSACTION_TYPE, and MPNO advances it after
 * each save; in MODIFY mode, typing a number binds the grid to its saved lines, and saving
 * replaces them. All queries share one SqlConnection and several adapter, command and dataset
 * fields, and most are scoped by the session read at load, so Load must run before the rest.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;

namespace TRANSPORTER
{
    public partial class MARKETPAYMENT : Form
    {
        /// <summary>
        /// Single connection shared by every query in the form; the constructor replaces it with
        /// one built from dlac's connection string. Methods open it only around ExecuteReader or
        /// ExecuteNonQuery calls. Adapter Fill calls open and close it themselves when it is
        /// closed, and each method's finally block closes it again.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();

        /// <summary>
        /// Shared by many methods. Each query assigns a fresh command or adapter here before use,
        /// so a value left by one handler must not be relied on in another.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        SqlDataReader reader;
        SqlDataReader readCHALLAN;
        /// <summary>
        /// ds is overwritten by Load, BINDMPMTNO, txtCHALLANNO_TextChanged and txtMPNO_TextChanged.
        /// The other three each serve one kind of lookup: the challan side list, the vehicle owner,
        /// and the challan-already-in-MP check.
        /// </summary>
        DataSet ds, dsCHLIST, dsVHOWN, dsCHALLANMP;
        /// <summary>
        /// dt also backs bound results: PopulateDataGridView hands it to the list box and
        /// txtMPNO_TextChanged binds it to the grid. A later method that assigns a new DataTable
        /// here does not change what those controls already hold.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// One ToolTip for the whole form. It appears over txtMPNO when no reference number is
        /// defined and over txtCHALLANNO when adding with an empty challan; typing in the challan
        /// box hides it.
        /// </summary>
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// session comes from the login form and filters most queries, and orgname goes to every
        /// report as FIRM. mpno holds the bare value read from Reference_No and refno its prefix,
        /// so txtMPNO shows refno + mpno while MPNO() increments only mpno. Example: prefix "MP"
        /// and value "0043" display as "MP0043".
        /// </summary>
        string session, orgname = "", mpno = "", refno = "";
        /// <summary>
        /// row is the index of a grid row just added, and rowindex is the index of the grid row
        /// whose challan matches txtCHALLANNO, or -1. no is the Ref_Auto flag read by BINDMPMTNO,
        /// where 1 turns on automatic numbering.
        /// </summary>
        int row, rowindex = -1, no;
        /// <summary>
        /// Running sums that GETTOTAL fills from the grid's fair value and unloading value columns.
        /// </summary>
        double fairtot, unloadtot, totamt;

        public MARKETPAYMENT()
        {
            // con is built from the connection string that dlac holds after CreateConnection, so
            // the form runs its queries on its own SqlConnection object with the same settings.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        #region PASS CHALLAN DATA TO MARKET PAYMENT

        /// <summary>
        /// Public entry point that takes one challan's values as strings, loads them into the entry
        /// fields and adds the challan to the grid in one step. The pass ends in ADDTOGRID, so the
        /// grid row, the totals and the cleared fields all follow from this call.
        /// </summary>
        public void PASSCTMP(string challanno, string challandate, string vehicleno, string vehicleowner, string fromlocation, string tolocation, string bag, string mt, string fairamt, string unloadingbagamt, string advamt, string pmtdate, string status)
        {
            // This assignment fires txtCHALLANNO_TextChanged, and setting txtVEHICLENO fires the
            // owner lookup. The assignments below overwrite whatever those handlers load, so the
            // passed values win.
            txtCHALLANNO.Text = challanno;
            txtVEHICLENO.Text = vehicleno;
            txtVOWNER.Text = vehicleowner;
            txtFLOCATION.Text = fromlocation;
            txtTLOCATION.Text = tolocation;
            txtBAG.Text = bag;
            txtMT.Text = mt;

            //if fair challan
            txtFAIRAMT.Text = string.IsNullOrEmpty(fairamt) ? "0" : fairamt;
            if (!string.IsNullOrEmpty(txtFAIRAMT.Text.Trim()))
            {
                txtFAIRVAL.Text = (Convert.ToDouble(txtFAIRAMT.Text.Trim()) * Convert.ToDouble(txtBAG.Text.Trim())).ToString("0.00");
            }
            else
            {
                txtFAIRVAL.Text = "0";
            }

            //if unloading bag challan
            txtUNLOADAMT.Text = string.IsNullOrEmpty(unloadingbagamt) ? "0" : unloadingbagamt;
            // Same rule as for the fair rate. Example: unloading rate "2" with 40 bags gives
            // "80.00".
            if (!string.IsNullOrEmpty(txtUNLOADAMT.Text.Trim()))
            {
                txtUNLOADVAL.Text = (Convert.ToDouble(txtUNLOADAMT.Text.Trim()) * Convert.ToDouble(txtBAG.Text.Trim())).ToString("0.00");
            }
            else
            {
                txtUNLOADVAL.Text = "0";
            }

            // Gross is computed from the two values just set, before the advance is filled,
            // because ADDAMT adds only the fair and unloading values. Example: 500.00 + 80.00
            // gives 580.00.
            ADDAMT();

            txtADVAMT.Text = string.IsNullOrEmpty(advamt) ? "0" : advamt;

            // pmtdate must be text the picker can read as a date.
            datePAYMENT.Text = pmtdate;
            cmbSTATUS.Text = status;

            // ADDTOGRID adds or overwrites this challan's grid row and then clears the entry
            // fields, so it must run after every field above is set.
            ADDTOGRID();
        }

        #endregion

        /// <summary>
        /// Reads the session from the owning login form, then loads the firm name and the
        /// autocomplete lists, and finally fills the MP number. The designer checks rbtnNEW before
        /// it attaches that button's CheckedChanged handler, so no reset runs at start and
        /// BINDMPMTNO has to be called here.
        /// </summary>
        private void MARKETPAYMENT_Load(object sender, EventArgs e)
        {
            try
            {
                // The form must be shown with a LOGIN form as its Owner. Otherwise the cast
                // throws, the catch below discards the exception, and none of the setup after this
                // line runs.
                LOGIN log = (LOGIN)this.Owner;
                session = log.label13.Text;
                // In NEW mode the MP number comes from the database, so the box is locked;
                // rbtnMODIFY_CheckedChanged unlocks it.
                txtMPNO.Enabled = false;

                string clqr = "select Organization_Name from TELRONO_ORGANIZATION where User_Level='T'";
                da = new SqlDataAdapter(clqr, con);
                ds = new DataSet();
                da.Fill(ds, "TELRONO_ORGANIZATION");

                // Only the first organization row with User_Level 'T' is used. With no such row,
                // reports receive an empty FIRM value.
                if (ds.Tables["TELRONO_ORGANIZATION"].Rows.Count > 0)
                {
                    orgname = ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Organization_Name"].ToString();
                }
                else
                {
                    orgname = "";
                }

                // These three autocomplete sources read from TELRONO_GATEPASS across all sessions.
                BINDVEHICLE();
                BINDSVNO();
                BINDSVOWNER();
                // BINDMPMTNO runs last because its query needs the session set above.
                BINDMPMTNO();

                // Focus starts on the MP date, the first field filled in NEW mode.
                this.ActiveControl = dateMP;
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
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
        /// In NEW mode, fills txtMPNO from the MPMT row of TELRONO_TRANSACTION_TYPE for the current
        /// session. A Ref_Auto of 1 means numbers are issued automatically; any other value leaves
        /// the box as typed.
        /// </summary>
        private void BINDMPMTNO()
        {
            try
            {
                if (rbtnNEW.Checked)
                {
                    // The MPMT row is matched on description, location and session together, so
                    // each session keeps its own numbering row.
                    string clrefno = "select Ref_Auto,Prefix from TELRONO_TRANSACTION_TYPE where Transaction_Description=@Transaction_Description and Location=@Location and Session=@Session";
                    da = new SqlDataAdapter(clrefno, con);
                    da.SelectCommand.Parameters.AddWithValue("@Transaction_Description", "MPMT");
                    da.SelectCommand.Parameters.AddWithValue("@Location", "MPMT");
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    ds = new DataSet();
                    con.Open();
                    da.Fill(ds, "TELRONO_TRANSACTION_TYPE");
                    con.Close();

                    // When no row matches, no and refno keep the values they held before. On first
                    // load no is 0, so the else branch below runs.
                    if (ds.Tables["TELRONO_TRANSACTION_TYPE"].Rows.Count > 0)
                    {
                        DataRow dr = ds.Tables["TELRONO_TRANSACTION_TYPE"].Rows[0];
                        no = Convert.ToInt32(dr["Ref_Auto"].ToString());
                        refno = dr["Prefix"].ToString();
                    }

                    if (no == 1)
                    {
                        // Reference_No stores the number to issue next, without the prefix; MPNO()
                        // writes it back one higher after each save in NEW mode.
                        string clqr = "select MAX(Reference_No)from TELRONO_TRANSACTION_TYPE where Transaction_Description=@Transaction_Description and Location=@Location and Session=@Session";
                        cmd = new SqlCommand(clqr, con);
                        cmd.Parameters.AddWithValue("@Transaction_Description", "MPMT");
                        cmd.Parameters.AddWithValue("@Location", "MPMT");
                        cmd.Parameters.AddWithValue("@Session", session);
                        con.Open();

                        // ExecuteReader needs the connection opened just above. Closing the
                        // connection afterwards also closes this reader.
                        reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            string a = reader[0].ToString();

                            // A NULL maximum reads as an empty string, which means no reference
                            // number is defined. The box is left empty, and btnSAVE refuses to
                            // save without a number.
                            if (a == "")
                            {
                                tooltip.ToolTipTitle = "EMPTY";
                                tooltip.Show("PLEASE DEFINE BILL NO.", txtMPNO);
                                txtMPNO.Text = "";
                                txtMPNO.Focus();
                            }
                            else
                            {
                                // mpno keeps the bare value for MPNO() to increment; the prefix is
                                // added only for display and storage. Example: refno "MP" and a =
                                // "0043" give "MP0043".
                                mpno = a;
                                if (refno == "")
                                {
                                    txtMPNO.Text = a;
                                }
                                else
                                {
                                    txtMPNO.Text = refno + a;
                                }
                            }
                        }

                        con.Close();
                    }
                    else
                    {
                        txtMPNO.Text = txtMPNO.Text.Trim();
                    }
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString());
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
        /// Fills txtVEHICLENO's suggestions with every distinct vehicle number in TELRONO_GATEPASS.
        /// Suggest mode only offers matches; the box still accepts any text.
        /// </summary>
        private void BINDVEHICLE()
        {
            try
            {
                AutoCompleteStringCollection autoColl = new AutoCompleteStringCollection();
                string cl = "select distinct VehicleNo from TELRONO_GATEPASS";
                da = new SqlDataAdapter(cl, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    autoColl.Add(dt.Rows[i][0].ToString());
                }

                txtVEHICLENO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtVEHICLENO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtVEHICLENO.AutoCompleteCustomSource = autoColl;
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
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
        /// Builds the same kind of list for the search-by-vehicle box. GROUP BY on a single column
        /// yields the same distinct values as the DISTINCT query in BINDVEHICLE.
        /// </summary>
        private void BINDSVNO()
        {
            try
            {
                AutoCompleteStringCollection autoColl = new AutoCompleteStringCollection();
                string cl = "select VehicleNo from TELRONO_GATEPASS group by VehicleNo";
                da = new SqlDataAdapter(cl, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    autoColl.Add(dt.Rows[i][0].ToString());
                }

                txtSVNO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtSVNO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtSVNO.AutoCompleteCustomSource = autoColl;
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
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
        /// Distinct owner names from all gate passes, used as suggestions for the search-by-owner
        /// box.
        /// </summary>
        private void BINDSVOWNER()
        {
            try
            {
                AutoCompleteStringCollection autoColl = new AutoCompleteStringCollection();
                string cl = "select VehicleOwner from TELRONO_GATEPASS group by VehicleOwner";
                da = new SqlDataAdapter(cl, con);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    autoColl.Add(dt.Rows[i][0].ToString());
                }

                txtSVOWNER.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtSVOWNER.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtSVOWNER.AutoCompleteCustomSource = autoColl;
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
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
        /// Sets txtVOWNER to the owner on this vehicle's most recent challan by DateChallan. When
        /// several rows share that latest date, the first row returned wins. When none match, the
        /// owner box keeps its previous text.
        /// </summary>
        private void txtVEHICLENO_Leave(object sender, EventArgs e)
        {
            try
            {
                string vhown = "select VehicleOwner from TELRONO_GATEPASS as GP1 where DateChallan=(select max(DateChallan) from TELRONO_GATEPASS as GP2 where GP1.VehicleNo=GP2.VehicleNo) and VehicleNo=@VehicleNo";
                da = new SqlDataAdapter(vhown, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                dsVHOWN = new DataSet();
                da.Fill(dsVHOWN, "TELRONO_GATEPASS");

                if (dsVHOWN.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                {
                    txtVOWNER.Text = dsVHOWN.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Fills txtCHALLANNO's suggestions with this vehicle's challans in the current session
        /// whose Status is 'UnPaid'. btnSAVE writes each grid row's status back to
        /// TELRONO_GATEPASS, so a challan saved as Paid drops out of this list the next time it is
        /// bound.
        /// </summary>
        private void BINDCHALLAN()
        {
            try
            {
                AutoCompleteStringCollection autoColl = new AutoCompleteStringCollection();
                string cl = "select distinct ChallanNo from TELRONO_GATEPASS Where VehicleNo=@VehicleNo and Session=@Session and Status='UnPaid'";
                da = new SqlDataAdapter(cl, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dt = new DataTable();
                da.Fill(dt);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    autoColl.Add(dt.Rows[i][0].ToString());
                }

                txtCHALLANNO.AutoCompleteMode = AutoCompleteMode.Suggest;
                txtCHALLANNO.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtCHALLANNO.AutoCompleteCustomSource = autoColl;
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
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
        /// Shows every challan of the current vehicle in this session in the side list as
        /// "challan,status" text, for example "C101,UnPaid". With no rows, the list keeps its
        /// previous data source.
        /// </summary>
        private void BINDCHALLANLIST()
        {
            try
            {
                string cl = "select ChallanNo+','+Status as CHALLANDETAIL from TELRONO_GATEPASS Where VehicleNo=@VehicleNo and Session=@Session";
                da = new SqlDataAdapter(cl, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                dsCHLIST = new DataSet();
                da.Fill(dsCHLIST, "TELRONO_GATEPASS");

                if (dsCHLIST.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                {
                    listCHALLANUP.DataSource = dsCHLIST.Tables["TELRONO_GATEPASS"];
                    listCHALLANUP.ValueMember = "CHALLANDETAIL";
                    // Leaves no item selected after binding.
                    listCHALLANUP.ClearSelected();
                }
            }
            catch (SqlException sqle)
            {
                sqle.ToString();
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
        /// Runs on every change to the challan box, whether from typing or from code. It loads the
        /// matching challan for this session from TELRONO_GATEPASS, skipping rows whose EntryType
        /// contains WOC. A partial number usually matches nothing, which sends control to the else
        /// branch and clears the amount fields.
        /// </summary>
        private void txtCHALLANNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string clqr = @"select DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,TAMT,PAMT,BAMT,Status,VehicleOwner,Expenseshead,Expenses,LabourPayment,AdvanceDiesel,CHFAIRAMT,CHFAIRVAL,CHUNLOADINGAMT,CHUNLOADINGVAL,CHPMTDATE from TELRONO_GATEPASS where ChallanNo=@ChallanNo and (EntryType NOT LIKE '%WOC%') and Session=@Session";
                da = new SqlDataAdapter(clqr, con);
                da.SelectCommand.Parameters.AddWithValue("@ChallanNo", txtCHALLANNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Session", session);
                ds = new DataSet();
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {

                    // Setting the vehicle number fires txtVEHICLENO_TextChanged, which fills the
                    // owner, so the owner is not read from this row.
                    txtVEHICLENO.Text = ds.Tables[0].Rows[0]["VehicleNo"].ToString();
                    txtFLOCATION.Text = ds.Tables[0].Rows[0]["FromLocation"].ToString();
                    txtTLOCATION.Text = ds.Tables[0].Rows[0]["ToLocation"].ToString();
                    txtBAG.Text = ds.Tables[0].Rows[0]["BAG"].ToString();
                    txtMT.Text = ds.Tables[0].Rows[0]["MT"].ToString();
                    // Rates and values come from the CH* columns that btnSAVE writes, so a challan
                    // saved before reloads the figures last saved for it.
                    txtFAIRAMT.Text = ds.Tables[0].Rows[0]["CHFAIRAMT"].ToString();
                    txtFAIRVAL.Text = ds.Tables[0].Rows[0]["CHFAIRVAL"].ToString();
                    txtUNLOADAMT.Text = ds.Tables[0].Rows[0]["CHUNLOADINGAMT"].ToString();
                    txtUNLOADVAL.Text = ds.Tables[0].Rows[0]["CHUNLOADINGVAL"].ToString();
                    cmbSTATUS.Text = ds.Tables[0].Rows[0]["Status"].ToString();
                    // Gross is recomputed from the loaded values rather than read from CHGROSSAMT,
                    // so a gross typed by hand before saving is not reloaded here.
                    ADDAMT();
                }
                else
                {
                    // Vehicle, owner and locations are left as they are; only the amounts are
                    // cleared, and the status returns to Paid. GETADDRESET relies on this when it
                    // empties the challan box.
                    txtBAG.Text = "";
                    txtMT.Text = "";
                    txtFAIRAMT.Text = "";
                    txtFAIRVAL.Text = "";
                    txtUNLOADAMT.Text = "";
                    txtUNLOADVAL.Text = "";
                    txtGROSSAMT.Text = "";
                    cmbSTATUS.Text = "Paid";
                }
            }
            catch (SqlException sqlex)
            {
                sqlex.ToString();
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
        /// KeyPreview is on in the designer, so this handler sees keys before the focused control.
        /// Enter moves focus forward as Tab does. In the challan box, Enter or Tab on an empty box
        /// jumps to Save, which ends challan entry.
        /// </summary>
        private void MARKETPAYMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if (txtCHALLANNO.Focused)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
                {
                    if (string.IsNullOrEmpty(txtCHALLANNO.Text.Trim()))
                    {
                        btnSAVE.Focus();
                    }
                    else
                    {
                        // SuppressKeyPress keeps the Enter key from also being processed by the
                        // focused control.
                        e.SuppressKeyPress = true;
                        SelectNextControl(this.ActiveControl, true, true, true, true);
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    SelectNextControl(this.ActiveControl, true, true, true, true);
                }
            }

            // Escape asks before closing; Cancel returns without running the function-key checks
            // below.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                                             MessageBoxIcon.Asterisk);
                if (dr == DialogResult.OK)
                {
                    this.Close();
                }
                if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            // F1 and F2 switch mode by checking the radio buttons, which runs their CheckedChanged
            // handlers and the resets they perform.
            if (e.KeyCode == Keys.F1)
            {
                rbtnNEW.Checked = true;
            }
            if (e.KeyCode == Keys.F2)
            {
                rbtnMODIFY.Checked = true;
            }
            if (e.KeyCode == Keys.F3)
            {
                txtSVNO.Focus();
            }
            if (e.KeyCode == Keys.F4)
            {
                txtSVOWNER.Focus();
            }
            if (e.KeyCode == Keys.F5)
            {
                txtSEARCH.Focus();
            }
            // Opens the challan search form, which receives this form in its constructor. The
            // search controls themselves, not their text, are passed to CTBDATA, together with the
            // column to search by and the session. The search form is shown modeless.
            if (e.KeyCode == Keys.F6)
            {
                SEARCHMPCHALLAN smp = new SEARCHMPCHALLAN(this);
                new delPASSCTBDATA(smp.CTBDATA).Invoke(txtSVNO, txtSVOWNER, dateFROM, dateTO, rbtnVEHNO.Checked ? "VehicleNo" : "VehicleOwner", session);
                smp.Show();
            }
        }

        /// <summary>
        /// Accepts digits, control keys such as Backspace, and a single decimal point. Example:
        /// with "12.5" in the box a second '.' is dropped, and a letter is dropped at any time.
        /// </summary>
        private void txtFAIRAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtFAIRAMT.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtFAIRAMT_KeyPress, applied to the unloading rate.
        /// </summary>
        private void txtUNLOADAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtUNLOADAMT.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Recomputes the fair value as rate × bags, then the gross. An empty rate or bag count
        /// gives a value of "0".
        /// </summary>
        private void txtFAIRAMT_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFAIRAMT.Text.Trim()) && !string.IsNullOrEmpty(txtBAG.Text.Trim()))
            {
                txtFAIRVAL.Text = (Convert.ToDouble(txtFAIRAMT.Text.Trim()) * Convert.ToDouble(txtBAG.Text.Trim())).ToString("0.00");
            }
            else
            {
                txtFAIRVAL.Text = "0";
            }

            ADDAMT();
        }

        /// <summary>
        /// Recomputes the unloading value as rate × bags, then the gross. An empty rate or bag
        /// count gives a value of "0".
        /// </summary>
        private void txtUNLOADAMT_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtUNLOADAMT.Text.Trim()) && !string.IsNullOrEmpty(txtBAG.Text.Trim()))
            {
                txtUNLOADVAL.Text = (Convert.ToDouble(txtUNLOADAMT.Text.Trim()) * Convert.ToDouble(txtBAG.Text.Trim())).ToString("0.00");
            }
            else
            {
                txtUNLOADVAL.Text = "0";
            }

            ADDAMT();
        }

        /// <summary>
        /// An empty bag count becomes "0", so later rate × bag products can parse it.
        /// </summary>
        private void txtBAG_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtBAG.Text.Trim()))
            {
                txtBAG.Text = "0";
            }
        }

        /// <summary>
        /// An empty MT becomes "0", matching the bag rule.
        /// </summary>
        private void txtMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMT.Text.Trim()))
            {
                txtMT.Text = "0";
            }
        }

        /// <summary>
        /// Sets the gross to the fair value plus the unloading value, treating an empty box as
        /// missing rather than zero. With one box empty, the other is copied as typed; with both
        /// empty, the gross is "0". Example: "500.00" and "80.00" give "580.00", while "500.00" and
        /// "" give "500.00" without reformatting.
        /// </summary>
        private void ADDAMT()
        {
            if (string.IsNullOrEmpty(txtFAIRVAL.Text.Trim()))
            {
                if (string.IsNullOrEmpty(txtUNLOADVAL.Text.Trim()))
                {
                    txtGROSSAMT.Text = "0";
                }
                else
                {
                    txtGROSSAMT.Text = txtUNLOADVAL.Text.Trim();
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtUNLOADVAL.Text.Trim()))
                {
                    if (string.IsNullOrEmpty(txtFAIRVAL.Text.Trim()))
                    {
                        txtGROSSAMT.Text = "0";
                    }
                    else
                    {
                        txtGROSSAMT.Text = txtFAIRVAL.Text.Trim();
                    }
                }
                else
                {
                    // Both values must be numeric text here. They come from the Leave handlers,
                    // PASSCTMP, the database or the grid.
                    txtGROSSAMT.Text = (Convert.ToDouble(txtFAIRVAL.Text.Trim()) + Convert.ToDouble(txtUNLOADVAL.Text.Trim())).ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Saves every grid row to both tables. For each row, the challan in TELRONO_GATEPASS gets
        /// the payment figures and status, then one TELRONO_MARKETPAYMENT line is inserted under
        /// the current MP number. Each statement opens and closes the connection on its own, so
        /// rows processed before a failure stay written.
        /// </summary>
        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in this order: an MP number is required first, then at least one
                // grid row.
                if (string.IsNullOrEmpty(txtMPNO.Text.Trim()))
                {
                    MessageBox.Show("MARKET PAYMENT NO. SHOULDN'T EMPTY");
                }
                else if (dgvMKTPMT.Rows.Count <= 0)
                {
                    MessageBox.Show("MUST BE ONE CHALLAN FOR PAYMENT");
                }
                else
                {
                    if (rbtnNEW.Checked)
                    {
                        // Columns are read by position: 0 challan, 1 vehicle, 2 owner, 3 and 4
                        // locations, 5 bags, 6 MT, 7 and 8 fair rate and value, 9 and 10 unloading
                        // rate and value, 11 gross, 12 advance, 13 payment date, 14 status.
                        // txtMPNO_TextChanged renames these columns, so the order, not the names,
                        // must stay fixed.
                        for (int i = 0; i < dgvMKTPMT.Rows.Count; i++)
                        {
                            string cpqr = "update TELRONO_GATEPASS set CHFAIRAMT=@CHFAIRAMT,CHFAIRVAL=@CHFAIRVAL,CHUNLOADINGAMT=@CHUNLOADINGAMT,CHUNLOADINGVAL=@CHUNLOADINGVAL,CHGROSSAMT=@CHGROSSAMT,CHADVANCEAMT=@CHADVANCEAMT,CHPMTDATE=@CHPMTDATE,Status=@Status where ChallanNo=@ChallanNo and Session=@Session";
                            cmd = new SqlCommand(cpqr, con);
                            cmd.Parameters.AddWithValue("@CHFAIRAMT", dgvMKTPMT.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CHFAIRVAL", dgvMKTPMT.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CHUNLOADINGAMT", dgvMKTPMT.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CHUNLOADINGVAL", dgvMKTPMT.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CHGROSSAMT", dgvMKTPMT.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@CHADVANCEAMT", dgvMKTPMT.Rows[i].Cells[12].FormattedValue.ToString());
                            // The payment date cell holds picker text in "dd MMMM yyyy" form, or a
                            // database date in MODIFY mode. Convert.ToDateTime parses it back here
                            // under the current culture.
                            cmd.Parameters.AddWithValue("@CHPMTDATE", Convert.ToDateTime(dgvMKTPMT.Rows[i].Cells[13].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@Status", dgvMKTPMT.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ChallanNo", dgvMKTPMT.Rows[i].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Session", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // One line per challan goes into TELRONO_MARKETPAYMENT, and every line
                            // carries the MP number and MP date shown on the form.
                            string abb = "insert into TELRONO_MARKETPAYMENT(MPNO,MPDATE,CHALLANNO,VEHICLENO,VEHICLEOWNER,FROMLOCATION,TOLOCATION,BAG,MT,FAIRAMT,FAIRVAL,UNLOADAMT,UNLOADVAL,GROSSAMT,ADVANCEAMT,PMTDATE,STATUS,SESSION)values(@MPNO,@MPDATE,@CHALLANNO,@VEHICLENO,@VEHICLEOWNER,@FROMLOCATION,@TOLOCATION,@BAG,@MT,@FAIRAMT,@FAIRVAL,@UNLOADAMT,@UNLOADVAL,@GROSSAMT,@ADVANCEAMT,@PMTDATE,@STATUS,@SESSION)";
                            cmd = new SqlCommand(abb, con);
                            cmd.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@MPDATE", Convert.ToDateTime(dateMP.Text));
                            cmd.Parameters.AddWithValue("@CHALLANNO", dgvMKTPMT.Rows[i].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VEHICLENO", dgvMKTPMT.Rows[i].Cells[1].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@VEHICLEOWNER", dgvMKTPMT.Rows[i].Cells[2].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FROMLOCATION", dgvMKTPMT.Rows[i].Cells[3].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@TOLOCATION", dgvMKTPMT.Rows[i].Cells[4].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@BAG", dgvMKTPMT.Rows[i].Cells[5].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@MT", dgvMKTPMT.Rows[i].Cells[6].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FAIRAMT", dgvMKTPMT.Rows[i].Cells[7].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@FAIRVAL", dgvMKTPMT.Rows[i].Cells[8].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@UNLOADAMT", dgvMKTPMT.Rows[i].Cells[9].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@UNLOADVAL", dgvMKTPMT.Rows[i].Cells[10].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@GROSSAMT", dgvMKTPMT.Rows[i].Cells[11].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@ADVANCEAMT", dgvMKTPMT.Rows[i].Cells[12].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@PMTDATE", Convert.ToDateTime(dgvMKTPMT.Rows[i].Cells[13].FormattedValue.ToString()));
                            cmd.Parameters.AddWithValue("@STATUS", dgvMKTPMT.Rows[i].Cells[14].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        // Both answers end in GETRESET, which also advances the MP number, even
                        // when printing fails. Printing runs first, so it still reads the number
                        // just saved.
                        if (MessageBox.Show("CHALLAN UPDATED SUCCESSFULLY. DO YOU WANT TO PRINT ?", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            try
                            {
                                // The join takes locations from TELRONO_GATEPASS, matched on
                                // challan and session, so only lines whose challan is found there
                                // are printed.
                                string clqr = @"SELECT TELRONO_MARKETPAYMENT.MPNO,TELRONO_MARKETPAYMENT.MPDATE,TELRONO_MARKETPAYMENT.CHALLANNO,TELRONO_MARKETPAYMENT.VEHICLENO,TELRONO_MARKETPAYMENT.VEHICLEOWNER,
TELRONO_MARKETPAYMENT.BAG,TELRONO_MARKETPAYMENT.MT,TELRONO_MARKETPAYMENT.FAIRAMT,TELRONO_MARKETPAYMENT.FAIRVAL,TELRONO_MARKETPAYMENT.UNLOADAMT,
TELRONO_MARKETPAYMENT.UNLOADVAL,TELRONO_MARKETPAYMENT.GROSSAMT,TELRONO_MARKETPAYMENT.ADVANCEAMT,TELRONO_MARKETPAYMENT.PMTDATE,
TELRONO_MARKETPAYMENT.STATUS,TELRONO_MARKETPAYMENT.SESSION,TELRONO_MARKETPAYMENT.FIRM,
TELRONO_GATEPASS.FromLocation,TELRONO_GATEPASS.ToLocation  
FROM TELRONO_MARKETPAYMENT 
INNER JOIN TELRONO_GATEPASS ON TELRONO_MARKETPAYMENT.CHALLANNO=TELRONO_GATEPASS.ChallanNo and TELRONO_MARKETPAYMENT.SESSION=TELRONO_GATEPASS.Session
where TELRONO_MARKETPAYMENT.MPNO=@MPNO and TELRONO_MARKETPAYMENT.SESSION=@SESSION";
                                da = new SqlDataAdapter(clqr, con);
                                da.SelectCommand.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);

                                if (dt.Rows.Count > 0)
                                {
                                    ReportDocument doc = new ReportDocument();
                                    // The report file is loaded from a fixed path and fed the rows
                                    // just read; FIRM carries the organization name found at load.
                                    doc.Load(@"C:\TRANSPORTREPORTS\MKTPMTPRINT.rpt");
                                    doc.SetDataSource(dt);
                                    doc.SetParameterValue("FIRM", orgname);
                                    PrintDocument pd = new PrintDocument();
                                    // A new PrintDocument's settings name the default printer, so
                                    // the report goes there without a dialog. It prints one copy,
                                    // collated, and the 0 to 0 page range prints all pages.
                                    doc.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                    doc.PrintToPrinter(1, true, 0, 0);
                                    doc.Close();
                                    doc.Dispose();
                                }
                            }
                            finally
                            {
                                GETRESET();
                            }
                        }
                        else
                        {
                            GETRESET();
                        }
                    }
                    // Modify replaces the saved payment as a whole. Every line for this MP number
                    // is deleted, then every grid row is inserted again. Rows taken out of the
                    // grid therefore disappear from TELRONO_MARKETPAYMENT, while their challans in
                    // TELRONO_GATEPASS keep the values last written.
                    if (rbtnMODIFY.Checked)
                    {
                        con.Open();
                        // Checks that the MP number already has saved lines before anything is
                        // deleted. HasRows is read before the connection closes, and closing it
                        // also closes the reader.
                        string Selqr = "select CHALLANNO from TELRONO_MARKETPAYMENT where MPNO=@MPNO and SESSION=@SESSION";
                        cmd = new SqlCommand(Selqr, con);
                        cmd.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                        cmd.Parameters.AddWithValue("@SESSION", session);
                        reader = cmd.ExecuteReader();
                        Boolean val = reader != null && reader.HasRows;
                        con.Close();

                        if (val)
                        {
                            // The old lines are deleted first, so the loop below can insert the
                            // grid's rows without duplicating challans already stored under this
                            // number.
                            string delqr = "delete from TELRONO_MARKETPAYMENT where MPNO=@MPNO and SESSION=@SESSION";
                            cmd = new SqlCommand(delqr, con);
                            cmd.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                            cmd.Parameters.AddWithValue("@SESSION", session);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();

                            // Same update and insert as in NEW mode. With a bound grid, Rows.Count
                            // counts the rows of the bound table, including any rows that
                            // ADDTOGRID appended.
                            for (int i = 0; i < dgvMKTPMT.Rows.Count; i++)
                            {
                                string cpqr = "update TELRONO_GATEPASS set CHFAIRAMT=@CHFAIRAMT,CHFAIRVAL=@CHFAIRVAL,CHUNLOADINGAMT=@CHUNLOADINGAMT,CHUNLOADINGVAL=@CHUNLOADINGVAL,CHGROSSAMT=@CHGROSSAMT,CHADVANCEAMT=@CHADVANCEAMT,CHPMTDATE=@CHPMTDATE,Status=@Status where ChallanNo=@ChallanNo and Session=@Session";
                                cmd = new SqlCommand(cpqr, con);
                                cmd.Parameters.AddWithValue("@CHFAIRAMT", dgvMKTPMT.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CHFAIRVAL", dgvMKTPMT.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CHUNLOADINGAMT", dgvMKTPMT.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CHUNLOADINGVAL", dgvMKTPMT.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CHGROSSAMT", dgvMKTPMT.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CHADVANCEAMT", dgvMKTPMT.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@CHPMTDATE", Convert.ToDateTime(dgvMKTPMT.Rows[i].Cells[13].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@Status", dgvMKTPMT.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ChallanNo", dgvMKTPMT.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@Session", session);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();

                                string abb = "insert into TELRONO_MARKETPAYMENT(MPNO,MPDATE,CHALLANNO,VEHICLENO,VEHICLEOWNER,FROMLOCATION,TOLOCATION,BAG,MT,FAIRAMT,FAIRVAL,UNLOADAMT,UNLOADVAL,GROSSAMT,ADVANCEAMT,PMTDATE,STATUS,SESSION)values(@MPNO,@MPDATE,@CHALLANNO,@VEHICLENO,@VEHICLEOWNER,@FROMLOCATION,@TOLOCATION,@BAG,@MT,@FAIRAMT,@FAIRVAL,@UNLOADAMT,@UNLOADVAL,@GROSSAMT,@ADVANCEAMT,@PMTDATE,@STATUS,@SESSION)";
                                cmd = new SqlCommand(abb, con);
                                cmd.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                                cmd.Parameters.AddWithValue("@MPDATE", Convert.ToDateTime(dateMP.Text));
                                cmd.Parameters.AddWithValue("@CHALLANNO", dgvMKTPMT.Rows[i].Cells[0].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VEHICLENO", dgvMKTPMT.Rows[i].Cells[1].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@VEHICLEOWNER", dgvMKTPMT.Rows[i].Cells[2].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FROMLOCATION", dgvMKTPMT.Rows[i].Cells[3].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@TOLOCATION", dgvMKTPMT.Rows[i].Cells[4].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@BAG", dgvMKTPMT.Rows[i].Cells[5].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@MT", dgvMKTPMT.Rows[i].Cells[6].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FAIRAMT", dgvMKTPMT.Rows[i].Cells[7].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@FAIRVAL", dgvMKTPMT.Rows[i].Cells[8].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@UNLOADAMT", dgvMKTPMT.Rows[i].Cells[9].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@UNLOADVAL", dgvMKTPMT.Rows[i].Cells[10].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@GROSSAMT", dgvMKTPMT.Rows[i].Cells[11].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@ADVANCEAMT", dgvMKTPMT.Rows[i].Cells[12].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@PMTDATE", Convert.ToDateTime(dgvMKTPMT.Rows[i].Cells[13].FormattedValue.ToString()));
                                cmd.Parameters.AddWithValue("@STATUS", dgvMKTPMT.Rows[i].Cells[14].FormattedValue.ToString());
                                cmd.Parameters.AddWithValue("@SESSION", session);
                                con.Open();
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }

                            // Unlike NEW mode, GETRESET runs here only if printing succeeds; an
                            // exception goes to the catch below and the form keeps its contents.
                            // GETRESET does not advance the number in MODIFY mode, because MPNO()
                            // acts only when rbtnNEW is checked.
                            if (MessageBox.Show("CHALLAN UPDATED SUCCESSFULLY. DO YOU WANT TO PRINT ?", "PRINT INFO", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                string clqr = @"SELECT TELRONO_MARKETPAYMENT.MPNO,TELRONO_MARKETPAYMENT.MPDATE,TELRONO_MARKETPAYMENT.CHALLANNO,TELRONO_MARKETPAYMENT.VEHICLENO,TELRONO_MARKETPAYMENT.VEHICLEOWNER,
TELRONO_MARKETPAYMENT.BAG,TELRONO_MARKETPAYMENT.MT,TELRONO_MARKETPAYMENT.FAIRAMT,TELRONO_MARKETPAYMENT.FAIRVAL,TELRONO_MARKETPAYMENT.UNLOADAMT,
TELRONO_MARKETPAYMENT.UNLOADVAL,TELRONO_MARKETPAYMENT.GROSSAMT,TELRONO_MARKETPAYMENT.ADVANCEAMT,TELRONO_MARKETPAYMENT.PMTDATE,
TELRONO_MARKETPAYMENT.STATUS,TELRONO_MARKETPAYMENT.SESSION,TELRONO_MARKETPAYMENT.FIRM,
TELRONO_GATEPASS.FromLocation,TELRONO_GATEPASS.ToLocation  
FROM TELRONO_MARKETPAYMENT 
INNER JOIN TELRONO_GATEPASS ON TELRONO_MARKETPAYMENT.CHALLANNO=TELRONO_GATEPASS.ChallanNo and TELRONO_MARKETPAYMENT.SESSION=TELRONO_GATEPASS.Session
where TELRONO_MARKETPAYMENT.MPNO=@MPNO and TELRONO_MARKETPAYMENT.SESSION=@SESSION";
                                da = new SqlDataAdapter(clqr, con);
                                da.SelectCommand.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                                dt = new DataTable();
                                da.Fill(dt);

                                if (dt.Rows.Count > 0)
                                {
                                    ReportDocument doc = new ReportDocument();
                                    doc.Load(@"C:\TRANSPORTREPORTS\MKTPMTPRINT.rpt");
                                    doc.SetDataSource(dt);
                                    doc.SetParameterValue("FIRM", orgname);
                                    PrintDocument pd = new PrintDocument();
                                    doc.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                                    doc.PrintToPrinter(1, true, 0, 0);
                                    doc.Close();
                                    doc.Dispose();
                                }

                                GETRESET();
                            }
                            else
                            {
                                GETRESET();
                            }
                        }
                        else
                        {
                            // Reached when the typed number has no saved lines. The form is reset,
                            // and focus returns to the number box.
                            MessageBox.Show("MARKET PAYMENT NO. DOESN'T EXIST");
                            GETRESET();
                            this.ActiveControl = txtMPNO;
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString(), "ERROR 741", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "ERROR 745", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Closes only after the user confirms with OK.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                                         MessageBoxIcon.Asterisk);
            if (dr == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Hides the tooltip that ADDTOGRID shows for an empty challan as soon as the user types.
        /// </summary>
        private void txtCHALLANNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtCHALLANNO);
        }

        /// <summary>
        /// Reset uses GETNRESET, which re-reads the MP number without advancing it, unlike GETRESET
        /// after a save.
        /// </summary>
        private void btnRESET_Click(object sender, EventArgs e)
        {
            GETNRESET();
        }

        /// <summary>
        /// Clears only the per-challan entry fields after a row is added; the MP number, the dates
        /// and the grid stay. Emptying txtCHALLANNO first fires its TextChanged handler, which
        /// finds no challan and sets the status back to Paid. txtVOWNER is not cleared here.
        /// </summary>
        private void GETADDRESET()
        {
            txtCHALLANNO.Text = "";
            txtVEHICLENO.Text = "";
            txtFLOCATION.Text = "";
            txtTLOCATION.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtFAIRAMT.Text = "";
            txtFAIRVAL.Text = "";
            txtUNLOADAMT.Text = "";
            txtUNLOADVAL.Text = "";
            txtGROSSAMT.Text = "";
            txtADVAMT.Text = "";
            txtCHALLANNO.Focus();
        }

        /// <summary>
        /// Full reset after a save. It clears every field and the grid, then MPNO() advances and
        /// reloads the number in NEW mode.
        /// </summary>
        private void GETRESET()
        {
            txtVEHICLENO.Text = "";
            txtVOWNER.Text = "";
            txtCHALLANNO.Text = "";
            txtFLOCATION.Text = "";
            txtTLOCATION.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtFAIRAMT.Text = "";
            txtFAIRVAL.Text = "";
            txtUNLOADAMT.Text = "";
            txtUNLOADVAL.Text = "";
            txtGROSSAMT.Text = "";
            txtADVAMT.Text = "";
            txtFAIRTOT.Text = "";
            txtUNLOADTOT.Text = "";
            txtTOTAMT.Text = "";
            // Clearing txtMPNO fires txtMPNO_TextChanged, which acts only in MODIFY mode, where it
            // looks up the empty number.
            txtMPNO.Text = "";
            // DataSource is set to null before Rows.Clear because the rows of a bound grid cannot
            // be cleared directly.
            dgvMKTPMT.DataSource = null;
            dgvMKTPMT.Rows.Clear();
            MPNO();
            this.ActiveControl = dateMP;
        }

        /// <summary>
        /// Same clearing as GETRESET, but it calls BINDMPMTNO directly, so the stored reference
        /// number is only read, not advanced.
        /// </summary>
        private void GETNRESET()
        {
            txtVEHICLENO.Text = "";
            txtVOWNER.Text = "";
            txtCHALLANNO.Text = "";
            txtFLOCATION.Text = "";
            txtTLOCATION.Text = "";
            txtBAG.Text = "";
            txtMT.Text = "";
            txtFAIRAMT.Text = "";
            txtFAIRVAL.Text = "";
            txtUNLOADAMT.Text = "";
            txtUNLOADVAL.Text = "";
            txtGROSSAMT.Text = "";
            txtADVAMT.Text = "";
            txtFAIRTOT.Text = "";
            txtUNLOADTOT.Text = "";
            txtTOTAMT.Text = "";
            txtMPNO.Text = "";
            dgvMKTPMT.DataSource = null;
            dgvMKTPMT.Rows.Clear();
            BINDMPMTNO();
            this.ActiveControl = dateMP;
        }

        /// <summary>
        /// Writes the next reference number back to the MPMT row of TELRONO_TRANSACTION_TYPE for
        /// this session, then reloads it into txtMPNO. GETRESET calls this after a save, so each
        /// saved payment uses up one number.
        /// </summary>
        private void MPNO()
        {
            try
            {
                if (rbtnNEW.Checked)
                {
                    // Takes the first run of digits in mpno and adds one, keeping its width with
                    // leading zeros. Example: "0043" gives "0044"; "999" gives "1000", because a
                    // zero format string sets a minimum width, not a maximum. If mpno holds no
                    // digits, Convert.ToInt64 of the empty match throws, and the catch shows the
                    // message.
                    string match = Regex.Match(mpno, @"\d+").Value;
                    string lenth = match.Length.ToString();
                    char zero = '0';
                    StringBuilder stng = new StringBuilder();
                    stng.Append(zero, Convert.ToInt32(lenth));
                    string autono = (Convert.ToInt64(match) + 1).ToString(stng.ToString());

                    string no = "update TELRONO_TRANSACTION_TYPE set Reference_No=@Reference_No where Transaction_Description=@Transaction_Description and Location=@Location and Session=@Session";
                    cmd = new SqlCommand(no, con);
                    cmd.Parameters.AddWithValue("@Reference_No", autono);
                    cmd.Parameters.AddWithValue("@Transaction_Description", "MPMT");
                    cmd.Parameters.AddWithValue("@Location", "MPMT");
                    cmd.Parameters.AddWithValue("@Session", session);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // Re-reading right after the update puts the new number in txtMPNO for the
                    // next payment.
                    BINDMPMTNO();
                }
            }
            catch (SqlException sqle)
            {
                MessageBox.Show(sqle.Message.ToString());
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
        /// Blocks typed characters, so the status can change only by picking "Paid" or "UnPaid"
        /// from the list or by code.
        /// </summary>
        private void cmbSTATUS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete raises no KeyPress event, so it is blocked here along with Backspace.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void btnADD_Click(object sender, EventArgs e)
        {
            // The Add button runs the same path as PASSCTMP's last step.
            ADDTOGRID();
        }

        /// <summary>
        /// Adds the entry fields as a grid row, or overwrites the row that already holds the same
        /// challan number. In NEW mode the grid is unbound and rows are added directly. In MODIFY
        /// mode, a grid bound by txtMPNO_TextChanged gets a new DataRow in its table instead,
        /// because rows cannot be added to a bound grid directly. Afterwards the totals are
        /// recomputed and the entry fields cleared.
        /// </summary>
        private void ADDTOGRID()
        {
            try
            {
                rowindex = -1;
                // Scans every row and keeps the last index whose challan equals the box, so
                // re-adding a challan updates its row instead of duplicating it. Example: box
                // "C101" matching row 2 sets rowindex to 2, and the fields overwrite that row.
                foreach (DataGridViewRow prow in dgvMKTPMT.Rows)
                {
                    if (prow.Cells[0].Value.ToString().Equals(txtCHALLANNO.Text.Trim()))
                    {
                        rowindex = prow.Index;
                    }
                }

                // The empty check comes after the scan; an empty challan adds nothing and shows a
                // tooltip instead.
                if (string.IsNullOrEmpty(txtCHALLANNO.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "EMPTY";
                    tooltip.Show("CHALLAN NO. SHOULDN'T EMPTY", txtCHALLANNO);
                    txtCHALLANNO.Focus();
                }
                else
                {
                    if (rbtnMODIFY.Checked)
                    {
                        if (rowindex == -1)
                        {
                            // An unbound grid in MODIFY mode means no saved lines were bound for
                            // the typed number, so rows are added directly, as in NEW mode.
                            if (dgvMKTPMT.DataSource == null)
                            {
                                if (rowindex == -1)
                                {
                                    dgvMKTPMT.Rows.Add();
                                    row = dgvMKTPMT.Rows.Count - 1;

                                    dgvMKTPMT[0, row].Value = txtCHALLANNO.Text.Trim();
                                    dgvMKTPMT[1, row].Value = txtVEHICLENO.Text.Trim();
                                    dgvMKTPMT[2, row].Value = txtVOWNER.Text.Trim();
                                    dgvMKTPMT[3, row].Value = txtFLOCATION.Text.Trim();
                                    dgvMKTPMT[4, row].Value = txtTLOCATION.Text.Trim();
                                    dgvMKTPMT[5, row].Value = txtBAG.Text.Trim();
                                    dgvMKTPMT[6, row].Value = txtMT.Text.Trim();
                                    dgvMKTPMT[7, row].Value = txtFAIRAMT.Text.Trim();
                                    dgvMKTPMT[8, row].Value = txtFAIRVAL.Text.Trim();
                                    dgvMKTPMT[9, row].Value = txtUNLOADAMT.Text.Trim();
                                    dgvMKTPMT[10, row].Value = txtUNLOADVAL.Text.Trim();
                                    dgvMKTPMT[11, row].Value = txtGROSSAMT.Text.Trim();
                                    dgvMKTPMT[12, row].Value = txtADVAMT.Text.Trim();
                                    dgvMKTPMT[13, row].Value = datePAYMENT.Text;
                                    dgvMKTPMT[14, row].Value = cmbSTATUS.Text.Trim();
                                }
                                else
                                {
                                    dgvMKTPMT[0, rowindex].Value = txtCHALLANNO.Text.Trim();
                                    dgvMKTPMT[1, rowindex].Value = txtVEHICLENO.Text.Trim();
                                    dgvMKTPMT[2, rowindex].Value = txtVOWNER.Text.Trim();
                                    dgvMKTPMT[3, rowindex].Value = txtFLOCATION.Text.Trim();
                                    dgvMKTPMT[4, rowindex].Value = txtTLOCATION.Text.Trim();
                                    dgvMKTPMT[5, rowindex].Value = txtBAG.Text.Trim();
                                    dgvMKTPMT[6, rowindex].Value = txtMT.Text.Trim();
                                    dgvMKTPMT[7, rowindex].Value = txtFAIRAMT.Text.Trim();
                                    dgvMKTPMT[8, rowindex].Value = txtFAIRVAL.Text.Trim();
                                    dgvMKTPMT[9, rowindex].Value = txtUNLOADAMT.Text.Trim();
                                    dgvMKTPMT[10, rowindex].Value = txtUNLOADVAL.Text.Trim();
                                    dgvMKTPMT[11, rowindex].Value = txtGROSSAMT.Text.Trim();
                                    dgvMKTPMT[12, rowindex].Value = txtADVAMT.Text.Trim();
                                    dgvMKTPMT[13, rowindex].Value = datePAYMENT.Text;
                                    dgvMKTPMT[14, rowindex].Value = cmbSTATUS.Text.Trim();
                                }
                            }
                            else
                            {
                                // The bound table comes from txtMPNO_TextChanged; adding a row to
                                // it makes the row appear in the grid through the binding.
                                DataTable MKTA = dgvMKTPMT.DataSource as DataTable;
                                DataRow MKTROW = MKTA.NewRow();

                                // These names must match the TELRONO_MARKETPAYMENT columns
                                // selected in txtMPNO_TextChanged, since they are the bound
                                // table's columns.
                                MKTROW["CHALLANNO"] = txtCHALLANNO.Text.Trim();
                                MKTROW["VEHICLENO"] = txtVEHICLENO.Text.Trim();
                                MKTROW["VEHICLEOWNER"] = txtVOWNER.Text.Trim();
                                MKTROW["FROMLOCATION"] = txtFLOCATION.Text.Trim();
                                MKTROW["TOLOCATION"] = txtTLOCATION.Text.Trim();
                                MKTROW["BAG"] = txtBAG.Text.Trim();
                                MKTROW["MT"] = txtMT.Text.Trim();
                                MKTROW["FAIRAMT"] = txtFAIRAMT.Text.Trim();
                                MKTROW["FAIRVAL"] = txtFAIRVAL.Text.Trim();
                                MKTROW["UNLOADAMT"] = txtUNLOADAMT.Text.Trim();
                                MKTROW["UNLOADVAL"] = txtUNLOADVAL.Text.Trim();
                                MKTROW["GROSSAMT"] = txtGROSSAMT.Text.Trim();
                                MKTROW["ADVANCEAMT"] = txtADVAMT.Text.Trim();
                                MKTROW["PMTDATE"] = datePAYMENT.Text;
                                MKTROW["STATUS"] = cmbSTATUS.Text.Trim();

                                MKTA.Rows.Add(MKTROW);
                                dgvMKTPMT.ClearSelection();
                            }
                        }
                        else
                        {
                            dgvMKTPMT[0, rowindex].Value = txtCHALLANNO.Text.Trim();
                            dgvMKTPMT[1, rowindex].Value = txtVEHICLENO.Text.Trim();
                            dgvMKTPMT[2, rowindex].Value = txtVOWNER.Text.Trim();
                            dgvMKTPMT[3, rowindex].Value = txtFLOCATION.Text.Trim();
                            dgvMKTPMT[4, rowindex].Value = txtTLOCATION.Text.Trim();
                            dgvMKTPMT[5, rowindex].Value = txtBAG.Text.Trim();
                            dgvMKTPMT[6, rowindex].Value = txtMT.Text.Trim();
                            dgvMKTPMT[7, rowindex].Value = txtFAIRAMT.Text.Trim();
                            dgvMKTPMT[8, rowindex].Value = txtFAIRVAL.Text.Trim();
                            dgvMKTPMT[9, rowindex].Value = txtUNLOADAMT.Text.Trim();
                            dgvMKTPMT[10, rowindex].Value = txtUNLOADVAL.Text.Trim();
                            dgvMKTPMT[11, rowindex].Value = txtGROSSAMT.Text.Trim();
                            dgvMKTPMT[12, rowindex].Value = txtADVAMT.Text.Trim();
                            dgvMKTPMT[13, rowindex].Value = datePAYMENT.Text;
                            dgvMKTPMT[14, rowindex].Value = cmbSTATUS.Text.Trim();
                        }
                    }
                    else
                    {
                        if (rowindex == -1)
                        {
                            dgvMKTPMT.Rows.Add();
                            row = dgvMKTPMT.Rows.Count - 1;

                            dgvMKTPMT[0, row].Value = txtCHALLANNO.Text.Trim();
                            dgvMKTPMT[1, row].Value = txtVEHICLENO.Text.Trim();
                            dgvMKTPMT[2, row].Value = txtVOWNER.Text.Trim();
                            dgvMKTPMT[3, row].Value = txtFLOCATION.Text.Trim();
                            dgvMKTPMT[4, row].Value = txtTLOCATION.Text.Trim();
                            dgvMKTPMT[5, row].Value = txtBAG.Text.Trim();
                            dgvMKTPMT[6, row].Value = txtMT.Text.Trim();
                            dgvMKTPMT[7, row].Value = txtFAIRAMT.Text.Trim();
                            dgvMKTPMT[8, row].Value = txtFAIRVAL.Text.Trim();
                            dgvMKTPMT[9, row].Value = txtUNLOADAMT.Text.Trim();
                            dgvMKTPMT[10, row].Value = txtUNLOADVAL.Text.Trim();
                            dgvMKTPMT[11, row].Value = txtGROSSAMT.Text.Trim();
                            dgvMKTPMT[12, row].Value = txtADVAMT.Text.Trim();
                            dgvMKTPMT[13, row].Value = datePAYMENT.Text;
                            dgvMKTPMT[14, row].Value = cmbSTATUS.Text.Trim();
                        }
                        else
                        {
                            dgvMKTPMT[0, rowindex].Value = txtCHALLANNO.Text.Trim();
                            dgvMKTPMT[1, rowindex].Value = txtVEHICLENO.Text.Trim();
                            dgvMKTPMT[2, rowindex].Value = txtVOWNER.Text.Trim();
                            dgvMKTPMT[3, rowindex].Value = txtFLOCATION.Text.Trim();
                            dgvMKTPMT[4, rowindex].Value = txtTLOCATION.Text.Trim();
                            dgvMKTPMT[5, rowindex].Value = txtBAG.Text.Trim();
                            dgvMKTPMT[6, rowindex].Value = txtMT.Text.Trim();
                            dgvMKTPMT[7, rowindex].Value = txtFAIRAMT.Text.Trim();
                            dgvMKTPMT[8, rowindex].Value = txtFAIRVAL.Text.Trim();
                            dgvMKTPMT[9, rowindex].Value = txtUNLOADAMT.Text.Trim();
                            dgvMKTPMT[10, rowindex].Value = txtUNLOADVAL.Text.Trim();
                            dgvMKTPMT[11, rowindex].Value = txtGROSSAMT.Text.Trim();
                            dgvMKTPMT[12, rowindex].Value = txtADVAMT.Text.Trim();
                            dgvMKTPMT[13, rowindex].Value = datePAYMENT.Text;
                            dgvMKTPMT[14, rowindex].Value = cmbSTATUS.Text.Trim();
                        }
                    }

                    // Leaves no row selected before the totals are recomputed and the entry fields
                    // emptied.
                    dgvMKTPMT.ClearSelection();
                    GETTOTAL();
                    GETADDRESET();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Sums the fair value (column 8) and the unloading value (column 10) over all grid rows;
        /// the gross and the advance are not part of these totals. Example: rows with 500.00/80.00
        /// and 250.00/0 give 750.00, 80.00 and a total of 830.00. If a cell cannot be converted,
        /// such as an empty one, the exception is caught and the three boxes keep their earlier
        /// text.
        /// </summary>
        private void GETTOTAL()
        {
            try
            {
                fairtot = 0;
                unloadtot = 0;

                for (int i = 0; i < dgvMKTPMT.Rows.Count; ++i)
                {
                    fairtot = fairtot + Convert.ToDouble(dgvMKTPMT.Rows[i].Cells[8].FormattedValue);
                    unloadtot = unloadtot + Convert.ToDouble(dgvMKTPMT.Rows[i].Cells[10].FormattedValue);
                }

                txtFAIRTOT.Text = fairtot.ToString("0.00");
                txtUNLOADTOT.Text = unloadtot.ToString("0.00");
                txtTOTAMT.Text = (fairtot + unloadtot).ToString("0.00");
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Offers three choices for the row that holds the current cell. Yes copies the row back
        /// into the entry fields for editing, No removes it from the grid and recomputes the
        /// totals, and Cancel does nothing. Edited values return to the same row through ADDTOGRID,
        /// which matches rows by challan number.
        /// </summary>
        private void dgvMKTPMT_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DialogResult delete = MessageBox.Show("What you want to do ?Press Yes for Modify, Press No for Delete and Cancel for Cancel", "Delete Record", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (delete == DialogResult.Yes)
                {
                    int rows = -1;
                    rows = dgvMKTPMT.CurrentCell.RowIndex;

                    // Setting the challan number fires txtCHALLANNO_TextChanged, which loads
                    // database values; the lines after it overwrite them with the grid's values.
                    txtCHALLANNO.Text = dgvMKTPMT.Rows[rows].Cells[0].FormattedValue.ToString();
                    txtVEHICLENO.Text = dgvMKTPMT.Rows[rows].Cells[1].FormattedValue.ToString();
                    txtVOWNER.Text = dgvMKTPMT.Rows[rows].Cells[2].FormattedValue.ToString();
                    txtFLOCATION.Text = dgvMKTPMT.Rows[rows].Cells[3].FormattedValue.ToString();
                    txtTLOCATION.Text = dgvMKTPMT.Rows[rows].Cells[4].FormattedValue.ToString();
                    txtBAG.Text = dgvMKTPMT.Rows[rows].Cells[5].FormattedValue.ToString();
                    txtMT.Text = dgvMKTPMT.Rows[rows].Cells[6].FormattedValue.ToString();
                    txtFAIRAMT.Text = dgvMKTPMT.Rows[rows].Cells[7].FormattedValue.ToString();
                    txtFAIRVAL.Text = dgvMKTPMT.Rows[rows].Cells[8].FormattedValue.ToString();
                    txtUNLOADAMT.Text = dgvMKTPMT.Rows[rows].Cells[9].FormattedValue.ToString();
                    txtUNLOADVAL.Text = dgvMKTPMT.Rows[rows].Cells[10].FormattedValue.ToString();
                    txtGROSSAMT.Text = dgvMKTPMT.Rows[rows].Cells[11].FormattedValue.ToString();
                    txtADVAMT.Text = dgvMKTPMT.Rows[rows].Cells[12].FormattedValue.ToString();
                    // The date cell text must parse as a date; it was written from the picker or
                    // read from the database.
                    datePAYMENT.Value = Convert.ToDateTime(dgvMKTPMT.Rows[rows].Cells[13].FormattedValue.ToString());
                    cmbSTATUS.Text = dgvMKTPMT.Rows[rows].Cells[14].FormattedValue.ToString();
                    txtBAG.Focus();
                }
                if (delete == DialogResult.No)
                {
                    int index = -1;
                    index = dgvMKTPMT.CurrentCell.RowIndex;

                    if (index != -1)
                    {
                        // Removal is done by GridRow.Remove. Nothing is written to the database
                        // until the next save.
                        TRANSPORTER.CLASS.GridRow.Remove(dgvMKTPMT, index);
                    }

                    GETTOTAL();
                    txtCHALLANNO.Focus();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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

        private void txtSEARCH_KeyUp(object sender, KeyEventArgs e)
        {
            // Rebinds the side list on every key release, so each keystroke runs one search query.
            listCHALLANUP.DataSource = PopulateDataGridView();
            listCHALLANUP.ValueMember = "CHALLANDETAIL";
            listCHALLANUP.ClearSelected();
        }

        /// <summary>
        /// Its result feeds the side list box, not a grid. It returns "challan,status" text for
        /// this session's challans whose number, vehicle number or owner contains the search term;
        /// an empty term matches every challan in the session. Example: "12" matches challan "A123"
        /// and vehicle "MH12".
        /// </summary>
        private DataTable PopulateDataGridView()
        {
            string Selqr = "select ChallanNo+','+Status as CHALLANDETAIL from TELRONO_GATEPASS";
            Selqr = Selqr + " WHERE Session=@Session and ( ChallanNo LIKE '%' + @SearchTerm + '%'";
            Selqr = Selqr + " OR VehicleNo LIKE '%' + @SearchTerm + '%'";
            Selqr = Selqr + " OR VehicleOwner LIKE '%' + @SearchTerm + '%'";
            Selqr = Selqr + " OR @SearchTerm = '')";
            // The term is passed as a parameter and joined to the wildcards inside SQL.
            cmd = new SqlCommand(Selqr, con);
            cmd.Parameters.AddWithValue("@Session", session);
            cmd.Parameters.AddWithValue("@SearchTerm", txtSEARCH.Text.Trim());
            da = new SqlDataAdapter(cmd);
            dt = new DataTable();
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Prints the saved payment whose number is in txtMPNO; nothing prints when that number has
        /// no saved lines. Unlike the print after a save, locations come from TELRONO_MARKETPAYMENT
        /// itself.
        /// </summary>
        private void pRINTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string clqr = @"SELECT TELRONO_MARKETPAYMENT.MPNO,TELRONO_MARKETPAYMENT.MPDATE,TELRONO_MARKETPAYMENT.CHALLANNO,TELRONO_MARKETPAYMENT.VEHICLENO,TELRONO_MARKETPAYMENT.VEHICLEOWNER,
TELRONO_MARKETPAYMENT.BAG,TELRONO_MARKETPAYMENT.MT,TELRONO_MARKETPAYMENT.FAIRAMT,TELRONO_MARKETPAYMENT.FAIRVAL,TELRONO_MARKETPAYMENT.UNLOADAMT,
TELRONO_MARKETPAYMENT.UNLOADVAL,TELRONO_MARKETPAYMENT.GROSSAMT,TELRONO_MARKETPAYMENT.ADVANCEAMT,TELRONO_MARKETPAYMENT.PMTDATE,
TELRONO_MARKETPAYMENT.STATUS,TELRONO_MARKETPAYMENT.SESSION,TELRONO_MARKETPAYMENT.FIRM,
TELRONO_MARKETPAYMENT.FromLocation,TELRONO_MARKETPAYMENT.ToLocation  
FROM TELRONO_MARKETPAYMENT 
where TELRONO_MARKETPAYMENT.MPNO=@MPNO and TELRONO_MARKETPAYMENT.SESSION=@SESSION";
                da = new SqlDataAdapter(clqr, con);
                da.SelectCommand.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    ReportDocument doc = new ReportDocument();
                    doc.Load(@"C:\TRANSPORTREPORTS\MKTPMTPRINT.rpt");
                    doc.SetDataSource(dt);
                    doc.SetParameterValue("FIRM", orgname);
                    PrintDocument pd = new PrintDocument();
                    doc.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                    doc.PrintToPrinter(1, true, 0, 0);
                    doc.Close();
                    doc.Dispose();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void sHOWToolStripPrint_Click(object sender, EventArgs e)
        {
            // Opens MKTPAMTPRINTFORM and hands MKTPMTDATA the txtMPNO box itself, the session and
            // the firm name before showing it.
            TRANSPORTER.REPORT.MKTPAMTPRINTFORM mpf = new TRANSPORTER.REPORT.MKTPAMTPRINTFORM();
            new delPASSMKTPMTSHOW(mpf.MKTPMTDATA).Invoke(txtMPNO, session, orgname);
            mpf.Show();
        }

        #region DELEGATE TO PASS CHALLAN DATA TO SEARCH CHALLAN BY VEHICLE NO./VEHICLE OWNER

        /// <summary>
        /// Carries the search criteria as live controls, plus the session and a column name,
        /// VehicleNo or VehicleOwner, chosen from the radio buttons.
        /// </summary>
        public delegate void delPASSCTBDATA(TextBox vehicleno, TextBox vehicleowner, DateTimePicker fromdate, DateTimePicker todate, string searchby, string ssn);
        #endregion

        #region DELEGATE TO PASS MARKET PAYMENT CHALLAN DATA TO MARKET PAYMENT PRINT ON SHOW

        /// <summary>
        /// Carries the MP number box, the session and the firm name to the print form.
        /// </summary>
        public delegate void delPASSMKTPMTSHOW(TextBox mpno, string ssn, string fm);
        #endregion

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            // Same confirmation as btnCLOSE.
            DialogResult dr = MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs when focus leaves the challan box. It refreshes the vehicle's challan list,
        /// requires an MP number, and rejects a challan already saved under a different MP number
        /// in this session. A challan saved under the current number is allowed, which lets MODIFY
        /// mode edit its own lines.
        /// </summary>
        private void txtCHALLANNO_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtVEHICLENO.Text.Trim()))
                {
                    BINDCHALLANLIST();
                }

                if (string.IsNullOrEmpty(txtMPNO.Text.Trim()))
                {
                    MessageBox.Show("MARKET PAYMENT NO. SHOULDN'T EMPTY");
                    txtMPNO.Focus();
                }
                else
                {
                    string Selqr = "select CHALLANNO,MPNO from TELRONO_MARKETPAYMENT where CHALLANNO=@CHALLANNO and SESSION=@SESSION";
                    da = new SqlDataAdapter(Selqr, con);
                    da.SelectCommand.Parameters.AddWithValue("@CHALLANNO", txtCHALLANNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    dsCHALLANMP = new DataSet();
                    da.Fill(dsCHALLANMP, "TELRONO_MARKETPAYMENT");
                    if (dsCHALLANMP.Tables["TELRONO_MARKETPAYMENT"].Rows.Count > 0)
                    {
                        // Only the first matching line is compared. Example: a challan saved under
                        // MP0040 while the form shows MP0043 is cleared with a message; one saved
                        // under MP0043 passes.
                        if (!dsCHALLANMP.Tables["TELRONO_MARKETPAYMENT"].Rows[0]["MPNO"].ToString().Equals(txtMPNO.Text.Trim()))
                        {
                            MessageBox.Show("CHALLAN NO. ALREADY EXIST IN MARKET PAYMENT NO. " + dsCHALLANMP.Tables["TELRONO_MARKETPAYMENT"].Rows[0]["MPNO"].ToString());
                            txtCHALLANNO.Text = "";
                            this.ActiveControl = txtCHALLANNO;
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Fills the search owner box from the vehicle's latest challan, the same lookup
        /// txtVEHICLENO uses for the entry owner box.
        /// </summary>
        private void txtSVNO_Leave(object sender, EventArgs e)
        {
            try
            {
                string vhown = "select VehicleOwner from TELRONO_GATEPASS as GP1 where DateChallan=(select max(DateChallan) from TELRONO_GATEPASS as GP2 where GP1.VehicleNo=GP2.VehicleNo) and VehicleNo=@VehicleNo";
                da = new SqlDataAdapter(vhown, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtSVNO.Text.Trim());
                dsVHOWN = new DataSet();
                da.Fill(dsVHOWN, "TELRONO_GATEPASS");

                if (dsVHOWN.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                {
                    txtSVOWNER.Text = dsVHOWN.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Runs the same lookup on every change, so picking a suggested number fills the owner at
        /// once. Partial text usually matches nothing and leaves the owner unchanged.
        /// </summary>
        private void txtSVNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string vhown = "select VehicleOwner from TELRONO_GATEPASS as GP1 where DateChallan=(select max(DateChallan) from TELRONO_GATEPASS as GP2 where GP1.VehicleNo=GP2.VehicleNo) and VehicleNo=@VehicleNo";
                da = new SqlDataAdapter(vhown, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtSVNO.Text.Trim());
                dsVHOWN = new DataSet();
                da.Fill(dsVHOWN, "TELRONO_GATEPASS");

                if (dsVHOWN.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                {
                    txtSVOWNER.Text = dsVHOWN.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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
        /// Switching to NEW locks the number box and runs GETNRESET, which clears the grid and
        /// re-reads the number without consuming it.
        /// </summary>
        private void rbtnNEW_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnNEW.Checked)
            {
                txtMPNO.Enabled = false;
                GETNRESET();
                this.ActiveControl = dateMP;
            }
        }

        /// <summary>
        /// Switching to MODIFY unlocks the number box and empties it. Emptying the box fires
        /// txtMPNO_TextChanged, which empties the grid when no lines are stored under an empty
        /// number.
        /// </summary>
        private void rbtnMODIFY_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMODIFY.Checked)
            {
                txtMPNO.Enabled = true;
                txtMPNO.Text = "";
                this.ActiveControl = txtMPNO;
            }
        }

        /// <summary>
        /// In MODIFY mode, loads the saved lines for the typed number on each change and binds them
        /// to the grid, or empties the grid when there are none; it also loads the MP date. In NEW
        /// mode it does nothing, so the number that BINDMPMTNO sets never triggers a load.
        /// </summary>
        private void txtMPNO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnMODIFY.Checked)
                {
                    string mqr = "select CHALLANNO,VEHICLENO,VEHICLEOWNER,FROMLOCATION,TOLOCATION,BAG,MT,FAIRAMT,FAIRVAL,UNLOADAMT,UNLOADVAL,GROSSAMT,ADVANCEAMT,PMTDATE,STATUS from TELRONO_MARKETPAYMENT where MPNO=@MPNO and SESSION=@SESSION";
                    da = new SqlDataAdapter(mqr, con);
                    da.SelectCommand.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    dt = new DataTable();
                    da.Fill(dt);

                    if (dt.Rows.Count > 0)
                    {
                        // AutoGenerateColumns is turned off so that the designer's 15 columns are
                        // reused. Each column gets the name and DataPropertyName of one selected
                        // column, in the positional order that btnSAVE and GETTOTAL read, so the
                        // query's column list and this mapping must stay in step.
                        dgvMKTPMT.AutoGenerateColumns = false;
                        dgvMKTPMT.Columns[0].Name = "CHALLANNO";
                        dgvMKTPMT.Columns[0].DataPropertyName = "CHALLANNO";
                        dgvMKTPMT.Columns[1].Name = "VEHICLENO";
                        dgvMKTPMT.Columns[1].DataPropertyName = "VEHICLENO";
                        dgvMKTPMT.Columns[2].Name = "VEHICLEOWNER";
                        dgvMKTPMT.Columns[2].DataPropertyName = "VEHICLEOWNER";
                        dgvMKTPMT.Columns[3].Name = "FROMLOCATION";
                        dgvMKTPMT.Columns[3].DataPropertyName = "FROMLOCATION";
                        dgvMKTPMT.Columns[4].Name = "TOLOCATION";
                        dgvMKTPMT.Columns[4].DataPropertyName = "TOLOCATION";
                        dgvMKTPMT.Columns[5].Name = "BAG";
                        dgvMKTPMT.Columns[5].DataPropertyName = "BAG";
                        dgvMKTPMT.Columns[6].Name = "MT";
                        dgvMKTPMT.Columns[6].DataPropertyName = "MT";
                        dgvMKTPMT.Columns[7].Name = "FAIRAMT";
                        dgvMKTPMT.Columns[7].DataPropertyName = "FAIRAMT";
                        dgvMKTPMT.Columns[8].Name = "FAIRVAL";
                        dgvMKTPMT.Columns[8].DataPropertyName = "FAIRVAL";
                        dgvMKTPMT.Columns[9].Name = "UNLOADAMT";
                        dgvMKTPMT.Columns[9].DataPropertyName = "UNLOADAMT";
                        dgvMKTPMT.Columns[10].Name = "UNLOADVAL";
                        dgvMKTPMT.Columns[10].DataPropertyName = "UNLOADVAL";
                        dgvMKTPMT.Columns[11].Name = "GROSSAMT";
                        dgvMKTPMT.Columns[11].DataPropertyName = "GROSSAMT";
                        dgvMKTPMT.Columns[12].Name = "ADVANCEAMT";
                        dgvMKTPMT.Columns[12].DataPropertyName = "ADVANCEAMT";
                        dgvMKTPMT.Columns[13].Name = "PMTDATE";
                        dgvMKTPMT.Columns[13].DataPropertyName = "PMTDATE";
                        dgvMKTPMT.Columns[14].Name = "STATUS";
                        dgvMKTPMT.Columns[14].DataPropertyName = "STATUS";
                        dgvMKTPMT.DataSource = dt;

                        dgvMKTPMT.ClearSelection();
                    }
                    else
                    {
                        dgvMKTPMT.DataSource = null;
                        dgvMKTPMT.Rows.Clear();
                    }

                    //Get MP date

                    string dateqr = "select MPDATE from TELRONO_MARKETPAYMENT where MPNO=@MPNO and SESSION=@SESSION";
                    da = new SqlDataAdapter(dateqr, con);
                    da.SelectCommand.Parameters.AddWithValue("@MPNO", txtMPNO.Text.Trim());
                    da.SelectCommand.Parameters.AddWithValue("@SESSION", session);
                    ds = new DataSet();
                    da.Fill(ds, "TELRONO_MARKETPAYMENT");

                    // Only the first line's date is used; btnSAVE writes the same MPDATE on every
                    // line of one MP number.
                    if (ds.Tables["TELRONO_MARKETPAYMENT"].Rows.Count > 0)
                    {
                        // MPDATE is read back through its string form and set as the picker value.
                        dateMP.Value = Convert.ToDateTime(ds.Tables["TELRONO_MARKETPAYMENT"].Rows[0]["MPDATE"].ToString());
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
        /// Same owner lookup as on Leave, but on every change, including when
        /// txtCHALLANNO_TextChanged, PASSCTMP or a reset sets the text.
        /// </summary>
        private void txtVEHICLENO_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string vhown = "select VehicleOwner from TELRONO_GATEPASS as GP1 where DateChallan=(select max(DateChallan) from TELRONO_GATEPASS as GP2 where GP1.VehicleNo=GP2.VehicleNo) and VehicleNo=@VehicleNo";
                da = new SqlDataAdapter(vhown, con);
                da.SelectCommand.Parameters.AddWithValue("@VehicleNo", txtVEHICLENO.Text.Trim());
                dsVHOWN = new DataSet();
                da.Fill(dsVHOWN, "TELRONO_GATEPASS");

                if (dsVHOWN.Tables["TELRONO_GATEPASS"].Rows.Count > 0)
                {
                    txtVOWNER.Text = dsVHOWN.Tables["TELRONO_GATEPASS"].Rows[0]["VehicleOwner"].ToString();
                }
            }
            catch (SqlException sqlex)
            {
                MessageBox.Show(sqlex.Message.ToString());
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

        private void toolStripNew_Click(object sender, EventArgs e)
        {
            // The toolbar's new button resets the same way as the Reset button.
            GETNRESET();
        }

        /// <summary>
        /// Same digit and single-point filter as the rate boxes, here for a gross typed by hand.
        /// </summary>
        private void txtGROSSAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtGROSSAMT.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A user can type a gross over the computed one; leaving the box normalizes it to two
        /// decimals, for example "580" to "580.00", and an empty box to "0.00". Leaving the fair or
        /// unloading rate box later recomputes the gross and replaces it.
        /// </summary>
        private void txtGROSSAMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtGROSSAMT.Text.Trim()))
            {
                txtGROSSAMT.Text = "0.00";
            }
            else
            {
                txtGROSSAMT.Text = Convert.ToDouble(txtGROSSAMT.Text.Trim()).ToString("0.00");
            }
        }

        /// <summary>
        /// Same filter as the other amount boxes.
        /// </summary>
        private void txtADVAMT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtADVAMT.Text.Contains("."))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Normalizes the advance to two decimals, for example "1500.5" to "1500.50", and an empty
        /// box to "0.00".
        /// </summary>
        private void txtADVAMT_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtADVAMT.Text.Trim()))
            {
                txtADVAMT.Text = "0.00";
            }
            else
            {
                txtADVAMT.Text = Convert.ToDouble(txtADVAMT.Text.Trim()).ToString("0.00");
            }
        }

        private void pbSEARCH_Click(object sender, EventArgs e)
        {
            // Same as F6 in MARKETPAYMENT_KeyDown: opens the search form with the current criteria
            // and session.
            SEARCHMPCHALLAN smp = new SEARCHMPCHALLAN(this);
            new delPASSCTBDATA(smp.CTBDATA).Invoke(txtSVNO, txtSVOWNER, dateFROM, dateTO, rbtnVEHNO.Checked ? "VehicleNo" : "VehicleOwner", session);
            smp.Show();
        }
    }
}
