/*
 * Each of the four screens is run through the same steps inside one AsUser call. Answer supplies
 * the replies to its message boxes, and Column reads the saved lines back from the database for
 * the assertions. Every seeded row carries a fresh tag or an RR number and route origin built from
 * it. The rows are a stock entry, three routes and challans from ChallanTests, and the finally
 * block deletes them by those keys whether or not an assertion failed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using static TRANSPORTER.Tests.DataEntryKit;

namespace TRANSPORTER.Tests
{
    /// <summary>
    /// Removing a line that MODIFY loaded into its bound grid: on CHALLAN, GENERATEBILL,
    /// MARKETPAYMENT and RACKRRENTRY, an entry of three lines is saved, loaded in MODIFY, its middle
    /// line removed the way the screen offers, and saved again.
    /// </summary>
    public class RemoveLineTests
    {
        /// <summary>
        /// Handed to AsUser when the test runs.
        /// </summary>
        private readonly ITestOutputHelper output;

        public RemoveLineTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        /// <summary>Row header: No (delete); the delete image: Yes; print: No; OK otherwise.</summary>
        private static string Answer(string text)
        {
            // The modify and print checks come first, so a text that has both "ARE YOU SURE" and
            // "PRINT" gets "No", not "Yes".
            return text.Contains("Press Yes for Modify") || text.Contains("PRINT") ? "No" : text.Contains("ARE YOU SURE") ? "Yes" : "OK";
        }

        private static string[] Column(string sql, params object[] args)
        {
            // Sorts the first column with the default string order, so the expected arrays below
            // must be given in that order and database row order does not matter.
            return Rows(sql, args).Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(v => v).ToArray();
        }

        private static void Save(Form f)
        {
            // Focus goes to btnSAVE before the click, the way a mouse click would move it.
            FocusOn(f, "btnSAVE");
            Ui.Click(Get<Button>(f, "btnSAVE"));
        }

        [Fact]
        public void Removing_the_middle_of_three_loaded_lines_saves_the_other_two_on_each_screen()
        {
            // Fresh per run; every seeded challan, route and RR number is built from it, which is
            // how the finally block finds them again.
            string tag = NewTag("D5");
            string[] challans = ChallanTests.SeedChallans(tag, 3);
            string rr = "RR" + tag, from = tag + "-RAKE";
            string[] godowns = { tag + "-GD1", tag + "-GD2", tag + "-GD3" };
            // The stock row for rr, the RR number that GENERATEBILL and RACKRRENTRY are given
            // below.
            Exec("insert into TELRONO_STOCKENTRY(RRNo,DateRR,Particular,BKG,BAG,MT,Session) values(@p0,@p1,'GRAM','50','1000','50.00',@p2)", rr, DateTime.Today, Session);
            // One route per godown from the same origin, so each of the three rack-bill lines
            // pairs from with a different godown.
            Exec("insert into TELRONO_ROUTE(FROMLOCATION,TOLOCATION,DISTANCE,FAIR,LOADING,UNLOADING) values(@p0,@p1,'40','90','0','0'),(@p0,@p2,'50','110','0','0'),(@p0,@p3,'60','130','0','0')", from, godowns[0], godowns[1], godowns[2]);
            try
            {
                AsUser(output, Answer, boxes =>
                {
                    LOGIN login;
                    CHALLAN challan = Open<CHALLAN>(out login, l => l.btnCHALLAN);
                    // Saves a new bill of the three challans; its number is then typed in MODIFY
                    // to load it back.
                    string billNo = ChallanTests.SaveNewBill(challan, challans);
                    Get<ComboBox>(challan, "cmbOPERATION").SelectedItem = "MODIFY";
                    Box(challan, "txtBILLNO").Text = billNo;
                    // Row index 1 is the middle one of the zero-based rows 0, 1, 2.
                    ClickRowHeader(Get<DataGridView>(challan, "dgvCHALLAN"), 1);
                    Save(challan);
                    Assert.Equal(new[] { challans[0], challans[2] }, Column("select CHALLANNO from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1 and ENTRYTYPE='TBILL'", billNo, Session));
                    Ui.CloseAllForms();

                    GENERATEBILL bill = Open<GENERATEBILL>(out login, l => l.btnGENERATEBILL);
                    // Read before saving: the number the screen shows for the new bill is the one
                    // it is saved under.
                    string rackBill = Box(bill, "txtBILLNO").Text;
                    FocusOn(bill, "txtRRNO");
                    Box(bill, "txtRRNO").Text = rr;
                    foreach (string godown in godowns)
                    {
                        EnterLine(bill, "txtFROM", from, "txtTO", godown, "txtBAG", "200");
                    }
                    FocusOn(bill, "txtTDSPER");
                    Box(bill, "txtTDSPER").Text = "2";
                    Save(bill);
                    Get<ComboBox>(bill, "cmbOPERATION").SelectedItem = "MODIFY";
                    Box(bill, "txtBILLNO").Text = rackBill;
                    // On this screen the line is removed through a cell (row 1, column 0), not the
                    // row header.
                    ClickCell(Get<DataGridView>(bill, "dgvRACKBILL"), 1, 0);
                    Save(bill);
                    Assert.Equal(new[] { godowns[0], godowns[2] }, Column("select TOLOCATION from PCSNP_GENERATEBILL where BILLNO=@p0 and SESSION=@p1", rackBill, Session));
                    Ui.CloseAllForms();

                    MARKETPAYMENT payment = Open<MARKETPAYMENT>(out login, l => l.btnMARKETPAYMENT);
                    string mpNo = Box(payment, "txtMPNO").Text;
                    foreach (string c in challans)
                    {
                        EnterLine(payment, "txtCHALLANNO", c, "txtFAIRAMT", "11.00");
                    }
                    Save(payment);
                    // This screen picks MODIFY with a radio button rather than the operation
                    // combo.
                    Get<RadioButton>(payment, "rbtnMODIFY").Checked = true;
                    Box(payment, "txtMPNO").Text = mpNo;
                    ClickRowHeader(Get<DataGridView>(payment, "dgvMKTPMT"), 1);
                    Save(payment);
                    Assert.Equal(new[] { challans[0], challans[2] }, Column("select CHALLANNO from TELRONO_MARKETPAYMENT where MPNO=@p0 and SESSION=@p1", mpNo, Session));
                    Ui.CloseAllForms();

                    RACKRRENTRY entry = Open<RACKRRENTRY>(out login, l => l.btnRACKRRENTRY);
                    string entryNo = Box(entry, "txtRACKRRENTRYNO").Text;
                    FocusOn(entry, "txtRRNO");
                    Box(entry, "txtRRNO").Text = rr;
                    foreach (string note in new[] { "N1", "N2", "N3" })
                    {
                        EnterLine(entry, "txtCHALLAN", tag + note, "txtPARTICULAR", "GRAM", "txtVEHICLENO", "RJ14" + tag, "txtPARTYNAME", "PARTY " + tag,
                            "txtFROM", "RAKE POINT", "txtTO", "GODOWN", "txtBKG", "50", "txtBAG", "80", "txtADVANCEAMT", "900");
                    }
                    Save(entry);
                    // The combo's Text is set here rather than SelectedItem.
                    Get<ComboBox>(entry, "cmbOPERATION").Text = "MODIFY";
                    FocusOn(entry, "txtRACKRRENTRYNO");
                    Box(entry, "txtRACKRRENTRYNO").Text = entryNo;
                    // Tabbing on to the date picker leaves the entry-number box, as a user would,
                    // before the grid is touched.
                    TabTo(entry, "dateRACKRRENTRY");
                    ClickRowHeader(Get<DataGridView>(entry, "dgvRACKENTRY"), 1);
                    Save(entry);
                    Assert.Equal(new[] { tag + "N1", tag + "N3" }, Column("select ChallanNo from TELRONO_GATEPASS where RREntryNo=@p0 and Session=@p1", entryNo, Session));
                });
            }
            finally
            {
                // Market payments are matched by the tag prefix of their challan numbers, the
                // other tables by rr and the route origin.
                ChallanTests.CleanChallans(tag);
                Exec("delete from TELRONO_MARKETPAYMENT where CHALLANNO like @p0", tag + "%");
                Exec("delete from PCSNP_GENERATEBILL where RRNO=@p0", rr);
                Exec("delete from TELRONO_GATEPASS where RRNO=@p0", rr);
                Exec("delete from TELRONO_STOCKENTRY where RRNo=@p0", rr);
                Exec("delete from TELRONO_ROUTE where FROMLOCATION=@p0", from);
            }
        }
    }
}
