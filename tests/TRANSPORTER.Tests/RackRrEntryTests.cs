/*
 * Drives RACKRRENTRY from LOGIN to save a two-note rack RR entry, reload it in MODIFY and delete
 * it, checking the TELRONO_GATEPASS rows and the screen totals. It seeds the RR's stock and an
 * earlier entry that takes 600 of its bags, so the remaining-bag figures are known in advance.
 * Afterwards it deletes every gate-pass and stock row of the RR. Message boxes would be answered
 * OK, yet none is expected.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TRANSPORTER.Tests.DataEntryKit;

namespace TRANSPORTER.Tests
{
    /// <summary>The RACKRRENTRY job: a rack RR entry of two notes saved in NEW, loaded in MODIFY, deleted.</summary>
    public class RackRrEntryTests
    {
        [Fact]
        public void RACKRRENTRY_entry_is_saved_numbered_loaded_in_MODIFY_and_deleted()
        {
            string tag = NewTag("R9");
            string rr = "RR" + tag;
            // The RR's stock (txtRRNO_Leave reads it) and 600 of its bags in another entry.
            Exec("insert into TELRONO_STOCKENTRY(RRNo,Particular,BKG,BAG,MT,Session) values(@p0,'UREA','50','1000','50.00',@p1)", rr, Session);
            // An RE gate pass under a different entry number takes 600 bags, so this RR shows 1000
            // - 600 = 400.00 remaining.
            Exec("insert into TELRONO_GATEPASS(RREntryNo,RRNO,ChallanNo,BAG,EntryType,Session) values(@p0,@p1,@p0,'600','RE',@p2)", "X" + tag, rr, Session);
            try
            {
                Ui.Run(() =>
                {
                    using (MessageBoxAnswerer boxes = new MessageBoxAnswerer("OK"))
                    try
                    {
                        LOGIN login;
                        RACKRRENTRY f = Open<RACKRRENTRY>(out login, l => l.btnRACKRRENTRY);
                        DataGridView grid = Get<DataGridView>(f, "dgvRACKENTRY");
                        // The expected entry number is the RACKRR counter's prefix plus its
                        // Reference_No, read before anything is saved.
                        DataRow counter = Rows("select Prefix,Reference_No from TELRONO_TRANSACTION_TYPE where Transaction_Description='RACKRR' and Session=@p0", Session).Rows[0];
                        string prefix = counter["Prefix"].ToString(), no = counter["Reference_No"].ToString();
                        string number = prefix + no;
                        Assert.Equal(number, Box(f, "txtRACKRRENTRYNO").Text);

                        TypeInto(f, "txtRRNO", rr);
                        Assert.Equal("1000", Box(f, "txtTOTRRBAG").Text);
                        Assert.Equal("400.00", Box(f, "txtREMRRBAG").Text);
                        AddNote(f, tag + "A", "100", "75");
                        AddNote(f, tag + "B", "60", null);
                        Assert.Equal(2, grid.Rows.Count);
                        // 100 + 60 gives 160 bags; at 50 BKG that is 8000 kg, shown as 8.00 MT.
                        Assert.Equal("160.00", Box(f, "txtTOTBAG").Text);
                        Assert.Equal("8.00", Box(f, "txtTOTMT").Text);
                        Box(f, "txtREMARK").Text = "REMARK " + tag;
                        Ui.Click(Get<Button>(f, "btnSAVE"));

                        DataTable saved = Rows("select * from TELRONO_GATEPASS where RREntryNo=@p0 and Session=@p1 order by ChallanNo", number, Session);
                        Assert.Equal(2, saved.Rows.Count);
                        DataRow a = saved.Rows[0];
                        Assert.Equal(DateTime.Today, ((DateTime)a["DateChallan"]).Date);
                        // Each note becomes one gate-pass row carrying the shared remark and
                        // today's date. 100 bags at 50 BKG give 5.00 MT.
                        Assert.Equal(new object[] { tag + "A", rr, "UREA", "PARTY " + tag, "100", "5.00", "1500", "75", "RE", "REMARK " + tag },
                            new[] { "ChallanNo", "RRNO", "Particular", "PartyName", "BAG", "MT", "ADVAMOUNT", "OtherExpenses", "EntryType", "Remark" }.Select(c => a[c]));
                        // No other expenses were typed for note B, so that column is stored as an
                        // empty string.
                        Assert.Equal("", saved.Rows[1]["OtherExpenses"]);
                        // The counter moved on: the screen shows the next number and an empty grid.
                        Assert.Equal(prefix + (long.Parse(no) + 1).ToString(new string('0', no.Length)), Box(f, "txtRACKRRENTRYNO").Text);
                        Assert.Equal(0, grid.Rows.Count);

                        // The saved bags count against the RR in the next entry: 1000 - 600 - 160.
                        TypeInto(f, "txtRRNO", rr);
                        Assert.Equal("240.00", Box(f, "txtREMRRBAG").Text);

                        // MODIFY loads the entry into the grid, with its remark.
                        Get<ComboBox>(f, "cmbOPERATION").Text = "MODIFY";
                        TypeInto(f, "txtRACKRRENTRYNO", number);
                        Assert.Equal(2, grid.Rows.Count);
                        Assert.Equal("REMARK " + tag, Box(f, "txtREMARK").Text);
                        Assert.Equal("160.00", Box(f, "txtTOTBAG").Text);
                        Assert.Equal(tag + "A", Cell(grid, 0, 2));
                        Assert.Equal("PARTY " + tag, Cell(grid, 0, 4));
                        // Grid column 30 holds the note's other expenses.
                        Assert.Equal("75", Cell(grid, 0, 30));

                        Ui.Click(Get<Button>(f, "btnDELETE"));
                        // No gate-pass row of the entry number remains, so both notes are gone.
                        Assert.Equal(0, Rows("select RRNO from TELRONO_GATEPASS where RREntryNo=@p0 and Session=@p1", number, Session).Rows.Count);
                        Assert.Empty(boxes.Texts);
                    }
                    finally
                    {
                        Ui.CloseAllForms();
                    }
                });
            }
            finally
            {
                // Deleting by RRNO removes the seeded X row and any saved notes left behind if a
                // step failed before DELETE.
                Exec("delete from TELRONO_GATEPASS where RRNO=@p0", rr);
                Exec("delete from TELRONO_STOCKENTRY where RRNo=@p0", rr);
            }
        }

        /// <summary>Fills one note in tab order as a user does and presses ADD.</summary>
        private static void AddNote(RACKRRENTRY f, string challan, string bags, string otherExpenses)
        {
            // Dropping the last letter gives back the run's tag, so both notes share the vehicle
            // and the PARTY name that the saved-row check expects.
            string tag = challan.Substring(0, challan.Length - 1);
            TypeInto(f, "txtCHALLAN", challan);
            TypeInto(f, "txtPARTICULAR", "UREA");
            TypeInto(f, "txtVEHICLENO", "MP09" + tag);
            TypeInto(f, "txtPARTYNAME", "PARTY " + tag);
            TypeInto(f, "txtFROM", "RAKE POINT");
            TypeInto(f, "txtTO", "GODOWN");
            TypeInto(f, "txtBKG", "50");
            TypeInto(f, "txtBAG", bags);
            TypeInto(f, "txtADVANCEAMT", "1500");
            if (otherExpenses != null)
            {
                TypeInto(f, "txtOTHEREXPENSES", otherExpenses);
            }
            Ui.Click(Get<Button>(f, "btnADD"));
        }
    }
}
