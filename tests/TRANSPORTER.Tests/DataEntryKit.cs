using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

namespace TRANSPORTER.Tests
{
    /// <summary>
    /// What the data-entry tests (CHALLAN, GENERATEBILL, MARKETPAYMENT) do as a user: open a screen
    /// from LOGIN, type into its boxes, leave them, click row headers; and read or seed rows
    /// through SqlClient on the program's own connection string. Call the UI parts inside Ui.Run.
    /// </summary>
    internal static class DataEntryKit
    {
        /// <summary>The session the counters are seeded for (DATABASE/TRANSPORTER.sql).</summary>
        public const string Session = "2026-2027";

        /// <summary>A mark unique to this run, for challan, RR and location names.</summary>
        public static string NewTag(string prefix)
        {
            return prefix + DateTime.Now.ToString("MMddHHmmssfff");
        }

        /// <summary>Shows LOGIN, sets the session as a user does, and opens a screen with its button.</summary>
        public static T Open<T>(out LOGIN login, Func<LOGIN, Button> button) where T : Form
        {
            login = new LOGIN();
            login.Show();
            login.txtSESSION.Text = Session;
            Ui.Click(login.btnSETSESSION);
            Ui.Click(button(login));
            T screen = Ui.OpenForms<T>().Single();
            Assert.Same(login, screen.Owner);
            return screen;
        }

        /// <summary>Runs a user's steps on the UI thread with the screens' questions answered, writes the boxes shown to the test output, and closes every form.</summary>
        public static void AsUser(ITestOutputHelper output, Func<string, string> answer, Action<MessageBoxAnswerer> steps)
        {
            Ui.Run(() =>
            {
                using (MessageBoxAnswerer boxes = new MessageBoxAnswerer(answer))
                try
                {
                    steps(boxes);
                }
                finally
                {
                    foreach (string text in boxes.Texts)
                    {
                        output.WriteLine("message box: " + text);
                    }
                    Ui.CloseAllForms();
                }
            });
        }

        /// <summary>A control (or other field) of a screen by its designer name.</summary>
        public static T Get<T>(Form screen, string name)
        {
            return Ui.GetField<T>(screen, name);
        }

        public static TextBox Box(Form screen, string name)
        {
            return Ui.GetField<TextBox>(screen, name);
        }

        /// <summary>Types a text into a box (TextChanged runs) and leaves it (Leave runs).</summary>
        public static void TypeInto(Form screen, string box, string text)
        {
            TextBox t = Box(screen, box);
            t.Text = text;
            Leave(t);
        }

