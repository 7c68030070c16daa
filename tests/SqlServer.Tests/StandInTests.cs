using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace SqlServer.Tests
{
    /// <summary>
    /// Mono's System.Data.SqlClient against the running stand-in (scripts/services.sh starts it),
    /// in the master database so the company database is left alone.
    /// </summary>
    public class StandInTests
    {
        static readonly string Cs = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "14330")
            + ";Initial Catalog=master;User ID=sa;Password=sa";

        static SqlConnection Open()
        {
            var con = new SqlConnection(Cs);
            // Only a SqlException is wrapped, with the original kept as InnerException; any other
            // failure passes through unchanged.
            try { con.Open(); }
            catch (SqlException e) { throw new InvalidOperationException("the SQL Server stand-in is not running (scripts/services.sh starts it): " + e.Message, e); }
            return con;
        }

        /// <summary>
        /// Each call builds a new command and returns ExecuteNonQuery's count of affected rows.
        /// </summary>
        static int Exec(SqlConnection con, string sql) => new SqlCommand(sql, con).ExecuteNonQuery();

        [Fact]
        public void BatchesParametersAndResultSets()
        {
            using (var con = Open())
            {
                Exec(con, "drop table if exists standin_rows");
                // A create table statement affects no rows, so the count is -1.
                Assert.Equal(-1, Exec(con, "create table standin_rows(Id int, Name nvarchar(50), Amt decimal(18,2), Dbl double, D datetime, Note text, B varbinary(20))"));
                // Both inserts run as one batch, and ExecuteNonQuery sums their counts: 1 + 1 = 2.
                Assert.Equal(2, Exec(con, "insert into standin_rows(Id,Name) values(1,'One'); insert into standin_rows(Id,Name) values(2,'Two')"));

                // Placeholders and parameter names differ in case (@NAME and @Name, @Id and @ID,
                // @dbl and @Dbl), so this insert succeeds only if names bind case-insensitively.
                var cmd = new SqlCommand("insert into standin_rows(Id,Name,Amt,Dbl,D,Note,B) values(@Id,@NAME,@Amt,@dbl,@D,@Note,@B)", con);
                cmd.Parameters.AddWithValue("@ID", 3);
                // The apostrophe, the backslash and the non-ASCII letter check that the value
                // reaches the table unchanged and is not spliced into the SQL text.
                cmd.Parameters.AddWithValue("@Name", "O'Brien \\ Müller");
                cmd.Parameters.AddWithValue("@Amt", 1234.56m);
                cmd.Parameters.AddWithValue("@Dbl", 2.5);
                cmd.Parameters.AddWithValue("@D", new DateTime(2024, 3, 15, 10, 20, 30));
                // DBNull.Value sends SQL NULL, which comes back as DBNull in the Note column
                // below.
                cmd.Parameters.AddWithValue("@Note", DBNull.Value);
                cmd.Parameters.AddWithValue("@B", new byte[] { 1, 2, 255 });
                Assert.Equal(1, cmd.ExecuteNonQuery());

                var upd = new SqlCommand("update standin_rows set Amt=@amt where Id<@Id", con);
                upd.Parameters.AddWithValue("@Amt", 1m);
                upd.Parameters.AddWithValue("@Id", 3);
                // Only rows 1 and 2 have Id < 3, so the count is 2, and row 3 keeps 1234.56.
                Assert.Equal(2, upd.ExecuteNonQuery());

                var dt = new DataTable();
                // Name is selected as lowercase "name", and the column keeps that spelling. Tag
                // joins Name, '/' and 'x', so row 1 gives "One/x".
                new SqlDataAdapter(new SqlCommand("select Id,name,Amt,Dbl,D,Note,B,Name+'/'+'x' as Tag from standin_rows order by Id", con)).Fill(dt);
                Assert.Equal(3, dt.Rows.Count);
                Assert.Equal("name", dt.Columns[1].ColumnName);
                Assert.Equal(typeof(int), dt.Columns["Id"].DataType);
                Assert.Equal(typeof(decimal), dt.Columns["Amt"].DataType);
                Assert.Equal(typeof(double), dt.Columns["Dbl"].DataType);
                Assert.Equal(typeof(DateTime), dt.Columns["D"].DataType);
                // The rows are ordered by Id, so index 2 is the parameterised row with Id 3.
                DataRow r3 = dt.Rows[2];
                Assert.Equal("O'Brien \\ Müller", r3["name"]);
                Assert.Equal(1234.56m, r3["Amt"]);
                Assert.Equal(new DateTime(2024, 3, 15, 10, 20, 30), r3["D"]);
                Assert.Equal(DBNull.Value, r3["Note"]);
                Assert.Equal(new byte[] { 1, 2, 255 }, (byte[])r3["B"]);
                Assert.Equal("One/x", dt.Rows[0]["Tag"]);
                // The batch inserts set only Id and Name, so Dbl is NULL in row 1.
                Assert.Equal(DBNull.Value, dt.Rows[0]["Dbl"]);

                // The only name containing a W is "Two", and it has a lowercase w, so the count of
                // 1 requires case-insensitive LIKE. A case-sensitive match would give 0.
                var like = new SqlCommand("select count(*) from standin_rows where Name LIKE '%' + @SearchTerm + '%' and NAME <> 'ONE'", con);
                like.Parameters.AddWithValue("@SearchTerm", "W");
                Assert.Equal(1, Convert.ToInt32(like.ExecuteScalar()));

                // Two statements give two result sets. NextResult moves from the Id of row 1 to
                // the Name of row 2.
                using (var reader = new SqlCommand("select Id from standin_rows where Id=1; select Name from standin_rows where Id=2", con).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(1, reader.GetInt32(0));
                    Assert.True(reader.NextResult());
                    Assert.True(reader.Read());
                    Assert.Equal("Two", reader.GetString(0));
                }
                // Only one row has Id 1, so the count is 1.
                Assert.Equal(1, Exec(con, "delete from standin_rows where Id=1"));
            }
        }

        [Fact]
        public void ErrorsAreSqlExceptions()
        {
            using (var con = Open())
            {
                // 208 is SQL Server's "invalid object name" error, and Class is its severity, 16.
                var e = Assert.Throws<SqlException>(() => Exec(con, "select * from no_such_table_here"));
                Assert.Equal(208, e.Number);
                Assert.Equal(16, e.Class);
                var cmd = new SqlCommand("select no_such_column from information_schema.TABLES where TABLE_NAME=@n", con);
                cmd.Parameters.AddWithValue("@n", "x");
                // 207 is SQL Server's "invalid column name" error. It is raised here from a
                // parameterised query.
                Assert.Equal(207, Assert.Throws<SqlException>(() => cmd.ExecuteScalar()).Number);
                // The connection still answers queries after the two failed commands.
                Assert.Equal(7, Convert.ToInt32(new SqlCommand("select 7", con).ExecuteScalar()));
            }
        }

        [Fact]
        public void StoredProcedureOutputParameters()
        {
            using (var con = Open())
            {
                Exec(con, "drop procedure if exists standin_proc");
                // With Session "42" and Firm "-X-", CurrPrefix becomes 'P' + "-X-" = "P-X-" and
                // CurrNo becomes "00" + "42" = "0042".
                Exec(con, "create procedure standin_proc(IN Session varchar(20), IN Firm varchar(50), OUT CurrPrefix varchar(30), OUT CurrNo varchar(30)) begin set CurrPrefix = concat('P', Firm); set CurrNo = concat('00', Session); end");
                var cmd = new SqlCommand("standin_proc", con) { CommandType = CommandType.StoredProcedure };
                // @SESSION and @firm differ in case from the procedure's parameter names, so this
                // tests case-insensitive binding for procedures too.
                cmd.Parameters.AddWithValue("@SESSION", "42");
                cmd.Parameters.AddWithValue("@firm", "-X-");
                // Output parameters are given a type and a size of 30, and their values are read
                // after ExecuteNonQuery.
                cmd.Parameters.Add("@CurrPrefix", SqlDbType.VarChar, 30).Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                Assert.Equal("P-X-", cmd.Parameters["@CurrPrefix"].Value.ToString());
                Assert.Equal("0042", cmd.Parameters["@CurrNo"].Value.ToString());

                var missing = new SqlCommand("no_such_procedure", con) { CommandType = CommandType.StoredProcedure };
                // 2812 is SQL Server's "could not find stored procedure" error.
                Assert.Equal(2812, Assert.Throws<SqlException>(() => missing.ExecuteNonQuery()).Number);
            }
        }

        [Fact]
        public void PooledConnectionsOpenAndCloseRepeatedly()
        {
            // The test opens and closes a connection 50 times in a row. Each round sends its own
            // @i, so i = 49 must return 50.
            for (int i = 0; i < 50; i++)
            {
                using (var con = Open())
                {
                    var cmd = new SqlCommand("select @i + 1", con);
                    cmd.Parameters.AddWithValue("@i", i);
                    Assert.Equal(i + 1, Convert.ToInt32(cmd.ExecuteScalar()));
                }
            }
        }
    }
}
