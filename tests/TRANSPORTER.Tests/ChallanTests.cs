/*
 * Drives the CHALLAN bill screen as a user would, through LOGIN, against gate passes and routes
 * seeded straight into the database. Each test checks both the screen's boxes and grid and the
 * TELRONO_CHALLAN and TELRONO_GATEPASS rows it writes. Every test names its rows with a unique tag
 * from NewTag and runs its steps on the UI thread, with message boxes answered by a function. A
 * finally deletes the rows by that tag, so a failed assertion still cleans up. SaveNewBill expects
 * the screen open in NEW, with the bill number box showing the number the save will use.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using static TRANSPORTER.Tests.DataEntryKit;

namespace TRANSPORTER.Tests
{
    /// <summary>The CHALLAN bill job (new, modify, delete, show).</summary>
    public class ChallanTests
    {
        /// <summary>
        /// Receives the message box texts each test logs, so a failing run shows what the screen
        /// said.
        /// </summary>
        private readonly ITestOutputHelper output;

        public ChallanTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        /// <summary>
        /// Worked numbers: challan A has 400 bags and 20.00 MT, so fare 250 × 20 = 5000.00, loading
        /// 400 × 2.50 = 1000.00, unloading 400 × 2.00 = 800.00 and gross 6800.00. Challan B has
        /// half of each, 3400.00, and the bill totals 10200.00.
        /// </summary>
        [Fact]
        public void CHALLAN_bill_is_saved_loaded_in_MODIFY_with_its_totals_modified_and_deleted()
        {
            // The tag prefixes every challan and location name, so the cleanup can delete just
            // this run's rows with a LIKE on the tag.
            string tag = NewTag("C9");
            string from = tag + "-FROM", to = tag + "-TO";
            string[] challans = { tag + "A", tag + "B" };
            DateTime day = DateTime.Today;
            // Route rates: 250 per MT, loading 2.50 and unloading 2.00 per bag.
            Exec("insert into TELRONO_ROUTE(FROMLOCATION,TOLOCATION,DISTANCE,FAIR,LOADING,UNLOADING) values(@p0,@p1,'120','250','2.50','2.00')", from, to);
            // The vehicle numbers end with the tag's last four characters, the end of its time
            // stamp, so they differ from run to run.
            InsertGatePass(challans[0], day, "UP20T" + tag.Substring(tag.Length - 4), "OWNER " + tag, from, to, "WHEAT", "50", "400", "20.00", "0");
            InsertGatePass(challans[1], day, "UP21T" + tag.Substring(tag.Length - 4), "OWNER " + tag, from, to, "WHEAT", "50", "200", "10.00", "0");
            try
            {
                // Everything that touches forms runs inside Ui.Run; the database cleanup in the
                // outer finally runs after the forms are closed.
                Ui.Run(() =>
                {
                    // The answerer replies to each box through Answer; its finally writes every
                    // text shown to the test output, even when an assertion throws.
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(Answer))
                    try
                    {
                        LOGIN login;
                        CHALLAN f = Open<CHALLAN>(out login, l => l.btnCHALLAN);
                        DataGridView grid = Get<DataGridView>(f, "dgvCHALLAN");
                        // Read before any line goes in, because the number shown on opening in NEW
                        // is the one the save uses.
                        string billNo = Box(f, "txtBILLNO").Text;
                        Assert.StartsWith("TB-", billNo);

                        // NEW: two challans, each pulled from its gate pass and priced from the route.
                        foreach (string challan in challans)
                        {
                            // Typing a challan and leaving the box pulls in its gate pass, which
                            // is why FROM already matches the seeded route start.
                            TypeInto(f, "txtCHALLANNO", challan);
                            Assert.Equal(from, Box(f, "txtFROM").Text);
                            // Each following box's Leave is raised in order, so the screen fills
                            // and prices the boxes as Tab would; ADD then moves the line to the
                            // grid.
                            foreach (string box in new[] { "txtTO", "txtBAG", "txtFAMOUNT", "txtLOADING", "txtUNLOADING", "txtFAIR" })
                            {
                                Leave(Box(f, box));
                            }
                            Ui.Click(Get<Button>(f, "btnADD"));
                        }
                        Assert.Equal(2, grid.Rows.Count);
                        // Column 10 shows the line's loading amount and column 14 its gross
                        // amount.
                        Assert.Equal("1000.00", Cell(grid, 0, 10));
                        Assert.Equal("6800.00", Cell(grid, 0, 14));
                        Assert.Equal("3400.00", Cell(grid, 1, 14));
                        Assert.Equal("10200.00", Box(f, "txtGTOTAL").Text);
                        // TDS is worked out on the grand total: 10200.00 × 2 / 100 = 204.00.
                        TypeInto(f, "txtTDSPER", "2");
                        Assert.Equal("204.00", Box(f, "txtTDSAMT").Text);
                        Box(f, "txtCONSIGNOR").Text = "CONSIGNOR " + tag;
                        Box(f, "txtCONSIGNEE").Text = "CONSIGNEE " + tag;
                        Ui.Click(Get<Button>(f, "btnSAVE"));

                        // Filtered by bill, session and the TBILL entry type and ordered by
                        // challan, so row 0 is challan A.
                        DataTable rows = Rows("select CHALLANNO,BAG,MT,KM,FAMOUNT,LOADING,UNLOADING,FAIR,GAMOUNT,TDSPER,TDSAMT,TAMOUNT,CONSIGNOR from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1 and ENTRYTYPE='TBILL' order by CHALLANNO", billNo, Session);
                        Assert.Equal(2, rows.Rows.Count);
                        // TDS is also stored per row: 2% of 6800.00 is 136.00, leaving 6800.00 −
                        // 136.00 = 6664.00.
                        Assert.Equal(new object[] { challans[0], "400", "20.00", "120", "250", "1000.00", "800.00", "5000.00", "6800.00", "2", "136.00", "6664.00", "CONSIGNOR " + tag }, rows.Rows[0].ItemArray);
                        Assert.Equal("3400.00", rows.Rows[1]["GAMOUNT"]);
                        // Saving marks both gate passes as billed.
                        Assert.Equal(new[] { "Y", "Y" }, GatePassBills(challans));
                        Assert.NotEqual(billNo, Box(f, "txtBILLNO").Text); // the counter moved on
                        // Print? No: the viewer shows the saved bill.
                        CHALLANFORM_shows(2);

                        // MODIFY: loading the bill fills the grid and the totals, so TDS% can be left.
                        ComboBox operation = Get<ComboBox>(f, "cmbOPERATION");
                        // Choosing MODIFY unlocks the bill number box; setting its text then loads
                        // the saved bill into the grid and totals.
                        operation.SelectedItem = "MODIFY";
                        Assert.True(Box(f, "txtBILLNO").Enabled);
                        Box(f, "txtBILLNO").Text = billNo;
                        Assert.Equal(2, grid.Rows.Count);
                        Assert.Equal("2", Box(f, "txtNCHALLAN").Text);
                        Assert.Equal("10200.00", Box(f, "txtGTOTAL").Text);
                        Assert.Equal("CONSIGNEE " + tag, Box(f, "txtCONSIGNEE").Text);
                        // 1% of 10200.00 is 102.00, and 10200.00 − 102.00 = 10098.00.
                        TypeInto(f, "txtTDSPER", "1");
                        Assert.Equal("102.00", Box(f, "txtTDSAMT").Text);
                        Assert.Equal("10098.00", Box(f, "txtTAMOUNT").Text);

                        // Row header, Modify: the per-bag rates go to the rate boxes, the amounts stay.
                        ClickRowHeader(grid, 0);
                        // The header click raises the Modify question, which Answer meets with
                        // Yes, and fills the line boxes from row 0.
                        Assert.Equal(challans[0], Box(f, "txtCHALLANNO").Text);
                        Assert.Equal("2.50", Box(f, "txtPLOADING").Text);
                        Assert.Equal("2.00", Box(f, "txtPUNLOADING").Text);
                        Assert.Equal("1000.00", Box(f, "txtLOADING").Text);
                        Assert.Equal("800.00", Box(f, "txtUNLOADING").Text);
                        // Re-adding the line from the unchanged per-bag rate keeps its loading at
                        // 400 × 2.50 = 1000.00.
                        Ui.Click(Get<Button>(f, "btnADD"));
                        Assert.Equal("1000.00", Cell(grid, 0, 10));
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        rows = Rows("select LOADING,UNLOADING,GAMOUNT,TDSPER,TDSAMT from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1 and ENTRYTYPE='TBILL' and CHALLANNO=@p2", billNo, Session, challans[0]);
                        // After this save the row holds the new TDS rate: 1% of 6800.00 = 68.00.
                        Assert.Equal(new object[] { "1000.00", "800.00", "6800.00", "1", "68.00" }, rows.Rows[0].ItemArray);

                        // DELETE: the bill is loaded again and deleted; its gate passes are free again.
                        Box(f, "txtBILLNO").Text = billNo;
                        Assert.Equal(2, grid.Rows.Count);
                        Ui.Click(Get<Button>(f, "btnDELETE"));
                        Assert.Equal(0, Rows("select BILLNO from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1", billNo, Session).Rows.Count);
                        // Deleting the bill sets both gate passes back to not billed.
                        Assert.Equal(new[] { "N", "N" }, GatePassBills(challans));

                        // No error box.
                        Assert.Equal(new[] { "RECORD SAVED SUCCESSFULLY", "PRINT", "Modify", "RECORD UPDATED SUCCESSFULLY", "PRINT", "BILL NO. DELETED SUCCESSFULLY" },
                            boxes.Texts.Select(t => t.Contains("PRINT") ? "PRINT" : t.Contains("Modify") ? "Modify" : t).ToArray());
                    }
                    finally
                    {
                        // Runs whether or not the steps passed, so the log holds every box up to a
                        // failure.
                        foreach (string text in boxes.Texts)
                        {
                            output.WriteLine("message box: " + text);
                        }
                    }
                });
            }
            finally
            {
                // Forms close first; then the challans and gate passes go by tag prefix, and the
                // route by its start.
                Ui.Run(() => Ui.CloseAllForms());
                Exec("delete from TELRONO_CHALLAN where CHALLANNO like @p0", tag + "%");
                Exec("delete from TELRONO_GATEPASS where ChallanNo like @p0", tag + "%");
                Exec("delete from TELRONO_ROUTE where FROMLOCATION=@p0", from);
            }
        }

        /// <summary>
        /// One challan of 300 bags and 15.00 MT on a route of 180 per MT, 1.50 and 1.00 per bag.
        /// That gives fare 2700.00 + loading 450.00 + unloading 300.00 = 3450.00, and 1% TDS gives
        /// 34.50, for 3415.50 net.
        /// </summary>
        [Fact]
        public void CHALLAN_focus_leaves_the_empty_challan_box_for_TDS_and_SAVE_stores_the_bill()
        {
            string tag = NewTag("C7");
            string[] challans = SeedChallans(tag, 1);
            try
            {
                AsUser(output, Answer, boxes =>
                {
                    LOGIN login;
                    CHALLAN f = Open<CHALLAN>(out login, l => l.btnCHALLAN);
                    // TDS(%) typed before any line: there is no gross total to work it out from yet.
                    TypeInto(f, "txtTDSPER", "1");
                    // SaveNewBill also asserts that the focus can leave the emptied challan box
                    // for TDS(%) before the save.
                    string billNo = SaveNewBill(f, challans);
                    DataTable rows = Rows("select CHALLANNO,GAMOUNT,TDSAMT,TAMOUNT from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1 and ENTRYTYPE='TBILL'", billNo, Session);
                    Assert.Equal(new object[] { challans[0], "3450.00", "34.50", "3415.50" }, rows.Rows.Cast<DataRow>().Single().ItemArray);
                    // Only the save message and the print question appear, so TDS typed with no
                    // lines raised no error box.
                    Assert.Equal(new[] { "RECORD SAVED SUCCESSFULLY", "PRINT" }, boxes.Texts.Select(t => t.Contains("PRINT") ? "PRINT" : t).ToArray());
                });
            }
            finally
            {
                CleanChallans(tag);
            }
        }

        /// <summary>
        /// A bill is loaded in MODIFY, its one line opened by the row header and re-added by Tab
        /// and ADD; the stored row must keep the gate pass's vehicle owner.
        /// </summary>
        [Fact]
        public void CHALLAN_row_header_edit_and_ADD_keep_the_vehicle_owner_of_the_line()
        {
            string tag = NewTag("C6");
            string[] challans = SeedChallans(tag, 1);
            try
            {
                AsUser(output, Answer, boxes =>
                {
                    LOGIN login;
                    CHALLAN f = Open<CHALLAN>(out login, l => l.btnCHALLAN);
                    DataGridView grid = Get<DataGridView>(f, "dgvCHALLAN");
                    string billNo = SaveNewBill(f, challans);
                    Get<ComboBox>(f, "cmbOPERATION").SelectedItem = "MODIFY";
                    Box(f, "txtBILLNO").Text = billNo;

                    // Answer replies Yes to the Modify question, so the line goes back to the
                    // boxes with its owner.
                    ClickRowHeader(grid, 0);
                    Assert.Equal("KEDAR " + tag, Box(f, "txtVOWNER").Text);
                    // Tabbing to ADD raises Leave on each box passed, as a user's Tab does.
                    TabTo(f, "btnADD");
                    Ui.Click(Get<Button>(f, "btnADD"));
                    FocusOn(f, "btnSAVE");
                    Ui.Click(Get<Button>(f, "btnSAVE"));
                    DataTable rows = Rows("select VEHICLEOWNER,GAMOUNT from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1 and ENTRYTYPE='TBILL'", billNo, Session);
                    // Single() also requires the bill to still have just one stored row.
                    Assert.Equal(new object[] { "KEDAR " + tag, "3450.00" }, rows.Rows.Cast<DataRow>().Single().ItemArray);
                });
            }
            finally
            {
                CleanChallans(tag);
            }
        }

        /// <summary>
        /// One challan is billed first and the other added in MODIFY, together with a consignee and
        /// consignor that must reach both stored rows.
        /// </summary>
        [Fact]
        public void CHALLAN_MODIFY_stores_consignee_and_consignor_on_every_row_and_a_row_header_delete_frees_this_sessions_gate_pass_only()
        {
            string tag = NewTag("C5");
            string[] challans = SeedChallans(tag, 2);
            // The same challan number, billed, in another session.
            Exec("insert into TELRONO_GATEPASS(ChallanNo,Session,EntryType,ChallanBill) values(@p0,'2025-2026','GE','Y')", challans[0]);
            // Read by the answer function whenever the Modify question comes: Yes at first, then
            // No for the delete.
            string rowHeader = "Yes";
            try
            {
                // The lambda captures rowHeader, so changing it later changes the reply without a
                // new answerer.
                AsUser(output, t => t.Contains("Press Yes for Modify") ? rowHeader : Answer(t), boxes =>
                {
                    LOGIN login;
                    CHALLAN f = Open<CHALLAN>(out login, l => l.btnCHALLAN);
                    DataGridView grid = Get<DataGridView>(f, "dgvCHALLAN");
                    string billNo = SaveNewBill(f, new[] { challans[0] });
                    Get<ComboBox>(f, "cmbOPERATION").SelectedItem = "MODIFY";
                    Box(f, "txtBILLNO").Text = billNo;
                    Box(f, "txtCONSIGNEE").Text = "CONSIGNEE " + tag;
                    Box(f, "txtCONSIGNOR").Text = "CONSIGNOR " + tag;
                    // EnterLine clicks into the challan box, types, tabs on to ADD and clicks it.
                    EnterLine(f, "txtCHALLANNO", challans[1]);
                    FocusOn(f, "btnSAVE");
                    Ui.Click(Get<Button>(f, "btnSAVE"));
                    DataTable rows = Rows("select CHALLANNO,CONSIGNEE,CONSIGNOR from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1 and ENTRYTYPE='TBILL' order by CHALLANNO", billNo, Session);
                    // Each stored row is joined as challan,consignee,consignor and compared in
                    // challan order.
                    Assert.Equal(new[] { challans[0] + ",CONSIGNEE " + tag + ",CONSIGNOR " + tag, challans[1] + ",CONSIGNEE " + tag + ",CONSIGNOR " + tag },
                        rows.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)).ToArray());

                    // Row header, Delete: the stored row goes, and only this session's gate pass is unbilled.
                    Box(f, "txtBILLNO").Text = billNo;
                    // Answering No to the Modify question takes the delete branch.
                    rowHeader = "No";
                    // The row is found by the challan number in column 2 rather than by its
                    // position.
                    ClickRowHeader(grid, Enumerable.Range(0, grid.Rows.Count).Single(r => Cell(grid, r, 2) == challans[0]));
                    Assert.Equal(new[] { challans[1] }, Enumerable.Range(0, grid.Rows.Count).Select(r => Cell(grid, r, 2)).ToArray());
                    Assert.Equal("N", Rows("select ChallanBill from TELRONO_GATEPASS where ChallanNo=@p0 and Session=@p1", challans[0], Session).Rows[0][0]);
                    // The other session's row with the same challan number keeps Y.
                    Assert.Equal("Y", Rows("select ChallanBill from TELRONO_GATEPASS where ChallanNo=@p0 and Session='2025-2026'", challans[0]).Rows[0][0]);
                });
            }
            finally
            {
                CleanChallans(tag);
            }
        }

        /// <summary>
        /// After one bill is saved, its challan is refused on the next bill. A print that fails
        /// after a save still lets the bill counter move on.
        /// </summary>
        [Fact]
        public void CHALLAN_refuses_a_challan_of_another_bill_and_moves_the_counter_on_when_the_print_fails()
        {
            string tag = NewTag("C4");
            string[] challans = SeedChallans(tag, 2);
            // Read by the answer function: No opens the viewer for the first bill, and Yes later
            // sends the second bill to the printer.
            string print = "No";
            try
            {
                AsUser(output, t => t.Contains("PRINT OR SHOW") ? print : Answer(t), boxes =>
                {
                    LOGIN login;
                    CHALLAN f = Open<CHALLAN>(out login, l => l.btnCHALLAN);
                    DataGridView grid = Get<DataGridView>(f, "dgvCHALLAN");
                    string billNo = SaveNewBill(f, new[] { challans[0] });

                    // The next bill: the challan already billed is refused, and ADD then refuses the empty box.
                    TypeInto(f, "txtCHALLANNO", challans[0]);
                    // The refusal names the bill the challan already belongs to, and the box is
                    // cleared.
                    Assert.Equal("CHALLAN NO. ALREADY EXIST IN BILL NO.  -- " + billNo, boxes.Texts.Last());
                    Assert.Equal("", Box(f, "txtCHALLANNO").Text);
                    Ui.Click(Get<Button>(f, "btnADD"));
                    // ADD with the cleared box shows the empty-challan message and adds no line.
                    Assert.Equal("CHALLAN NO. SHOULDN'T EMPTY", boxes.Texts.Last());
                    Assert.Equal(0, grid.Rows.Count);

                    // Saved, then the print fails: the next bill gets the next number all the same.
                    print = "Yes";
                    string secondNo = null;
                    // With a file standing where the spool folder goes, printing fails after the
                    // save; the closure captures the bill number SaveNewBill returns.
                    WithPrinterFailing(() => secondNo = SaveNewBill(f, new[] { challans[1] }));
                    Assert.Contains("RECORD SAVED SUCCESSFULLY", boxes.Texts);
                    Assert.Equal(1, Rows("select BILLNO from TELRONO_CHALLAN where BILLNO=@p0 and SESSION=@p1 and ENTRYTYPE='TBILL'", secondNo, Session).Rows.Count);
                    // RESET shows a fresh bill number, so the counter moved past the saved bill
                    // despite the failed print.
                    Ui.Click(Get<Button>(f, "btnRESET"));
                    Assert.NotEqual(secondNo, Box(f, "txtBILLNO").Text);
                });
            }
            finally
            {
                CleanChallans(tag);
            }
        }

        /// <summary>A route, a particular of 50 kg a bag, and count gate passes of 300 bags on it, owned by "KEDAR tag".</summary>
        internal static string[] SeedChallans(string tag, int count)
        {
            // The route runs from tag-FROM to tag-TO: 75 km, 180 per MT, and loading 1.50 and
            // unloading 1.00 per bag.
            string from = tag + "-FROM";
            Exec("insert into TELRONO_ROUTE(FROMLOCATION,TOLOCATION,DISTANCE,FAIR,LOADING,UNLOADING) values(@p0,@p1,'75','180','1.50','1.00')", from, tag + "-TO");
            // The particular gives 50 kg a bag.
            Exec("insert into TELRONO_PARTICULAR(Particular,PBKG) values(@p0,'50')", tag + "MAIZE");
            // The challan numbers are tag+K1, tag+K2 and so on, which CleanChallans matches
            // through the tag prefix.
            string[] challans = Enumerable.Range(1, count).Select(i => tag + "K" + i).ToArray();
            foreach (string challan in challans)
            {
                // Each pass has 300 bags at 50 kg, so 15.00 MT, and no advance.
                InsertGatePass(challan, DateTime.Today, "MH12K" + tag.Substring(tag.Length - 4), "KEDAR " + tag, from, tag + "-TO", tag + "MAIZE", "50", "300", "15.00", "0");
            }
            return challans;
        }

        /// <summary>
        /// Removes the rows SeedChallans made and the bill rows made from its challans, matched by
        /// the tag; bill rows are matched by challan number.
        /// </summary>
        internal static void CleanChallans(string tag)
        {
            Exec("delete from TELRONO_CHALLAN where CHALLANNO like @p0", tag + "%");
            Exec("delete from TELRONO_GATEPASS where ChallanNo like @p0", tag + "%");
            Exec("delete from TELRONO_ROUTE where FROMLOCATION=@p0", tag + "-FROM");
            Exec("delete from TELRONO_PARTICULAR where Particular=@p0", tag + "MAIZE");
        }

        /// <summary>In NEW, enters the challans as a user does, TDS 1%, and saves: the bill number saved.</summary>
        internal static string SaveNewBill(CHALLAN f, string[] challans)
        {
            // Read before the lines go in, because the number shown in NEW is the one the save
            // uses.
            string billNo = Box(f, "txtBILLNO").Text;
            foreach (string challan in challans)
            {
                EnterLine(f, "txtCHALLANNO", challan);
            }
            // ADD leaves the focus in the emptied challan box, which the user leaves for TDS(%).
            Assert.True(Box(f, "txtCHALLANNO").Focused);
            // FocusOn raises the challan box's Leave while the box is empty; the next assertion
            // checks that the screen doesn't pull the focus back.
            FocusOn(f, "txtTDSPER");
            Assert.True(Box(f, "txtTDSPER").Focused, "the focus leaves the empty challan box");
            // Set without Leave, because moving the focus to SAVE raises it.
            Box(f, "txtTDSPER").Text = "1";
            FocusOn(f, "btnSAVE");
            // The caller's answer function handles the save and print boxes.
            Ui.Click(Get<Button>(f, "btnSAVE"));
            return billNo;
        }

        /// <summary>
        /// Each challan's ChallanBill flag in this session, Y or N, in the order given.
        /// </summary>
        private static string[] GatePassBills(string[] challans)
        {
            return challans.Select(c => Rows("select ChallanBill from TELRONO_GATEPASS where ChallanNo=@p0 and Session=@p1", c, Session).Rows[0][0].ToString()).ToArray();
        }

        /// <summary>The newest CHALLANFORM viewer holds the bill's rows.</summary>
        private static void CHALLANFORM_shows(int rows)
        {
            // Last() takes the most recently opened viewer, and the count skips the grid's new-row
            // placeholder.
            REPORT.CHALLANFORM viewer = Ui.OpenForms<REPORT.CHALLANFORM>().Last();
            Assert.Equal(rows, Get<CrystalReportViewer>(viewer, "crystalReportViewer1").RowsGrid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }
    }
}