        /// <summary>Raises the control's Leave event, as moving the focus away does.</summary>
        public static void Leave(Control c)
        {
            Raise(c, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Moves the focus to a control of the shown screen, as a click or Tab does: the focused control's Leave runs.</summary>
        public static void FocusOn(Form screen, string name)
        {
            screen.Activate();
            Ui.GetField<Control>(screen, name).Focus();
            Application.DoEvents();
        }

        /// <summary>Presses Tab (the screens' Enter does the same) until the named control has the focus: each control left runs its Leave.</summary>
        public static void TabTo(Form screen, string name)
        {
            Control target = Ui.GetField<Control>(screen, name);
            for (int i = 0; i < 60 && !target.Focused; i++)
            {
                screen.SelectNextControl(screen.ActiveControl, true, true, true, true);
                Application.DoEvents();
            }
            Assert.True(target.Focused, "Tab reaches " + name);
        }

        /// <summary>Enters a grid line as a user does: clicks into the first box, types, tabs to each next box (name, text, ...) and on to ADD, and clicks it.</summary>
        public static void EnterLine(Form screen, params string[] boxesAndTexts)
        {
            FocusOn(screen, boxesAndTexts[0]);
            for (int i = 0; i < boxesAndTexts.Length; i += 2)
            {
                TabTo(screen, boxesAndTexts[i]);
                Box(screen, boxesAndTexts[i]).Text = boxesAndTexts[i + 1];
            }
            TabTo(screen, "btnADD");
            Ui.Click(Get<Button>(screen, "btnADD"));
        }

        /// <summary>Raises Click on a control that has no PerformClick (e.g. a PictureBox).</summary>
        public static void Click(Control c)
        {
            Raise(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>Clicks the row's header as the mouse does: the grid's MouseClick at a point of the header.</summary>
        public static void ClickRowHeader(DataGridView grid, int row)
        {
            System.Drawing.Rectangle shown = grid.GetRowDisplayRectangle(row, false);
            Raise(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, shown.X + 5, shown.Y + shown.Height / 2, 0));
        }

        /// <summary>Makes the cell current and clicks it.</summary>
        public static void ClickCell(DataGridView grid, int row, int column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>The shown text of a grid cell.</summary>
        public static string Cell(DataGridView grid, int row, int column)
        {
            object v = grid.Rows[row].Cells[column].FormattedValue;
            return v == null ? "" : v.ToString();
        }

        private static void Raise(Control c, string method, EventArgs e)
        {
            MethodInfo m = null;
            for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
            {
                m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { e.GetType() }, null);
            }
            if (m == null)
            {
                throw new MissingMethodException(c.GetType().FullName, method);
            }
            try
            {
                m.Invoke(c, new object[] { e });
            }
            catch (TargetInvocationException ex)
            {
                // A handler that throws (no try in it) reaches the test as its own exception.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>Runs the steps with printing failing: a file stands where the report stand-in's spool folder ("spool", the run folder's) must be.</summary>
        public static void WithPrinterFailing(Action steps)
        {
            string spool = System.IO.Path.GetFullPath("spool"), aside = spool + ".aside";
            bool had = System.IO.Directory.Exists(spool);
            if (had)
            {
                System.IO.Directory.Move(spool, aside);
            }
            System.IO.File.WriteAllText(spool, "");
            try
            {
                steps();
            }
            finally
            {
                System.IO.File.Delete(spool);
                if (had)
                {
                    System.IO.Directory.Move(aside, spool);
                }
            }
        }

        /// <summary>Answers the screens' questions: Modify on a row header, No to print (so the viewer opens), OK otherwise.</summary>
        public static string Answer(string text)
        {
            if (text.Contains("Press Yes for Modify"))
            {
                return "Yes";
            }
            if (text.Contains("PRINT"))
            {
                return "No";
            }
            return "OK";
        }

        private static SqlConnection Connect()
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            return new SqlConnection(dlac.SqlCon.ConnectionString);
        }

        private static SqlCommand Command(SqlConnection con, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, con);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>Runs a statement; its values are @p0, @p1, ...</summary>
        public static int Exec(string sql, params object[] args)
        {
            using (SqlConnection con = Connect())
            {
                con.Open();
                return Command(con, sql, args).ExecuteNonQuery();
            }
        }

        /// <summary>Reads rows; values as @p0, @p1, ...</summary>
        public static DataTable Rows(string sql, params object[] args)
        {
            using (SqlConnection con = Connect())
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(Command(con, sql, args)).Fill(dt);
                return dt;
            }
        }

        /// <summary>Seeds a gate pass (challan) of this session, as GATEPASS saves one: unpaid, unclaimed, not billed.</summary>
        public static void InsertGatePass(string challanNo, DateTime date, string vehicleNo, string owner, string from, string to, string particular, string bkg, string bag, string mt, string advance)
        {
            Exec("insert into TELRONO_GATEPASS(ChallanNo,DateChallan,RRNO,Particular,VehicleNo,FromLocation,ToLocation,BKG,BAG,MT,ADVAMOUNT,Status,UCLAIM,Session,EntryType,VehicleOwner,ChallanSubmit,ChallanBill) values(@p0,@p1,'',@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,'UnPaid','N',@p10,'GE',@p11,'N','N')",
                challanNo, date, particular, vehicleNo, from, to, bkg, bag, mt, advance, Session, owner);
        }
    }
}
