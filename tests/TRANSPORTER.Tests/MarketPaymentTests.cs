/*
 * Exercises MARKETPAYMENT against gate passes seeded with InsertGatePass. The three cases are a
 * new payment and its modification, rates typed before any challan followed by a save whose print
 * fails, and a challan picked through the SEARCHMPCHALLAN screen. Each test seeds rows whose
 * challan numbers start with a fresh tag and drives the form on the UI thread. It then reads
 * TELRONO_GATEPASS and TELRONO_MARKETPAYMENT to check what was written. Message boxes are answered
 * by Answer, or by a wrapper that says Yes to the print prompt. Cleanup closes the forms first and
 * then deletes every row matching the tag prefix.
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
    /// <summary>The MARKETPAYMENT job (new, modify, search).</summary>
    public class MarketPaymentTests
    {
        private readonly ITestOutputHelper output;

        public MarketPaymentTests(ITestOutputHelper output)
        {
            this.output = output;
        }

        [Fact]
        public void MARKETPAYMENT_payment_is_saved_into_the_gate_pass_and_modified_keeping_its_advance()
        {
            string tag = NewTag("M9");
            string challan = tag + "P", vehicle = "MP" + tag;
            // The seeded pass has 100 bags and 5.00 MT, which agrees with 100 bags of 50 kg, and
            // an advance of 300; the 500 typed later replaces that advance.
            InsertGatePass(challan, DateTime.Today, vehicle, "OWNER " + tag, tag + "-FROM", tag + "-TO", "WHEAT", "50", "100", "5.00", "300");
            try
            {
                Ui.Run(() =>
                {
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(Answer))
                    try
                    {
                        LOGIN login;
                        MARKETPAYMENT f = Open<MARKETPAYMENT>(out login, l => l.btnMARKETPAYMENT);
                        DataGridView grid = Get<DataGridView>(f, "dgvMKTPMT");
                        string mpNo = Box(f, "txtMPNO").Text;
                        Assert.StartsWith("MP-", mpNo);

                        // NEW: the challan brings its gate pass; leaving it lists the vehicle's challans.
                        ListBox list = Get<ListBox>(f, "listCHALLANUP");
                        // The challan list starts empty and fills only when the challan box is
                        // left; its entries read as challan,status.
                        Assert.Equal(0, list.Items.Count);
                        TypeInto(f, "txtCHALLANNO", challan);
                        Assert.Equal(vehicle, Box(f, "txtVEHICLENO").Text);
                        Assert.Equal("OWNER " + tag, Box(f, "txtVOWNER").Text);
                        Assert.Equal("100", Box(f, "txtBAG").Text);
                        Assert.Equal(new[] { challan + ",UnPaid" }, list.Items.Cast<object>().Select(i => list.GetItemText(i)).ToArray());

                        TypeInto(f, "txtFAIRAMT", "12.50");
                        TypeInto(f, "txtUNLOADAMT", "2.00");
                        // Gross is fair value plus unloading value, each rate times the bags:
                        // 12.50 x 100 = 1250.00 and 2.00 x 100 = 200.00, together 1450.00, the
                        // same split stored below as CHFAIRVAL and CHUNLOADINGVAL.
                        Assert.Equal("1450.00", Box(f, "txtGROSSAMT").Text);
                        TypeInto(f, "txtADVAMT", "500");
                        Get<ComboBox>(f, "cmbSTATUS").SelectedItem = "Paid";
                        Ui.Click(Get<Button>(f, "btnADD"));
                        Assert.Equal(1, grid.Rows.Count);
                        // Column 12 of the grid holds the advance, formatted with two decimals.
                        Assert.Equal("500.00", Cell(grid, 0, 12));
                        Assert.Equal("1450.00", Box(f, "txtTOTAMT").Text);
                        Ui.Click(Get<Button>(f, "btnSAVE"));

                        DataTable gp = Rows("select CHFAIRAMT,CHFAIRVAL,CHUNLOADINGAMT,CHUNLOADINGVAL,CHGROSSAMT,CHADVANCEAMT,CHPMTDATE,Status from TELRONO_GATEPASS where ChallanNo=@p0 and Session=@p1", challan, Session);
                        // The payment is written back onto the gate pass row itself, along with
                        // today's payment date and the chosen status.
                        Assert.Equal(new object[] { "12.50", "1250.00", "2.00", "200.00", "1450.00", "500.00", DateTime.Today, "Paid" }, gp.Rows[0].ItemArray);
                        DataTable mp = Rows("select MPNO,CHALLANNO,VEHICLENO,VEHICLEOWNER,BAG,MT,GROSSAMT,ADVANCEAMT,STATUS from TELRONO_MARKETPAYMENT where CHALLANNO=@p0 and SESSION=@p1", challan, Session);
                        Assert.Equal(new object[] { mpNo, challan, vehicle, "OWNER " + tag, "100", "5.00", "1450.00", "500.00", "Paid" }, mp.Rows[0].ItemArray);
                        Assert.NotEqual(mpNo, Box(f, "txtMPNO").Text); // the counter moved on

                        // MODIFY: the payment loads; row header, Modify reloads every cell, the advance too.
                        Get<RadioButton>(f, "rbtnMODIFY").Checked = true;
                        Box(f, "txtMPNO").Text = mpNo;
                        Assert.Equal(1, grid.Rows.Count);
                        Assert.Equal(challan, Cell(grid, 0, 0));
                        // A row-header click loads that grid row back into the entry boxes,
                        // including the advance, which is how the modified row keeps it.
                        ClickRowHeader(grid, 0);
                        Assert.Equal(challan, Box(f, "txtCHALLANNO").Text);
                        Assert.Equal("500.00", Box(f, "txtADVAMT").Text);
                        TypeInto(f, "txtFAIRAMT", "13.00");
                        // 13.00 x 100 = 1300.00 plus the unchanged 200.00 for unloading gives
                        // 1500.00.
                        Assert.Equal("1500.00", Box(f, "txtGROSSAMT").Text);
                        Ui.Click(Get<Button>(f, "btnADD"));
                        // Adding in Modify replaces the loaded row instead of appending a second
                        // one.
                        Assert.Equal(1, grid.Rows.Count);
                        Ui.Click(Get<Button>(f, "btnSAVE"));

                        mp = Rows("select MPNO,FAIRAMT,GROSSAMT,ADVANCEAMT from TELRONO_MARKETPAYMENT where CHALLANNO=@p0 and SESSION=@p1", challan, Session);
                        // Single requires exactly one payment row for the challan, so the save
                        // updated the payment under the same MPNO instead of inserting another.
                        Assert.Equal(new object[] { mpNo, "13.00", "1500.00", "500.00" }, mp.Rows.Cast<DataRow>().Single().ItemArray);
                        gp = Rows("select CHGROSSAMT,CHADVANCEAMT from TELRONO_GATEPASS where ChallanNo=@p0 and Session=@p1", challan, Session);
                        Assert.Equal(new object[] { "1500.00", "500.00" }, gp.Rows[0].ItemArray);

                        // No error box. (After the MODIFY save the reset empties the MP no. while the focus
                        // leaves the challan box, whose Leave handler then asks for an MP no.: left out.)
                        Assert.Equal(new[] { "PRINT", "Modify", "PRINT" }, boxes.Texts.Where(t => t != "MARKET PAYMENT NO. SHOULDN'T EMPTY").Select(t => t.Contains("PRINT") ? "PRINT" : t.Contains("Modify") ? "Modify" : t).ToArray());
                    }
                    finally
                    {
                        // This runs in the finally, so the texts are logged even when an assert
                        // above fails.
                        foreach (string text in boxes.Texts)
                        {
                            output.WriteLine("message box: " + text);
                        }
                    }
                });
            }
            finally
            {
                // Forms close on the UI thread before the seeded rows are deleted; the LIKE on the
                // tag prefix removes the challan whatever suffix it carries.
                Ui.Run(() => Ui.CloseAllForms());
                Exec("delete from TELRONO_MARKETPAYMENT where CHALLANNO like @p0", tag + "%");
                Exec("delete from TELRONO_GATEPASS where ChallanNo like @p0", tag + "%");
            }
        }

        [Fact]
        public void MARKETPAYMENT_rates_left_before_a_challan_give_no_value_and_a_failed_print_still_moves_the_number_on()
        {
            string tag = NewTag("M8");
            string challan = tag + "P";
            InsertGatePass(challan, DateTime.Today, "MP" + tag, "OWNER " + tag, tag + "-FROM", tag + "-TO", "WHEAT", "50", "100", "5.00", "0");
            try
            {
                // Boxes containing "PRINT ?" are answered Yes so that the save goes on to print;
                // every other box goes to Answer.
                AsUser(output, t => t.Contains("PRINT ?") ? "Yes" : Answer(t), boxes =>
                {
                    LOGIN login;
                    MARKETPAYMENT f = Open<MARKETPAYMENT>(out login, l => l.btnMARKETPAYMENT);
                    string mpNo = Box(f, "txtMPNO").Text;
                    // Rates typed before any challan: the bag box is still empty.
                    TypeInto(f, "txtFAIRAMT", "12.50");
                    TypeInto(f, "txtUNLOADAMT", "2.00");
                    // With no challan chosen, the bag count is empty, so both values stay 0
                    // instead of raising an error.
                    Assert.Equal("0", Box(f, "txtFAIRVAL").Text);
                    Assert.Equal("0", Box(f, "txtUNLOADVAL").Text);
                    TypeInto(f, "txtCHALLANNO", challan);
                    // The rates are typed again after the challan so that the values use its 100
                    // bags, giving the 1450.00 gross worked out in the first test.
                    TypeInto(f, "txtFAIRAMT", "12.50");
                    TypeInto(f, "txtUNLOADAMT", "2.00");
                    Assert.Equal("1450.00", Box(f, "txtGROSSAMT").Text);
                    Ui.Click(Get<Button>(f, "btnADD"));

                    // Saved, then the print fails: the next payment gets the next number all the same.
                    WithPrinterFailing(() => Ui.Click(Get<Button>(f, "btnSAVE")));
                    Assert.Equal(mpNo, Rows("select MPNO from TELRONO_MARKETPAYMENT where CHALLANNO=@p0 and SESSION=@p1", challan, Session).Rows[0][0]);
                    Assert.NotEqual(mpNo, Box(f, "txtMPNO").Text);
                    Assert.NotEqual("", Box(f, "txtMPNO").Text);
                });
            }
            finally
            {
                Ui.Run(() => Ui.CloseAllForms());
                Exec("delete from TELRONO_MARKETPAYMENT where CHALLANNO like @p0", tag + "%");
                Exec("delete from TELRONO_GATEPASS where ChallanNo like @p0", tag + "%");
            }
        }

        [Fact]
        public void MARKETPAYMENT_search_screen_hands_the_chosen_challan_back_into_the_payment()
        {
            string tag = NewTag("S9");
            string vehicle = "SV" + tag;
            // Two passes for one vehicle, one from yesterday and one from today, differ in
            // destination, goods, bags and MT, so the row chosen in the search can be told apart.
            InsertGatePass(tag + "A", DateTime.Today.AddDays(-1), vehicle, "OWNER " + tag, tag + "-FROM", tag + "-TO", "WHEAT", "50", "100", "5.00", "250");
            InsertGatePass(tag + "B", DateTime.Today, vehicle, "OWNER " + tag, tag + "-FROM", tag + "-TO2", "RICE", "50", "80", "4.00", "300");
            try
            {
                Ui.Run(() =>
                {
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(Answer))
                    try
                    {
                        LOGIN login;
                        MARKETPAYMENT f = Open<MARKETPAYMENT>(out login, l => l.btnMARKETPAYMENT);
                        string mpNo = Box(f, "txtMPNO").Text;
                        Box(f, "txtSVNO").Text = vehicle;
                        Assert.Equal("OWNER " + tag, Box(f, "txtSVOWNER").Text);
                        Get<RadioButton>(f, "rbtnVEHNO").Checked = true;
                        // The range from two days ago to today covers both seeded dates.
                        Get<DateTimePicker>(f, "dateFROM").Value = DateTime.Today.AddDays(-2);
                        Get<DateTimePicker>(f, "dateTO").Value = DateTime.Today;
                        Click(Get<PictureBox>(f, "pbSEARCH"));

                        SEARCHMPCHALLAN search = Ui.OpenForms<SEARCHMPCHALLAN>().Single();
                        DataGridView found = Get<DataGridView>(search, "dgvSEARCHCHALLAN");
                        Assert.Equal(new[] { tag + "A", tag + "B" }, found.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue.ToString()).ToArray());
                        found.CurrentCell = found.Rows[1].Cells[0];
                        // Selecting a row closes the search screen and puts that challan into the
                        // payment grid.
                        Ui.Click(Get<Button>(search, "btnSELECT"));
                        Assert.Empty(Ui.OpenForms<SEARCHMPCHALLAN>());

                        DataGridView grid = Get<DataGridView>(f, "dgvMKTPMT");
                        Assert.Equal(1, grid.Rows.Count);
                        // The grid row holds B's data with no rates entered: 80 bags, 4.00 MT,
                        // zero fair value, unloading value and gross, the seeded advance of 300,
                        // today's date as dd MMMM yyyy, and UnPaid.
                        Assert.Equal(new[] { tag + "B", vehicle, "OWNER " + tag, tag + "-FROM", tag + "-TO2", "80", "4.00", "0", "0.00", "0", "0.00", "0.00", "300", DateTime.Today.ToString("dd MMMM yyyy"), "UnPaid" },
                            Enumerable.Range(0, 15).Select(c => Cell(grid, 0, c)).ToArray());
                        Ui.Click(Get<Button>(f, "btnSAVE"));
                        DataTable mp = Rows("select MPNO,CHALLANNO,ADVANCEAMT,STATUS from TELRONO_MARKETPAYMENT where CHALLANNO like @p0 and SESSION=@p1", tag + "%", Session);
                        // Single shows that only the chosen challan B was saved, with the seeded
                        // advance and the UnPaid status.
                        Assert.Equal(new object[] { mpNo, tag + "B", "300", "UnPaid" }, mp.Rows.Cast<DataRow>().Single().ItemArray);
                        Assert.Equal(new[] { "PRINT" }, boxes.Texts.Select(t => t.Contains("PRINT") ? "PRINT" : t).ToArray());
                    }
                    finally
                    {
                        foreach (string text in boxes.Texts)
                        {
                            output.WriteLine("message box: " + text);
                        }
                    }
                });
            }
            finally
            {
                Ui.Run(() => Ui.CloseAllForms());
                Exec("delete from TELRONO_MARKETPAYMENT where CHALLANNO like @p0", tag + "%");
                Exec("delete from TELRONO_GATEPASS where ChallanNo like @p0", tag + "%");
            }
        }
    }
}
