/*
 * Drives the GENERATEBILL screen from LOGIN through one rack bill's life, checking both what the
 * screen shows and the PCSNP_GENERATEBILL rows it writes. The test seeds a stock entry and two
 * routes under a tag unique to the run and runs every UI step inside one Ui.Run, with message
 * boxes answered by Answer. A finally block removes the seeded and saved rows whatever the
 * outcome. The steps depend on their order: the bill saved as NEW is the one loaded in MODIFY,
 * then rewritten as NEW on the same number, then deleted.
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
    /// <summary>The GENERATEBILL rack bill job: new (and shown), loaded and modified in MODIFY, deleted.</summary>
    public class GenerateBillTests
    {
        private readonly ITestOutputHelper output;

        public GenerateBillTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        [Fact]
        public void GENERATEBILL_rack_bill_is_saved_shown_loaded_in_MODIFY_modified_and_deleted()
        {
            // The tag makes the RR and location names unique to this run, so the cleanup can
            // delete by them without touching other data.
            string tag = NewTag("G9");
            string rr = "RR" + tag, from = tag + "-RAKE", to1 = tag + "-GODOWN1", to2 = tag + "-GODOWN2";
            // The RR's stock entry (no screen of this program writes one) and two routes with freight per MT.
            Exec("insert into TELRONO_STOCKENTRY(RRNo,DateRR,Particular,BKG,BAG,MT,Session) values(@p0,@p1,'WHEAT','50','1000','50.00',@p2)", rr, DateTime.Today, Session);
            // Both routes reuse @p0 as their from-location. The freight of 150 to the first godown
            // and 120 to the second feeds the amounts checked below.
            Exec("insert into TELRONO_ROUTE(FROMLOCATION,TOLOCATION,DISTANCE,FAIR,LOADING,UNLOADING) values(@p0,@p1,'80','150','0','0'),(@p0,@p2,'95','120','0','0')", from, to1, to2);
            try
            {
                Ui.Run(() =>
                {
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(Answer))
                    try
                    {
                        LOGIN login;
                        GENERATEBILL f = Open<GENERATEBILL>(out login, l => l.btnGENERATEBILL);
                        DataGridView grid = Get<DataGridView>(f, "dgvRACKBILL");
                        // The number is read before saving because SAVE moves the screen on to the
                        // next one.
                        string billNo = Box(f, "txtBILLNO").Text;
                        Assert.StartsWith("RB-", billNo);

                        // NEW: the RR brings its stock entry; two route lines; TDS 2%.
                        TypeInto(f, "txtRRNO", rr);
                        Assert.Equal("WHEAT", Box(f, "txtPARTICULAR").Text);
                        Assert.Equal("50", Box(f, "txtBKG").Text);
                        TypeInto(f, "txtTDSPER", "2"); // before any line: no gross amount to work it out from yet
                        AddLine(f, from, to1, "600", null);
                        AddLine(f, from, to2, "400", null);
                        Assert.Equal(2, grid.Rows.Count);
                        Assert.Equal("80", Cell(grid, 0, 6));
                        // 600 bags at 50 BKG make 30.00 MT, and 30 × 150 gives 4500.00. The
                        // 400-bag line makes 20.00 MT × 120 = 2400.00, so the gross is 6900.00.
                        Assert.Equal("4500.00", Cell(grid, 0, 8));
                        Assert.Equal("2400.00", Cell(grid, 1, 8));
                        Assert.Equal("6900.00", Box(f, "txtGAMT").Text);
                        // Typed again now that a gross exists: 2% of 6900.00 is 138.00, which
                        // leaves 6762.00.
                        TypeInto(f, "txtTDSPER", "2");
                        Assert.Equal("6762.00", Box(f, "txtTAMT").Text);
                        Ui.Click(Get<Button>(f, "btnSAVE"));

                        DataTable rows = Rows("select RRNO,PARTICULAR,FROMLOCATION,TOLOCATION,BKG,BAG,MT,DISTANCE,AMOUNT,GAMOUNT,TDSPER,TDSAMT,TAMOUNT from PCSNP_GENERATEBILL where BILLNO=@p0 and SESSION=@p1 order by TOLOCATION", billNo, Session);
                        Assert.Equal(2, rows.Rows.Count);
                        // Each grid line is stored as its own row carrying the bill's gross, TDS
                        // and net totals. The stored values compare equal to strings here, so
                        // these columns come back as text.
                        Assert.Equal(new object[] { rr, "WHEAT", from, to1, "50", "600", "30.00", "80", "150", "4500.00", "2", "138.00", "6762.00" }, rows.Rows[0].ItemArray);
                        Assert.Equal("2400.00", rows.Rows[1]["GAMOUNT"]);
                        Assert.NotEqual(billNo, Box(f, "txtBILLNO").Text); // the counter moved on
                        // Print? No: BILLFORM shows the bill (it reads the TELRONO_ names).
                        REPORT.BILLFORM viewer = Ui.OpenForms<REPORT.BILLFORM>().Last();
                        // The viewer's grid holds one row per bill line, not counting the new-row
                        // placeholder.
                        Assert.Equal(2, Get<CrystalReportViewer>(viewer, "crystalReportViewer1").RowsGrid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                        // MODIFY: the bill loads with its header and totals; a third line is added.
                        Get<ComboBox>(f, "cmbOPERATION").SelectedItem = "MODIFY";
                        // In MODIFY, setting the number alone loads the stored lines, the header
                        // and the totals.
                        Box(f, "txtBILLNO").Text = billNo;
                        Assert.Equal(2, grid.Rows.Count);
                        Assert.Equal(rr, Box(f, "txtRRNO").Text);
                        Assert.Equal("WHEAT", Box(f, "txtPARTICULAR").Text);
                        Assert.Equal("6900.00", Box(f, "txtGAMT").Text);
                        Assert.Equal("138.00", Box(f, "txtTDSAMT").Text);
                        Assert.Equal("6762.00", Box(f, "txtTAMT").Text);
                        // A 200-bag line with a typed freight of 160 makes 10.00 MT × 160 =
                        // 1600.00, which raises the gross to 8500.00.
                        AddLine(f, from, to1, "200", "160");
                        Assert.Equal(3, grid.Rows.Count);
                        Assert.Equal("8500.00", Box(f, "txtGAMT").Text);
                        TypeInto(f, "txtTDSPER", "2"); // ADD cleared the TDS boxes; SAVE wants them
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        rows = Rows("select AMOUNT,GAMOUNT,TDSAMT,TAMOUNT from PCSNP_GENERATEBILL where BILLNO=@p0 and SESSION=@p1 order by GAMOUNT", billNo, Session);
                        Assert.Equal(new[] { "1600.00", "2400.00", "4500.00" }, rows.Rows.Cast<DataRow>().Select(r => r["GAMOUNT"].ToString()).ToArray());
                        // Ordered by GAMOUNT, the new line comes first, and each row carries the
                        // updated totals: 2% of 8500.00 is 170.00, so the net is 8330.00.
                        Assert.Equal(new object[] { "160", "1600.00", "170.00", "8330.00" }, rows.Rows[0].ItemArray);

                        // NEW on a number that is stored already (another desk read the counter before this
                        // bill was saved): the grid's line replaces the stored ones.
                        Get<ComboBox>(f, "cmbOPERATION").SelectedItem = "NEW";
                        // Setting the BILL counter to this bill's number, without its RB- prefix,
                        // makes RESET offer the already stored number again.
                        Exec("update PCSNP_TRANSACTION_TYPE set Reference_No=@p0 where Transaction_Description='BILL' and Session=@p1", billNo.Substring("RB-".Length), Session);
                        Ui.Click(Get<Button>(f, "btnRESET"));
                        Assert.Equal(billNo, Box(f, "txtBILLNO").Text);
                        TypeInto(f, "txtRRNO", rr);
                        AddLine(f, from, to2, "100", null);
                        TypeInto(f, "txtTDSPER", "2");
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        rows = Rows("select TOLOCATION,BAG,GAMOUNT from PCSNP_GENERATEBILL where BILLNO=@p0 and SESSION=@p1", billNo, Session);
                        // Only the new 100-bag line remains: 5.00 MT × 120 = 600.00.
                        Assert.Equal(new object[] { to2, "100", "600.00" }, rows.Rows.Cast<DataRow>().Single().ItemArray);

                        // DELETE: loaded again and deleted.
                        Get<ComboBox>(f, "cmbOPERATION").SelectedItem = "MODIFY";
                        Box(f, "txtBILLNO").Text = billNo;
                        Assert.Equal(1, grid.Rows.Count);
                        Ui.Click(Get<Button>(f, "btnDELETE"));
                        // DELETE leaves no row of this bill number in the session.
                        Assert.Equal(0, Rows("select BILLNO from PCSNP_GENERATEBILL where BILLNO=@p0 and SESSION=@p1", billNo, Session).Rows.Count);

                        // Each of the three saves asks about printing, and the question is reduced
                        // to PRINT here. The third save reports UPDATED because its number was
                        // already stored.
                        Assert.Equal(new[] { "BILL SAVED SUCCESSFULLY", "PRINT", "BILL UPDATED SUCCESSFULLY", "PRINT", "BILL UPDATED SUCCESSFULLY", "PRINT", "BILL DELETED SUCCESSFULLY" },
                            boxes.Texts.Select(t => t.Contains("PRINT") ? "PRINT" : t).ToArray());
                    }
                    finally
                    {
                        // The boxes shown are written to the test output even when an assert has
                        // failed.
                        foreach (string text in boxes.Texts)
                        {
                            output.WriteLine("message box: " + text);
                        }
                    }
                });
            }
            finally
            {
                // Forms are closed on the UI thread first. Then the rows of this run's RR and
                // routes are deleted, whether or not the steps passed.
                Ui.Run(() => Ui.CloseAllForms());
                Exec("delete from PCSNP_GENERATEBILL where RRNO=@p0", rr);
                Exec("delete from TELRONO_STOCKENTRY where RRNo=@p0", rr);
                Exec("delete from TELRONO_ROUTE where FROMLOCATION=@p0", from);
            }
        }

        /// <summary>One route line as typed: from, to (the route fills KM and freight), bags; a freight typed over the route's when given.</summary>
        private static void AddLine(Form f, string from, string to, string bags, string freight)
        {
            // Each box gets its Leave after typing. The freight box is typed only after the route
            // has filled it, so a given freight replaces the route's.
            TypeInto(f, "txtFROM", from);
            TypeInto(f, "txtTO", to);
            TypeInto(f, "txtBAG", bags);
            if (freight != null)
            {
                TypeInto(f, "txtAMT", freight);
            }
            Ui.Click(Get<Button>(f, "btnADD"));
        }
    }
}
