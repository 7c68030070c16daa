using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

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

        /// <summary>Raises Click on a control that has no PerformClick (e.g. a PictureBox).</summary>
        public static void Click(Control c)
        {
            Raise(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>Makes the row current and clicks its row header.</summary>
        public static void ClickRowHeader(DataGridView grid, int row)
        {
            DataGridViewCell cell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            grid.CurrentCell = cell;
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            Raise(grid, "OnRowHeaderMouseClick", new DataGridViewCellMouseEventArgs(-1, row, 5, 5, mouse));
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
