/*
 * Tests the report screens against rows that the Saved fixture writes once for the class, in
 * session 2090-2091. Saved seeds counters, stock and labour rows, then drives GATEPASS, CHALLAN,
 * MARKETPAYMENT and GENERATEBILL on a LOGIN it keeps open. Along the way it keeps the three
 * viewers those screens show and lists the spool files that appear. Each test calls Open to reset
 * LOGIN's criteria, apply its own and click a report button. It then compares the viewer's report
 * name, parameters and grid rows, which Rows joins with '|' and sorts ordinally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using TRANSPORTER.REPORT;
using Xunit;
using static TRANSPORTER.Tests.DataEntryKit;

namespace TRANSPORTER.Tests
{
    /// <summary>
    /// The report screens: the three viewers the data-entry screens open, their direct
    /// prints into the spool folder, and the ten reports started from LOGIN's REPORTS area. The
    /// rows come from the data-entry screens (GATEPASS, CHALLAN, MARKETPAYMENT, GENERATEBILL, saved
    /// once by the fixture in a session of their own) and, for the tables no screen writes (stock
    /// and labour entries), from the fixture's own inserts.
    /// </summary>
    public class ReportTests : IClassFixture<ReportTests.Saved>
    {
        /// <summary>
        /// Seed deletes every row of this session from the tables it lists, so any other test's
        /// data in this session would be lost.
        /// </summary>
        public const string Ssn = "2090-2091";
        /// <summary>
        /// RR number shared by gate pass GP9002, the seeded stock and labour rows, and the rack
        /// bill.
        /// </summary>
        public const string Rr = "RPTRR9001";
        /// <summary>
        /// xUnit builds one Saved for the whole class, so all tests read the same saved rows and
        /// the same open LOGIN.
        /// </summary>
        private readonly Saved saved;

        public ReportTests(Saved saved)
        {
            this.saved = saved;
        }

        [Fact]
        public void Data_entry_viewers_show_the_saved_rows_and_direct_prints_go_to_the_spool()
        {
            // Viewer properties are read inside Ui.Run, like every form access in this class.
            Ui.Run(() =>
            {
                CrystalReportViewer v = saved.ChallanView;
                Assert.Equal("TBILLREPORT", v.ShownReportName);
                Assert.Equal("TRANSPORTER", v.ShownParameters["FIRM"]);
                Assert.Equal("TRANSPORTATION BILL", v.ShownParameters["TBILLTEXT"]);
                Assert.Equal(new[] { "TB-00001|GP9001|RJ90A1001" }, Rows(v, "BILLNO", "CHALLANNO", "VEHICLENO"));

                v = saved.BillView;
                Assert.Equal("RACKBILL", v.ShownReportName);
                Assert.Equal("TRANSPORTER", v.ShownParameters["FIRM"]);
                Assert.Equal("RACK BILL", v.ShownParameters["RBILLTEXT"]);
                Assert.Equal(new[] { "RB-00001|" + Rr + "|BARAN|1600.00" }, Rows(v, "BILLNO", "RRNO", "TOLOCATION", "GAMOUNT"));

                v = saved.PaymentView;
                Assert.Equal("MKTPMTPRINT", v.ShownReportName);
                Assert.Equal("TRANSPORTER", v.ShownParameters["FIRM"]);
                Assert.Equal(new[] { "MP-00001|GP9002|880.00|Paid" }, Rows(v, "MPNO", "CHALLANNO", "GROSSAMT", "STATUS"));
            });

            foreach (KeyValuePair<string, string> p in new Dictionary<string, string>
            {
                { "TBILLREPORT", "TB-00001" }, { "RACKBILL", "RB-00001" }, { "MKTPMTPRINT", "MP-00001" },
            })
            {
                // SingleOrDefault throws if two spooled files end in the same report name, so a
                // report printed twice fails here.
                string file = saved.Spooled.SingleOrDefault(f => f.EndsWith("-" + p.Key + ".txt"));
                Assert.True(file != null, p.Key + " was not spooled: " + string.Join(", ", saved.Spooled));
                string text = File.ReadAllText(file);
                Assert.Contains("FIRM: TRANSPORTER", text);
                Assert.Contains(p.Value, text);
                // Each print holds just the one saved row.
                Assert.Contains("(1 row)", text);
            }
        }

        [Fact]
        public void Gate_pass_reports_list_the_saved_gate_passes()
        {
            Ui.Run(() =>
            {
                // Submitted for billing (CHALLAN set ChallanBill), godown entries.
                CrystalReportViewer v = Open<CHALLANBILLFORM>(l => l.btnCHALLANBILLFORM, l => { l.cmbSTATUS.Text = "SC"; l.cmbENTRYTYPE.Text = "GODOWN ENTRY"; });
                Assert.Equal(new[] { "GP9001|BUNDI" }, Rows(v, "ChallanNo", "ToLocation"));
                // The dates in the header come from the June 2090 range that Open sets before each
                // report.
                Assert.Equal("SUBMIT CHALLAN DETAIL FROM 01 June 2090 TO 30 June 2090", v.ShownParameters["HEADER"]);
                // Not submitted, to one destination (TO) of RR type PCF.
                v = Open<CHALLANBILLFORM>(l => l.btnCHALLANBILLFORM, l => { l.cmbSTATUS.Text = "NSC"; l.txtTO.Text = "BARAN"; l.cmbRRTYPE.Text = "PCF"; });
                Assert.Equal(new[] { "GP9002|BARAN" }, Rows(v, "ChallanNo", "ToLocation"));

                v = Open<CHALLANSUBMITFORM>(l => l.btnCHALLANSUBMITFORM, l => l.cmbSTATUS.Text = "NSC");
                Assert.Equal(new[] { "GP9001", "GP9002" }, Rows(v, "ChallanNo"));
                Assert.Equal("NON SUBMIT CHALLAN DETAIL FROM 01 June 2090 TO 30 June 2090", v.ShownParameters["HEADER"]);

                v = Open<RECEIVEDUNRECEIVEDCHALLANFORM>(l => l.btnRECEIVEDUNRECEIVEDCHALLANFORM, l => { l.cmbENTRYTYPE.Text = "GODOWN ENTRY"; l.cmbSTATUS.Text = "Received"; });
                // The criterion is typed as GODOWN ENTRY, but the row and header carry GE.
                Assert.Equal(new[] { "GP9001|GE|Received" }, Rows(v, "ChallanNo", "EntryType", "ChallanStatus"));
                Assert.Equal("GE Received CHALLAN FROM 01 June 2090 TO 30 June 2090", v.ShownParameters["HEADER"]);

                v = Open<ENTRYFORM>(l => l.btnENTRYFORM, l => { l.cmbSEARCHBY.Text = "VEHICLE"; l.txtFROM.Text = "RJ90A1001"; l.txtTO.Text = "RJ90A1002"; });
                // The vehicle range RJ90A1001 to RJ90A1002 takes in both gate passes, one godown
                // entry and one rack entry.
                Assert.Equal(new[] { "GP9001|GE", "GP9002|RE" }, Rows(v, "ChallanNo", "EntryType"));
                v = Open<ENTRYFORM>(l => l.btnENTRYFORM, l => { l.cmbSEARCHBY.Text = "DATE"; l.cmbENTRYTYPE.Text = "RACK ENTRY"; });
                // Only GP9002 was saved as a rack entry with an RR number.
                Assert.Equal(new[] { "GP9002|" + Rr }, Rows(v, "ChallanNo", "RRNO"));
            });
        }

        [Fact]
        public void Bill_and_payment_reports_list_the_saved_bills_and_payments()
        {
            Ui.Run(() =>
            {
                CrystalReportViewer v = Open<TIOREPORT>(l => l.btnTIOREPORT, l => l.cmbENTRYTYPE.Text = "TBILL");
                Assert.Equal(new[] { "TB-00001|GP9001|TBILL" }, Rows(v, "BILLNO", "CHALLANNO", "ENTRYTYPE"));
                Assert.Equal("TRANSPORTATION BILL DETAIL FROM 01 June 2090 TO 30 June 2090", v.ShownParameters["HEADER"]);

                v = Open<TRANSPORTATIONFORM>(l => l.btnTRANSPORTATIONFORM, l => { l.cmbSEARCHBY.Text = "VEHICLE"; l.cmbENTRYTYPE.Text = "TBILL"; l.txtFROM.Text = "RJ90A1001"; l.txtTO.Text = "RJ90A1001"; });
                Assert.Equal(new[] { "TB-00001|GP9001|OWNER ONE" }, Rows(v, "BILLNO", "CHALLANNO", "VEHICLEOWNER"));
                Assert.Equal("TRANSPORTER", v.ShownParameters["FIRM"]);
                // Without date, by bill number.
                v = Open<TRANSPORTATIONFORM>(l => l.btnTRANSPORTATIONFORM, l => { l.chkWOD.Checked = true; l.cmbSEARCHBY.Text = "CHALLAN"; l.txtFROM.Text = "TB-00001"; l.txtTO.Text = "TB-00001"; l.dtpFROM.Value = new DateTime(2089, 1, 1); });
                Assert.Equal(new[] { "TB-00001|GP9001|OWNER ONE" }, Rows(v, "BILLNO", "CHALLANNO", "VEHICLEOWNER"));

                v = Open<MKTPMTSAVEREPORT>(l => l.btnMKTPMTSAVEREPORT, l => { l.cmbSEARCHBY.Text = "MPW"; l.txtFROM.Text = "RJ90A1002"; l.txtTO.Text = "RJ90A1002"; });
                Assert.Equal(new[] { "MP-00001|GP9002|880.00" }, Rows(v, "MPNO", "CHALLANNO", "GROSSAMT"));
                Assert.Equal("MARKET PAYMENT FROM RJ90A1002 TO RJ90A1002 FROM DATE 01 June 2090 TO DATE 30 June 2090", v.ShownParameters["HEADER"]);
                // Gate-pass payment status: MARKETPAYMENT marked GP9002 Paid.
                v = Open<MKTPMTSAVEREPORT>(l => l.btnMKTPMTSAVEREPORT, l => { l.cmbSEARCHBY.Text = "VEHICLE"; l.cmbSTATUS.Text = "Paid"; });
                // VEHICLE with a status opens a different report from the MPW search above, which
                // is why the report name is checked.
                Assert.Equal("GPPMTSAVEREPORT", v.ShownReportName);
                Assert.Equal(new[] { "GP9002|Paid|880.00" }, Rows(v, "ChallanNo", "STATUS", "CHGROSSAMT"));
            });
        }

        [Fact]
        public void Stock_and_labour_reports_list_the_inserted_entries_with_their_subreports()
        {
            Ui.Run(() =>
            {
                CrystalReportViewer v = Open<RACKRRENTRYFORM>(l => l.btnRACKRRENTRYFORM, l => { l.cmbSEARCHBY.Text = "RR WISE"; l.txtFROM.Text = Rr; l.txtTO.Text = Rr; });
                Assert.Equal("RACKRRENTRYREPORT", v.ShownReportName);
                Assert.Equal(new[] { Rr + "|GP9002|RJ90A1002" }, Rows(v, "RRNo", "ChallanNo", "VehicleNo"));
                // The one subreport lists the same gate pass as the main grid.
                Assert.Equal(new[] { Rr + "|GP9002|RJ90A1002" }, Rows(v.SubreportGrids.Single(), "RRNo", "ChallanNo", "VehicleNo"));
                Assert.Equal("RACK RR STOCK DETAIL FROM " + Rr + " TO " + Rr, v.ShownParameters["HEADER"]);

                v = Open<RRLABOURENTRYFORM>(l => l.btnRRLABOURENTRYFORM, l => { l.txtFROM.Text = Rr; l.txtTO.Text = Rr; });
                Assert.Equal(new[] { Rr + "|LABOUR A|KOTA RAKE" }, Rows(v, "RRNo", "LLABOURNAME", "LLOCATION"));
                // The labour subreport has exactly one row: the single RRLABOURLOAD row Seed
                // inserts.
                Assert.Single(Rows(v.SubreportGrids.Single(), "LRRNO"));
                Assert.Equal("TRANSPORTER", v.ShownParameters["FIRM"]);

                v = Open<SEFORM>(l => l.btnSEFORM, l => { l.cmbSEARCHBY.Text = "RR"; l.txtFROM.Text = Rr; l.txtTO.Text = Rr; });
                Assert.Equal(new[] { Rr + "|UREA|200" }, Rows(v, "RRNo", "Particular", "BAG"));
                // The DATE search uses Open's June range, which holds Seed's stock date of 9 June
                // 2090.
                v = Open<SEFORM>(l => l.btnSEFORM, l => l.cmbSEARCHBY.Text = "DATE");
                Assert.Equal(new[] { Rr }, Rows(v, "RRNo"));
                Assert.Equal("TRANSPORTER", v.ShownParameters["FIRM"]);
            });
        }

        [Fact]
        public void Every_report_shows_an_empty_report_for_a_range_that_matches_nothing()
        {
            Ui.Run(() =>
            {
                // Every saved or seeded row is dated June 2090 and none is numbered NONE, so these
                // criteria match nothing.
                Action<LOGIN> nothing = l => { l.dtpFROM.Value = l.dtpTO.Value = new DateTime(2089, 1, 1); l.txtFROM.Text = l.txtTO.Text = "NONE"; };
                var reports = new List<Func<CrystalReportViewer>>
                {
                    () => Open<CHALLANBILLFORM>(l => l.btnCHALLANBILLFORM, nothing),
                    () => Open<CHALLANSUBMITFORM>(l => l.btnCHALLANSUBMITFORM, nothing),
                    () => Open<MKTPMTSAVEREPORT>(l => l.btnMKTPMTSAVEREPORT, l => { nothing(l); l.cmbSEARCHBY.Text = "MPW"; }),
                    () => Open<RACKRRENTRYFORM>(l => l.btnRACKRRENTRYFORM, l => { nothing(l); l.cmbSEARCHBY.Text = "RR WISE"; }),
                    () => Open<RECEIVEDUNRECEIVEDCHALLANFORM>(l => l.btnRECEIVEDUNRECEIVEDCHALLANFORM, l => { nothing(l); l.cmbSTATUS.Text = "Received"; }),
                    () => Open<RRLABOURENTRYFORM>(l => l.btnRRLABOURENTRYFORM, nothing),
                    () => Open<SEFORM>(l => l.btnSEFORM, l => { nothing(l); l.cmbSEARCHBY.Text = "RR"; }),
                    () => Open<TIOREPORT>(l => l.btnTIOREPORT, nothing),
                    () => Open<TRANSPORTATIONFORM>(l => l.btnTRANSPORTATIONFORM, nothing),
                    () => Open<ENTRYFORM>(l => l.btnENTRYFORM, nothing),
                };
                foreach (Func<CrystalReportViewer> open in reports)
                {
                    CrystalReportViewer v = open();
                    // An empty result still loads a named report and its FIRM parameter.
                    Assert.False(string.IsNullOrEmpty(v.ShownReportName));
                    Assert.Equal("TRANSPORTER", v.ShownParameters["FIRM"]);
                    Assert.Equal(0, v.RowsGrid.Rows.Count);
                }
            });
        }

        /// <summary>
        /// On LOGIN (session 2090-2091): resets the criteria to the June 2090 range, lets the test
        /// type its criteria, clicks the report's button and returns the viewer of the report it
        /// opened. No message box may appear.
        /// </summary>
        private CrystalReportViewer Open<T>(Func<LOGIN, Button> button, Action<LOGIN> criteria) where T : Form
        {
            // LOGIN is shared by all tests, so every criterion is reset here before the test's own
            // criteria are applied, and nothing carries over from an earlier call.
            LOGIN l = saved.Login;
            l.txtFROM.Text = l.txtTO.Text = "";
            l.dtpFROM.Value = new DateTime(2090, 6, 1);
            l.dtpTO.Value = new DateTime(2090, 6, 30);
            l.chkWOD.Checked = false;
            l.cmbRRTYPE.Text = "";
            l.cmbENTRYTYPE.Text = l.cmbSTATUS.Text = "ALL";
            l.cmbSEARCHBY.Text = "VEHICLE";
            criteria(l);
            // Closes report forms of the same type left by earlier calls, so the Single below
            // finds only the new one.
            foreach (T old in Ui.OpenForms<T>())
            {
                old.Close();
            }
            // Any box is answered OK and its text recorded, so the assertion below can name what
            // appeared.
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer("OK"))
            {
                Ui.Click(button(l));
                // Gives the message loop 100 ms after the click so the report form and any box it
                // raises come up before the checks.
                Ui.Pump(TimeSpan.FromMilliseconds(100));
                Assert.Empty(boxes.Texts);
            }
            T report = Ui.OpenForms<T>().Single();
            // The report form must be owned by LOGIN.
            Assert.Same(l, report.Owner);
            return Viewer(report);
        }

        private static CrystalReportViewer Viewer(Form report)
        {
            // Reads the form's crystalReportViewer1 field through Ui.GetField.
            return Ui.GetField<CrystalReportViewer>(report, "crystalReportViewer1");
        }

        /// <summary>The named columns of each grid row, joined by '|'.</summary>
        private static string[] Rows(CrystalReportViewer v, params string[] columns)
        {
            return Rows(v.RowsGrid, columns);
        }

        private static string[] Rows(DataGridView grid, params string[] columns)
        {
            // A missing column name makes r.Cells[c] throw, and a null cell becomes an empty
            // string. The ordinal sort means expected arrays must be listed in ordinal order, e.g.
            // "GP9001|GE" before "GP9002|RE".
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", columns.Select(c => Convert.ToString(r.Cells[c].Value))))
                .OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Saves the rows through the screens as a user does, once for the class: two gate passes
        /// (GATEPASS), a transportation bill (CHALLAN, shown when asked), a market payment
        /// (MARKETPAYMENT, printed when asked, then shown) and a rack bill (GENERATEBILL, shown when
        /// asked); then prints the bills from CHALLAN and GENERATEBILL. Keeps LOGIN open for the
        /// report tests.
        /// </summary>
        public sealed class Saved : IDisposable
        {
            /// <summary>
            /// The LOGIN every screen and report is opened from; Dispose closes it.
            /// </summary>
            public LOGIN Login;
            public CrystalReportViewer ChallanView, BillView, PaymentView;
            /// <summary>
            /// Empty until the constructor replaces it with the spool files that appeared while
            /// saving.
            /// </summary>
            public List<string> Spooled = new List<string>();
            /// <summary>
            /// Resolved against the current directory when the fixture is built.
            /// </summary>
            private readonly string spool = Path.GetFullPath("spool");
            /// <summary>
            /// Read by the box answerer for every "PRINT OR SHOW" question and set by ShowOrPrint;
            /// "No" shows the report.
            /// </summary>
            private string printOrShow = "No";

            public Saved()
            {
                Ui.Run(() =>
                {
                    Seed();
                    // Files already in the spool are noted so Spooled holds only this run's
                    // prints; the folder may not exist yet.
                    string[] before = Directory.Exists(spool) ? Directory.GetFiles(spool) : new string[0];
                    // "PRINT OR SHOW" is tested first, so that question gets printOrShow while a
                    // text with only "PRINT ?" gets "Yes"; every other box gets "OK".
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(t => t.Contains("PRINT OR SHOW") ? printOrShow : t.Contains("PRINT ?") ? "Yes" : "OK"))
                    {
                        try
                        {
                            Login = new LOGIN();
                            Login.Show();
                            // The session is set on LOGIN before any screen is opened from it.
                            Login.txtSESSION.Text = Ssn;
                            Ui.Click(Login.btnSETSESSION);
                            // Gate passes come first: CHALLAN and MARKETPAYMENT look up GP9001 and
                            // GP9002, as the vehicle-number assertions in those steps check.
                            SaveGatePasses();
                            SaveChallanBill();
                            SaveMarketPayment();
                            SaveRackBill();
                        }
                        catch (Exception e)
                        {
                            // Wraps the failure with every message box text seen, since a box
                            // answered OK can hide why a save did not happen.
                            throw new InvalidOperationException("saving failed; message boxes: " + string.Join(" / ", boxes.Texts), e);
                        }
                    }
                    // Only files that were not there before saving count as spooled.
                    Spooled = (Directory.Exists(spool) ? Directory.GetFiles(spool) : new string[0]).Except(before).ToList();
                });
            }

            /// <summary>Runs a step that asks "PRINT OR SHOW", answering it as given.</summary>
            private void ShowOrPrint(string answer, Action step)
            {
                // The answer stays set after the step, until the next ShowOrPrint call.
                printOrShow = answer;
                step();
            }

            private void SaveGatePasses()
            {
                Form gp = OpenScreen<GATEPASS>(Login.btnGATEPASS);
                // GP9001 is a received, unpaid godown entry of RR type IFFCO; the report tests
                // filter on these values.
                Get<RadioButton>(gp, "rbtnGENTRY").Checked = true;
                Fill(gp, "txtCHALLAN", "GP9001", "txtVEHICLENO", "RJ90A1001", "txtVOWNER", "OWNER ONE", "txtPARTICULAR", "UREA",
                    "txtFROM", "KOTA", "txtTO", "BUNDI", "txtBKG", "50", "txtBAG", "100", "txtMT", "5.00", "txtADAMT", "500",
                    "cmbSTATUS", "UnPaid", "cmbCHALLANSTATUS", "Received", "cmbRRTYPE", "IFFCO");
                // Both pass dates, 10 and 12 June 2090, fall inside the June range Open uses.
                Get<DateTimePicker>(gp, "dateCHALLAN").Value = new DateTime(2090, 6, 10);
                Ui.Click(Get<Button>(gp, "btnSAVE"));
                // GP9002 is an unreceived rack entry of RR type PCF carrying the RR number Rr.
                Get<RadioButton>(gp, "rbtnRENTRY").Checked = true;
                Fill(gp, "txtCHALLAN", "GP9002", "txtRRNO", Rr, "txtVEHICLENO", "RJ90A1002", "txtVOWNER", "OWNER TWO", "txtPARTICULAR", "UREA",
                    "txtFROM", "KOTA RAKE", "txtTO", "BARAN", "txtBKG", "50", "txtBAG", "80", "txtMT", "4.00", "txtADAMT", "100",
                    "cmbSTATUS", "UnPaid", "cmbCHALLANSTATUS", "UnReceived", "cmbRRTYPE", "PCF");
                Get<DateTimePicker>(gp, "dateCHALLAN").Value = new DateTime(2090, 6, 12);
                Ui.Click(Get<Button>(gp, "btnSAVE"));
                gp.Close();
            }

            private void SaveChallanBill()
            {
                Form ch = OpenScreen<CHALLAN>(Login.btnCHALLAN);
                // TB-00001 follows from Seed's TBILL counter: prefix TB- and reference 00001.
                Assert.Equal("TB-00001", Get<TextBox>(ch, "txtBILLNO").Text);
                Get<DateTimePicker>(ch, "dateCHALLANENTRY").Value = new DateTime(2090, 6, 15);
                TypeInto(ch, "txtCHALLANNO", "GP9001");
                // The vehicle number is filled in from gate pass GP9001 once its challan number is
                // typed.
                Assert.Equal("RJ90A1001", Box(ch, "txtVECHILENO").Text);
                Fill(ch, "txtFAMOUNT", "100", "txtFAIR", "500.00", "txtGAMOUNT", "500.00");
                Ui.Click(Get<Button>(ch, "btnADD"));
                TypeInto(ch, "txtTDSPER", "2");
                // Saved, then shown at the "PRINT OR SHOW" question.
                ShowOrPrint("No", () => Ui.Click(Get<Button>(ch, "btnSAVE")));
                // CHALLANFORM is the form that "No" at "PRINT OR SHOW" opens.
                ChallanView = Viewer(Ui.OpenForms<CHALLANFORM>().Single());
                // The saved bill printed: MODIFY, its number, PRINT, Yes.
                Get<ComboBox>(ch, "cmbOPERATION").Text = "MODIFY";
                Fill(ch, "txtBILLNO", "TB-00001");
                // Answering "Yes" prints to the spool instead of showing.
                ShowOrPrint("Yes", () => Get<ToolStripButton>(ch, "toolStripPrint").PerformClick());
                ch.Close();
            }

            private void SaveMarketPayment()
            {
                Form mp = OpenScreen<MARKETPAYMENT>(Login.btnMARKETPAYMENT);
                Assert.Equal("MP-00001", Get<TextBox>(mp, "txtMPNO").Text);
                Get<DateTimePicker>(mp, "dateMP").Value = new DateTime(2090, 6, 20);
                TypeInto(mp, "txtCHALLANNO", "GP9002");
                Assert.Equal("RJ90A1002", Box(mp, "txtVEHICLENO").Text);
                // Leaves the vehicle box once it has been checked, before the amounts are typed.
                Leave(Box(mp, "txtVEHICLENO"));
                TypeInto(mp, "txtFAIRAMT", "10");
                TypeInto(mp, "txtUNLOADAMT", "1");
                Fill(mp, "txtADVAMT", "100", "cmbSTATUS", "Paid");
                Get<DateTimePicker>(mp, "datePAYMENT").Value = new DateTime(2090, 6, 20);
                Ui.Click(Get<Button>(mp, "btnADD"));
                // Saved, and printed at the "DO YOU WANT TO PRINT ?" question.
                Ui.Click(Get<Button>(mp, "btnSAVE"));
                // The saved payment shown: MODIFY, its number, SHOW.
                Get<RadioButton>(mp, "rbtnMODIFY").Checked = true;
                Fill(mp, "txtMPNO", "MP-00001");
                Get<ToolStripMenuItem>(mp, "sHOWToolStripPrint").PerformClick();
                // The form opened by SHOW holds the viewer kept for the payment test.
                PaymentView = Viewer(Ui.OpenForms<MKTPAMTPRINTFORM>().Single());
                mp.Close();
            }

            private void SaveRackBill()
            {
                Form gb = OpenScreen<GENERATEBILL>(Login.btnGENERATEBILL);
                Assert.Equal("RB-00001", Get<TextBox>(gb, "txtBILLNO").Text);
                Get<DateTimePicker>(gb, "dateBILL").Value = new DateTime(2090, 6, 25);
                TypeInto(gb, "txtRRNO", Rr);
                // UREA comes from the stock row Seed inserts for Rr.
                Assert.Equal("UREA", Get<TextBox>(gb, "txtPARTICULAR").Text);
                Fill(gb, "txtFROM", "KOTA RAKE", "txtTO", "BARAN", "txtAMT", "160");
                Ui.Click(Get<Button>(gb, "btnADD"));
                TypeInto(gb, "txtTDSPER", "1");
                ShowOrPrint("No", () => Ui.Click(Get<Button>(gb, "btnSAVE")));
                // BILLFORM is the form the "No" answer opened.
                BillView = Viewer(Ui.OpenForms<BILLFORM>().Single());
                Get<ComboBox>(gb, "cmbOPERATION").Text = "MODIFY";
                Fill(gb, "txtBILLNO", "RB-00001");
                // Printed to the spool, as for the transportation bill.
                ShowOrPrint("Yes", () => Get<ToolStripButton>(gb, "toolStripPrint").PerformClick());
                gb.Close();
            }

            private Form OpenScreen<T>(Button button) where T : Form
            {
                Ui.Click(button);
                // Single fails unless exactly one form of type T is open after the click.
                return Ui.OpenForms<T>().Single();
            }

            /// <summary>Types each (box, text) pair into the form's boxes, in order.</summary>
            private static void Fill(Form f, params string[] pairs)
            {
                // Pairs are (control name, text); an odd count makes pairs[i + 1] run past the
                // end.
                for (int i = 0; i < pairs.Length; i += 2)
                {
                    // Control rather than TextBox, so combo boxes such as cmbSTATUS are set the
                    // same way.
                    Get<Control>(f, pairs[i]).Text = pairs[i + 1];
                }
            }

            /// <summary>
            /// Clears this class's session (2090-2091), gives it its own counters, and inserts
            /// the stock and labour entries for RR RPTRR9001 (no screen of this program writes them).
            /// </summary>
            private static void Seed()
            {
                // 9 June 2090, inside the June 2090 range the report tests use.
                DateTime d = new DateTime(2090, 6, 9);
                // TELRONO_TRANSACTION_TYPE is cleared too, so the counters re-inserted below are
                // the only ones for this session.
                foreach (string t in new[] { "TELRONO_GATEPASS", "TELRONO_CHALLAN", "PCSNP_GENERATEBILL", "TELRONO_MARKETPAYMENT", "TELRONO_STOCKENTRY", "TELRONO_RRLABOURENTRY", "TELRONO_TRANSACTION_TYPE" })
                {
                    Exec("delete from " + t + " where Session=@p0", Ssn);
                }
                // This table keys its session on LSESSION rather than Session.
                Exec("delete from TELRONO_RRLABOURLOAD where LSESSION=@p0", Ssn);
                // Three counters, TBILL as TB-, MPMT as MP- and BILL as RB-, each starting at
                // 00001, which gives the document numbers asserted in the tests.
                foreach (string[] c in new[] { new[] { "TBILL", "TB-" }, new[] { "MPMT", "MP-" }, new[] { "BILL", "RB-" } })
                {
                    Exec("insert into TELRONO_TRANSACTION_TYPE(Transaction_Description,Location,Session,Ref_Auto,Prefix,Reference_No) values(@p0,@p0,@p1,1,@p2,'00001')", c[0], Ssn, c[1]);
                }
                Exec("insert into TELRONO_STOCKENTRY(RRNo,DateRR,Particular,BKG,BAG,MT,WGNO,GBAG,DBAG,OBAG,Session) values(@p0,@p1,'UREA','50','200','10.00','42','195','3','2',@p2)", Rr, d, Ssn);
                Exec("insert into TELRONO_RRLABOURENTRY(RRNo,DateRR,Particular,BKG,BAG,MT,GBAG,DBAG,OBAG,WGNO,Session) values(@p0,@p1,'UREA','50','200','10.00','195','3','2','42',@p2)", Rr, d, Ssn);
                Exec("insert into TELRONO_RRLABOURLOAD(LRRNO,LLABOURNAME,LLOCATION,LWAGON,LRSWAGON,LWAGONTOTAL,LBAGLOAD,LRSBAG,LBAGTOTAL,LTYPE,LSESSION) values(@p0,'LABOUR A','KOTA RAKE','42','10','420','200','1','200','LOAD',@p1)", Rr, Ssn);
            }

            public void Dispose()
            {
                // Closes every open form, LOGIN and all viewers, after the class's tests.
                Ui.Run(() => Ui.CloseAllForms());
            }
        }
    }
}
