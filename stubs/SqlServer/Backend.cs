// Part of the plain stand-in for SQL Server (see Program.cs): runs what a client sends on MariaDB
// (MySqlConnector) and writes the answers as TDS tokens: result sets with typed column metadata,
// row counts, stored procedures' OUTPUT parameters and return status, and MariaDB's errors as
// SQL Server errors (class 16), so the client throws SqlException.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one client session against MariaDB. Open connects, creating master when that is the
    /// database asked for, and it must come before the other calls because they use the connection
    /// it makes. RunBatch translates T-SQL with TSqlTranslator and runs each resulting statement.
    /// RunRpc runs sp_executesql through RunBatch or calls a stored procedure, and both write their
    /// answers to the TdsSession as tokens ending in a DONE. Transaction writes only when it fails.
    /// The current database is shared state: USE statements move it, EnsureOpen reconnects to it
    /// and Reset returns to the login database.
    /// </summary>
    public sealed class LoginFailure : Exception
    {
        /// <summary>
        /// The SQL Server error number Open chose: 911 when MariaDB reports an unknown database,
        /// 4060 for any other connect failure.
        /// </summary>
        public readonly int Number;
        public LoginFailure(int number, string message) : base(message) { Number = number; }
    }

    public sealed class Backend : IDisposable
    {
        readonly TdsSession _tds;
        readonly Settings _settings;
        MySqlConnection _conn;
        /// <summary>
        /// The database Open connected to; Reset switches back to it.
        /// </summary>
        string _loginDatabase;
        /// <summary>
        /// The session's current database. TrackUse updates it after each USE, and EnsureOpen
        /// reconnects to it, so a dropped connection keeps the database a batch switched to.
        /// </summary>
        string _database;

        public Backend(TdsSession tds, Settings settings)
        {
            _tds = tds;
            _settings = settings;
        }

        public void Dispose() => _conn?.Dispose();

        string ConnectionString(string database)
        {
            // A null database gives an empty Database, so the connection has no default schema;
            // Open uses this to create master. AllowUserVariables lets RunProcedure's @__outN
            // variables stand in SQL text without being taken as missing parameters.
            // TreatTinyAsBoolean off keeps TINYINT(1) numeric, so MapColumn sends it as INT.
            // DefaultCommandTimeout 0 lets commands run without a time limit.
            var b = new MySqlConnectionStringBuilder(_settings.MariaDb)
            {
                Database = database ?? "",
                AllowUserVariables = true,
                TreatTinyAsBoolean = false,
                GuidFormat = MySqlGuidFormat.None,
                ConvertZeroDateTime = true,
                UseAffectedRows = false, // rows matched, as SQL Server counts them
                CharacterSet = "utf8mb4",
                DefaultCommandTimeout = 0,
                AllowLoadLocalInfile = false,
            };
            return b.ConnectionString;
        }

        /// <summary>Connects for a login to the given database (master is made when missing).</summary>
        public void Open(string database)
        {
            try
            {
                // A login to master succeeds on a MariaDB server that has no master schema yet,
                // because it is created first over a connection with no database.
                if (database.Equals("master", StringComparison.OrdinalIgnoreCase))
                {
                    using var boot = new MySqlConnection(ConnectionString(null));
                    boot.Open();
                    using var cmd = new MySqlCommand("CREATE DATABASE IF NOT EXISTS master", boot);
                    cmd.ExecuteNonQuery();
                }
                _conn = new MySqlConnection(ConnectionString(database));
                _conn.Open();
            }
            catch (MySqlException e) when (e.ErrorCode == MySqlErrorCode.UnknownDatabase)
            {
                // SQL Server says 4060 here; the client takes 4060 as transient and tries again 10 s later, so the
                // stand-in answers with 911 (database does not exist), which fails at once.
                throw new LoginFailure(911, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            }
            catch (MySqlException e)
            {
                throw new LoginFailure(4060, "Cannot open database \"" + database + "\": " + e.Message);
            }
            // Set only after the connection opened, so Reset and EnsureOpen never see a database
            // that failed.
            _loginDatabase = _database = database;
        }

        /// <summary>RESETCONNECTION from the client's pool: back to the login database.</summary>
        public void Reset()
        {
            // Issues USE only when a batch changed the database. No ENVCHANGE is written here.
            if (!string.Equals(_database, _loginDatabase, StringComparison.OrdinalIgnoreCase))
            {
                using var cmd = new MySqlCommand("USE " + QuoteName(_loginDatabase), _conn);
                cmd.ExecuteNonQuery();
                _database = _loginDatabase;
            }
        }

        /// <summary>A transaction manager request (SqlTransaction): START TRANSACTION, COMMIT or ROLLBACK on the
        /// MariaDB connection. False after an error, which has been written with its DONE.</summary>
        public bool Transaction(string statement)
        {
            // The statement goes to MariaDB as given. Its failure is written with a plain DONE,
            // not a DONEPROC.
            try
            {
                EnsureOpen();
                using var cmd = new MySqlCommand(statement, _conn);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (MySqlException e)
            {
                WriteFailure(SqlServerNumber(e.Number), e.Message, false);
                return false;
            }
        }

        /// <summary>Reconnects when MariaDB dropped the connection (restarted, timed out).</summary>
        void EnsureOpen()
        {
            // Any state but Open (closed, broken) makes a new connection to _database. If that
            // also fails, the MySqlException goes to the caller, which every public caller catches
            // and writes as an error.
            if (_conn.State == ConnectionState.Open) return;
            _conn.Dispose();
            _conn = new MySqlConnection(ConnectionString(_database));
            _conn.Open();
        }

        /// <summary>
        /// Backtick quoting with embedded backticks doubled, e.g. a`b becomes `a``b`.
        /// </summary>
        static string QuoteName(string name) => "`" + name.Replace("`", "``") + "`";

        // ------------------------------------------------------------------ batches

        /// <summary>
        /// Runs a T-SQL batch (or sp_executesql's statement with its parameters). Writes each
        /// statement's results and DONE (DONEINPROC inside an RPC). Returns false after an error,
        /// which has been written with its DONE.
        /// </summary>
        public bool RunBatch(string tsql, List<RpcParam> parameters, bool inProc)
        {
            List<string> statements;
            try
            {
                // One T-SQL batch can give several MariaDB statements. Any translation exception
                // is answered as syntax error 102 before anything runs.
                statements = TSqlTranslator.Translate(tsql);
            }
            catch (Exception e)
            {
                WriteFailure(102, "Incorrect syntax: " + e.Message, inProc);
                return false;
            }
            // Inside an RPC, statement DONEs are DONEINPROC, because the RPC's own DONEPROC ends
            // the response.
            byte doneToken = inProc ? TdsSession.TokDoneInProc : TdsSession.TokDone;
            var pending = new PendingDone();
            try
            {
                EnsureOpen();
            }
            catch (MySqlException e)
            {
                WriteFailure(SqlServerNumber(e.Number), e.Message, inProc);
                return false;
            }
            // Each statement runs as its own command with the same parameters bound again. The
            // first failure stops the batch, and statements already run are not undone.
            foreach (string sql in statements)
            {
                if (_settings.LogSql) Log.Write("#" + _tds.Id + " sql: " + sql);
                try
                {
                    using var cmd = new MySqlCommand(sql, _conn);
                    if (parameters != null) Bind(cmd, parameters);
                    RunCommand(cmd, sql, doneToken, pending);
                    // Runs only after the statement succeeded, so a failed USE leaves _database
                    // unchanged.
                    TrackUse(sql);
                }
                catch (MySqlException e)
                {
                    Log.Write("#" + _tds.Id + " error " + e.Number + ": " + e.Message + "\n    in: " + sql);
                    // The held DONE goes out with DONE_MORE because an ERROR and a final error
                    // DONE follow it.
                    pending.Flush(_tds, true);
                    WriteMySqlError(e);
                    if (!inProc) _tds.WriteDone(TdsSession.TokDone, TdsSession.DoneError, 0, 0);
                    else _tds.WriteDone(TdsSession.TokDoneProc, TdsSession.DoneError, 0, 0);
                    return false;
                }
                catch (Exception e) when (!(e is System.IO.IOException))
                {
                    // IOException is left to propagate, since it comes from the client's stream,
                    // where no error token could be written. Any other exception becomes error
                    // 50000 with the exception's message.
                    Log.Write("#" + _tds.Id + " failure: " + e + "\n    in: " + sql);
                    pending.Flush(_tds, true);
                    _tds.WriteError(50000, 1, 16, e.Message);
                    _tds.WriteDone(inProc ? TdsSession.TokDoneProc : TdsSession.TokDone, TdsSession.DoneError, 0, 0);
                    return false;
                }
            }
            // Inside an RPC the last DONE keeps DONE_MORE, since the DONEPROC follows. Outside, it
            // goes without DONE_MORE as the batch's end. When no statement set one, as with an
            // empty translation, a bare final DONE ends the batch. Example: a SELECT then an
            // UPDATE send the SELECT's DONE with DONE_MORE when the UPDATE sets its own, and the
            // UPDATE's DONE goes last without it.
            if (inProc) pending.Flush(_tds, true);
            else if (pending.Has) pending.Flush(_tds, false);
            else _tds.WriteDone(TdsSession.TokDone, TdsSession.DoneFinal, 0, 0);
            return true;
        }

        /// <summary>The last DONE is held back so the final one can go without DONE_MORE.</summary>
        sealed class PendingDone
        {
            byte _token; int _status; int _cmd; long _count;
            public bool Has;
            public void Set(TdsSession tds, byte token, int status, int cmd, long count)
            {
                // Setting a new DONE first sends the held one with DONE_MORE, since another DONE
                // follows it.
                Flush(tds, true);
                _token = token; _status = status; _cmd = cmd; _count = count; Has = true;
            }
            public void Flush(TdsSession tds, bool more)
            {
                if (!Has) return;
                // With more false the stored status goes unchanged.
                tds.WriteDone(_token, more ? _status | TdsSession.DoneMore : _status, _cmd, _count);
                Has = false;
            }
        }

        void TrackUse(string sql)
        {
            // Only a statement of exactly two words whose first is USE counts. The name loses
            // surrounding backticks, and ENVCHANGE type 1 (database) carries the new and the old
            // name.
            string[] words = sql.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0].Equals("USE", StringComparison.OrdinalIgnoreCase))
            {
                string db = words[1].Trim('`');
                _tds.WriteEnvChange(1, db, _database);
                _database = db;
            }
        }

        /// <summary>
        /// The command kind reported in the DONE token. Example: "(select 1)" gives SELECT through
        /// FirstWord and so 0xC1. A statement starting with a comment or symbol gives an empty word
        /// and falls to 0xC6.
        /// </summary>
        static int CurCmd(string sql)
        {
            string w = FirstWord(sql);
            switch (w)
            {
                case "SELECT": case "WITH": case "SHOW": case "CALL": return 0xC1;
                case "INSERT": case "REPLACE": return 0xC3;
                case "DELETE": return 0xC4;
                case "UPDATE": return 0xC5;
                default: return 0xC6;
            }
        }

        static string FirstWord(string sql)
        {
            // Skips leading white space and opening parentheses, then takes the run of letters.
            // For example, "  (SELECT x" gives SELECT.
            int i = 0;
            while (i < sql.Length && (char.IsWhiteSpace(sql[i]) || sql[i] == '(')) i++;
            int s = i;
            while (i < sql.Length && char.IsLetter(sql[i])) i++;
            return sql.Substring(s, i - s).ToUpperInvariant();
        }

        void RunCommand(MySqlCommand cmd, string sql, byte doneToken, PendingDone pending)
        {
            // Only INSERT, REPLACE, DELETE and UPDATE report a row count when they return no
            // result set.
            int curCmd = CurCmd(sql);
            bool counted = curCmd == 0xC3 || curCmd == 0xC4 || curCmd == 0xC5;
            using var reader = cmd.ExecuteReader();
            bool anyResult = false;
            do
            {
                // Every result set with columns, such as each of several a CALL returns, gets its
                // own DONE with its row count and command 0xC1.
                if (reader.FieldCount > 0)
                {
                    anyResult = true;
                    long rows = WriteResultSet(reader);
                    pending.Set(_tds, doneToken, TdsSession.DoneCount, 0xC1, rows);
                }
            } while (reader.NextResult());
            // RecordsAffected can be -1, which is sent as 0. Because UseAffectedRows is off, an
            // UPDATE counts rows matched, not rows changed.
            if (!anyResult)
                pending.Set(_tds, doneToken, counted ? TdsSession.DoneCount : 0, curCmd, counted ? Math.Max(0, reader.RecordsAffected) : 0);
        }

        long WriteResultSet(MySqlDataReader reader)
        {
            // COLMETADATA goes out before any row, with each column's type from MapColumn. That
            // same TdsType then writes every value in its column.
            var schema = reader.GetColumnSchema();
            var columns = new List<(string, TdsType)>();
            for (int i = 0; i < reader.FieldCount; i++)
                columns.Add((reader.GetName(i), MapColumn(schema[i])));
            _tds.WriteColMetadata(columns);
            long rows = 0;
            var values = new object[reader.FieldCount];
            while (reader.Read())
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // A value GetValue cannot convert is read as its text, so the column's TdsType
                    // receives a string.
                    try { values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i); }
                    catch (Exception) { values[i] = reader.GetString(i); }
                }
                _tds.Out.Byte(TdsSession.TokRow);
                for (int i = 0; i < values.Length; i++) columns[i].Item2.WriteValue(_tds.Out, values[i]);
                rows++;
                // Each row is flushed as it is written, so a large result streams instead of
                // building up in memory.
                _tds.FlushPartial();
            }
            return rows;
        }

        /// <summary>MariaDB column -> SQL Server type (ints INT/BIGINT, reals FLOAT, decimals DECIMAL, dates DATETIME, text NVARCHAR, blobs VARBINARY).</summary>
        static TdsType MapColumn(DbColumn c)
        {
            // A column without a .NET type is handled as text, and one without a size gets 4000.
            Type t = c.DataType ?? typeof(string);
            var provider = (c as MySqlDbColumn)?.ProviderType;
            int size = c.ColumnSize ?? 4000;
            // Only BIT of width 1 becomes BIT. A wider BIT falls to the checks on its .NET type.
            if (provider == MySqlDbType.Bit && size <= 1) return TdsType.Bit();
            if (t == typeof(bool)) return TdsType.Bit();
            if (t == typeof(sbyte) || t == typeof(byte) || t == typeof(short) || t == typeof(ushort) || t == typeof(int)) return TdsType.Int(4);
            if (t == typeof(uint) || t == typeof(long)) return TdsType.Int(8);
            // ulong gets DECIMAL(20,0) because its largest value, 18446744073709551615, has 20
            // digits and does not fit BIGINT. uint gets BIGINT for the same reason.
            if (t == typeof(ulong)) return TdsType.Decimal(20, 0);
            if (t == typeof(float)) return TdsType.Float(4);
            if (t == typeof(double)) return TdsType.Float(8);
            if (t == typeof(decimal)) return TdsType.Decimal(c.NumericPrecision ?? 38, c.NumericScale ?? 0);
            if (t == typeof(DateTime) || t == typeof(DateTimeOffset)) return TdsType.DateTimeType();
            if (t == typeof(TimeSpan)) return TdsType.Time(7);
            if (t == typeof(byte[])) return TdsType.VarBinary(size);
            return TdsType.NVarChar(size);
        }

        // ------------------------------------------------------------------ parameters

        static void Bind(MySqlCommand cmd, List<RpcParam> parameters)
        {
            // Unnamed parameters are skipped. Names get a leading @ and lower case, so "Id" and
            // "@ID" both become @id, and only the first is bound. A null value is bound as DBNull.
            var seen = new HashSet<string>();
            foreach (RpcParam p in parameters)
            {
                if (string.IsNullOrEmpty(p.Name)) continue;
                string name = p.Name.StartsWith("@") ? p.Name.ToLowerInvariant() : "@" + p.Name.ToLowerInvariant();
                if (!seen.Add(name)) continue;
                cmd.Parameters.AddWithValue(name, p.Value ?? DBNull.Value);
            }
        }

        // ------------------------------------------------------------------ RPC

        /// <summary>Runs one RPC: sp_executesql or a stored procedure by name. False after an error.</summary>
        public bool RunRpc(string name, List<RpcParam> ps, bool last)
        {
            // The schema and quoting are stripped: "[dbo].[GetOrders]" becomes GetOrders.
            string bare = BareName(name);
            try
            {
                EnsureOpen();
            }
            catch (MySqlException e)
            {
                WriteFailure(SqlServerNumber(e.Number), e.Message, true);
                return false;
            }
            if (bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // sp_executesql's first argument is the statement and its second the parameter
                // declarations. Only the arguments after those two are bound, by name.
                if (ps.Count == 0 || !(ps[0].Value is string stmt))
                {
                    WriteFailure(8144, "sp_executesql needs its statement.", true);
                    return false;
                }
                if (_settings.LogSql) Log.Write("#" + _tds.Id + " sp_executesql " + string.Join(", ", ps.Skip(2).Select(p => p.Name + "=" + Show(p.Value))));
                bool ok = RunBatch(stmt, ps.Skip(2).ToList(), true);
                if (!ok) return false;
                _tds.WriteReturnStatus(0);
                // The DONEPROC has DONE_MORE unless this is the request's last RPC.
                _tds.WriteDone(TdsSession.TokDoneProc, last ? TdsSession.DoneFinal : TdsSession.DoneMore, 0xE0, 0);
                return true;
            }
            // An sp_ name runs only when the current database has a MariaDB procedure of that
            // name; otherwise it is answered with 2812.
            if (bare.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) && !ProcedureExists(bare))
            {
                WriteFailure(2812, "The stand-in does not run the system procedure '" + name + "'.", true);
                return false;
            }
            return RunProcedure(name, bare, ps, last);
        }

        static string BareName(string name)
        {
            string n = name.Trim();
            int dot = n.LastIndexOf('.');
            if (dot >= 0) n = n.Substring(dot + 1);
            return n.Trim('[', ']', '"', '`');
        }

        static string Show(object v) => v == null ? "NULL" : v is string s ? "'" + s + "'" : TdsType.ToText(v);

        bool ProcedureExists(string bare)
        {
            using var cmd = new MySqlCommand("SELECT COUNT(*) FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE'", _conn);
            cmd.Parameters.AddWithValue("@n", bare);
            return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
        }

        /// <summary>
        /// A stored procedure: its MariaDB parameters are matched to the RPC's by name, without regard
        /// to case (by position when the RPC's are unnamed); OUT/INOUT ones go through user variables
        /// and come back as RETURNVALUE tokens, then RETURNSTATUS 0 and DONEPROC.
        /// </summary>
        bool RunProcedure(string name, string bare, List<RpcParam> ps, bool last)
        {
            var declared = new List<(string Name, string Mode)>();
            try
            {
                // Declared parameters of the procedure in the current database, in declaration
                // order, with their IN, OUT or INOUT mode.
                using (var q = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", _conn))
                {
                    q.Parameters.AddWithValue("@n", bare);
                    using var r = q.ExecuteReader();
                    while (r.Read()) declared.Add((r.GetString(0), r.GetString(1)));
                }
                // A procedure without parameters also gives an empty list, so existence is checked
                // separately before reporting 2812.
                if (declared.Count == 0 && !ProcedureExists(bare))
                {
                    WriteFailure(2812, "Could not find stored procedure '" + name + "'.", true);
                    return false;
                }

                var args = new List<string>();
                var outs = new List<(RpcParam Rpc, string Var)>();
                var setup = new List<string>();
                using var cmd = new MySqlCommand { Connection = _conn };
                // If any RPC argument has a name, every declared parameter is matched by name;
                // otherwise by position. A declared parameter with no matching argument receives
                // NULL.
                bool named = ps.Any(p => !string.IsNullOrEmpty(p.Name));
                for (int i = 0; i < declared.Count; i++)
                {
                    var (pname, mode) = declared[i];
                    RpcParam rpc = named
                        ? ps.FirstOrDefault(p => string.Equals(p.Name.TrimStart('@'), pname.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
                        : (i < ps.Count ? ps[i] : null);
                    // Every value is bound as @__inN. Example: for (a IN, b OUT, c INOUT) the code
                    // runs SET @__out1 = NULL, then SET @__out2 = @__in2, then CALL `p`(@__in0,
                    // @__out1, @__out2).
                    string valueName = "@__in" + i;
                    cmd.Parameters.AddWithValue(valueName, rpc?.Value ?? DBNull.Value);
                    if (mode.Equals("IN", StringComparison.OrdinalIgnoreCase))
                    {
                        args.Add(valueName);
                        continue;
                    }
                    // OUT and INOUT parameters go through a user variable, since CALL has to
                    // receive a variable there. Only those matched to an RPC argument are read
                    // back.
                    string var = "@__out" + i;
                    setup.Add("SET " + var + " = " + (mode.Equals("INOUT", StringComparison.OrdinalIgnoreCase) ? valueName : "NULL"));
                    args.Add(var);
                    if (rpc != null) outs.Add((rpc, var));
                }
                // The SETs run on the same command, so the bound @__inN values are still available
                // to them.
                foreach (string s in setup)
                {
                    cmd.CommandText = s;
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = "CALL " + QuoteName(bare) + "(" + string.Join(", ", args) + ")";
                if (_settings.LogSql) Log.Write("#" + _tds.Id + " proc " + cmd.CommandText + " " + string.Join(", ", ps.Select(p => p.Name + "=" + Show(p.Value))));
                var pending = new PendingDone();
                RunCommand(cmd, cmd.CommandText, TdsSession.TokDoneInProc, pending);
                // The procedure's last DONE keeps DONE_MORE, since RETURNSTATUS, RETURNVALUEs and
                // the DONEPROC follow.
                pending.Flush(_tds, true);

                var outValues = new List<object>();
                if (outs.Count > 0)
                {
                    cmd.Parameters.Clear();
                    // One SELECT reads every out variable, in the order of outs, so column i
                    // belongs to outs[i].
                    cmd.CommandText = "SELECT " + string.Join(", ", outs.Select(o => o.Var));
                    using var r = cmd.ExecuteReader();
                    r.Read();
                    for (int i = 0; i < outs.Count; i++) outValues.Add(r.IsDBNull(i) ? null : r.GetValue(i));
                }
                _tds.WriteReturnStatus(0);
                for (int i = 0; i < outs.Count; i++)
                {
                    RpcParam rpc = outs[i].Rpc;
                    // Each value is returned in the type the client sent for that argument,
                    // converted by Coerce.
                    TdsType type = rpc.Type.ForReturn();
                    object value = Coerce(outValues[i], type);
                    _tds.WriteReturnValue(rpc, type, value);
                }
                // OUTPUT parameters the procedure does not have come back as they went in.
                foreach (RpcParam rpc in ps.Where(p => p.Output && !outs.Any(o => o.Rpc == p)))
                    _tds.WriteReturnValue(rpc, rpc.Type.ForReturn(), rpc.Value);
                _tds.WriteDone(TdsSession.TokDoneProc, last ? TdsSession.DoneFinal : TdsSession.DoneMore, 0xE0, 0);
                return true;
            }
            catch (MySqlException e)
            {
                // The ERROR token names the procedure, and the DONEPROC carries the error status.
                // Exceptions other than MySqlException propagate to the caller.
                Log.Write("#" + _tds.Id + " error " + e.Number + " in procedure " + name + ": " + e.Message);
                WriteMySqlError(e, bare);
                _tds.WriteDone(TdsSession.TokDoneProc, TdsSession.DoneError, 0, 0);
                return false;
            }
        }

        /// <summary>A MariaDB value in the .NET type the TDS type writes; text when it will not convert.</summary>
        static object Coerce(object value, TdsType type)
        {
            // Converts to the .NET type of the kind: long for IntN, double for FltN, and so on, so
            // a text "42" for an INT argument becomes 42.
            if (value == null) return null;
            try
            {
                // Bytes for a text type are decoded as UTF-8. Kinds not listed are returned
                // unchanged.
                switch (type.Kind)
                {
                    case TdsKind.IntN: return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                    case TdsKind.FltN: return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    case TdsKind.DecimalN: case TdsKind.MoneyN: return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    case TdsKind.DateTimeN: case TdsKind.DateN: case TdsKind.DateTime2N: return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                    case TdsKind.NVarChar: case TdsKind.VarChar: return value is byte[] b ? System.Text.Encoding.UTF8.GetString(b) : TdsType.ToText(value);
                }
            }
            catch (Exception) { }
            // A value that fails to convert is returned as it came.
            return value;
        }

        // ------------------------------------------------------------------ errors

        void WriteFailure(int number, string message, bool inProc)
        {
            Log.Write("#" + _tds.Id + " error " + number + ": " + message);
            // Always state 1 and class 16, so the client raises SqlException. The DONE type
            // depends on whether the failure is inside an RPC.
            _tds.WriteError(number, 1, 16, message);
            _tds.WriteDone(inProc ? TdsSession.TokDoneProc : TdsSession.TokDone, TdsSession.DoneError, 0, 0);
        }

        /// <summary>A MariaDB error as the SQL Server error a caller would expect (number, class 16).</summary>
        void WriteMySqlError(MySqlException e, string proc = "")
        {
            // The procedure name, empty outside RunProcedure, fills the ERROR token's procedure
            // field.
            _tds.WriteError(SqlServerNumber(e.Number), 1, 16, e.Message, proc);
        }

        public static int SqlServerNumber(int mariaDbNumber)
        {
            switch (mariaDbNumber)
            {
                case 1146: return 208;   // no such table: Invalid object name
                case 1054: return 207;   // Invalid column name
                case 1064: return 102;   // Incorrect syntax
                case 1050: return 2714;  // There is already an object named ...
                case 1007: return 1801;  // Database already exists
                case 1049: return 911;   // Database does not exist
                case 1062: return 2627;  // duplicate key
                case 1406: return 8152;  // String or binary data would be truncated
                case 1048: return 515;   // Cannot insert the value NULL
                case 1292: case 1366: return 245; // Conversion failed
                case 1305: return 2812;  // Could not find stored procedure
                case 1451: case 1452: return 547; // constraint conflict
                case 1136: return 110;   // column count does not match
                // An unlisted MariaDB number maps to 50000 plus its last four digits, so 1213
                // becomes 51213.
                default: return 50000 + mariaDbNumber % 10000;
            }
        }
    }
}
