// Part of the plain stand-in for SQL Server (see Program.cs): one client connection. It speaks the
// server side of TDS 7.4 as far as Mono's System.Data.SqlClient needs it (MS-TDS): PRELOGIN (no
// encryption), LOGIN7 (SQL or SSPI login, accepted unchecked), SQL batches, RPCs (sp_executesql and
// stored procedures), attention; and answers with the token stream the client reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>One RPC parameter as received.</summary>
    public sealed class RpcParam
    {
        public string Name;       // as sent, e.g. "@RRNo" ("" when unnamed)
        public bool Output;       // fByRefValue
        public TdsType Type;
        public object Value;      // null for NULL
        public int Ordinal;       // position in the RPC's parameter list
    }

    public sealed class TdsSession : IDisposable
    {
        // packet types
        const byte PktSqlBatch = 0x01, PktRpc = 0x03, PktReply = 0x04, PktAttention = 0x06, PktTransMgr = 0x0E,
                   PktLogin7 = 0x10, PktSspi = 0x11, PktPrelogin = 0x12;
        // tokens
        public const byte TokColMetadata = 0x81, TokRow = 0xD1, TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF,
                          TokError = 0xAA, TokInfo = 0xAB, TokLoginAck = 0xAD, TokEnvChange = 0xE3, TokReturnStatus = 0x79,
                          TokReturnValue = 0xAC;
        public const int DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        public const string ServerName = "STANDIN";

        readonly TcpClient _client;
        readonly Stream _stream;
        readonly Settings _settings;
        readonly int _id;
        int _packetSize = 4096;
        byte _packetId;
        readonly TdsBuffer _out = new TdsBuffer();
        bool _loggedIn;
        Backend _backend;

        public TdsSession(TcpClient client, Settings settings, int id)
        {
            _client = client;
            _client.NoDelay = true;
            _stream = client.GetStream();
            _settings = settings;
            _id = id;
        }

        public Settings Settings => _settings;
        public int Id => _id;

        public void Dispose()
        {
            _backend?.Dispose();
        }

        public void Run()
        {
            while (true)
            {
                if (!ReadMessage(out byte type, out byte status, out byte[] payload)) return;
                switch (type)
                {
                    // The client's PRELOGIN options are not read in this stub, so its encryption
                    // request and instance name do not change the reply. SQL Server answers
                    // according to those options and can switch the connection to TLS.
                    case PktPrelogin: OnPrelogin(payload); break;
                    case PktLogin7: if (!OnLogin(payload)) return; break;
                    case PktSspi: OnSspi(payload); break;
                    case PktSqlBatch: RequireLogin(); OnRequest(status, () => OnBatch(payload)); break;
                    case PktRpc: RequireLogin(); OnRequest(status, () => OnRpc(payload)); break;
                    // Each request here runs to completion before the next message is read, so an
                    // attention only gets its DONE acknowledgement and cancels nothing. SQL Server
                    // stops the running request before sending that acknowledgement.
                    case PktAttention: WriteDone(TokDone, DoneAttn, 0, 0); EndMessage(); break;
                    case PktTransMgr: RequireLogin(); OnRequest(status, () => OnTransactionManager(payload)); break;
                    default:
                        Log.Write("#" + _id + " packet type 0x" + type.ToString("X2") + " is not handled; closing");
                        return;
                }
            }
        }

        void RequireLogin()
        {
            if (!_loggedIn) throw new TdsProtocolException("request before login");
        }

        void OnRequest(byte status, Action handler)
        {
            if ((status & 0x08) != 0 || (status & 0x10) != 0)
            {
                // RESETCONNECTION: the pooled connection is reused; back to the login database, and say so.
                _backend.Reset();
                WriteEnvChangeBytes(18, Array.Empty<byte>(), Array.Empty<byte>());
            }
            try
            {
                handler();
            }
            catch (TdsProtocolException e)
            {
                Log.Write("#" + _id + " bad request: " + e.Message);
                WriteError(8009, 1, 16, "The stand-in could not read the request: " + e.Message);
                WriteDone(TokDone, DoneError, 0, 0);
            }
            EndMessage();
        }

        // ------------------------------------------------------------------ packets

        bool ReadExactly(byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n;
                try { n = _stream.Read(buf, offset, count); }
                catch (IOException) { return false; }
                if (n <= 0) return false;
                offset += n;
                count -= n;
            }
            return true;
        }

        bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            type = 0; status = 0; payload = null;
            var body = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header, 0, 8)) return false;
                int length = (header[2] << 8) | header[3];
                if (length < 8) throw new TdsProtocolException("bad packet length " + length);
                if (first) { type = header[0]; status = header[1]; first = false; }
                var data = new byte[length - 8];
                if (!ReadExactly(data, 0, data.Length)) return false;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) break; // EOM
            }
            payload = body.ToArray();
            return true;
        }

        /// <summary>Sends full packets of what has been written so far (the message goes on).</summary>
        public void FlushPartial()
        {
            int room = _packetSize - 8;
            while (_out.Length > room) SendPacket(room, false);
        }

        /// <summary>Sends the rest of the reply as its last packet.</summary>
        public void EndMessage()
        {
            int room = _packetSize - 8;
            while (_out.Length > room) SendPacket(room, false);
            SendPacket(_out.Length, true);
            _stream.Flush();
        }

        void SendPacket(int count, bool last)
        {
            var packet = new byte[count + 8];
            packet[0] = PktReply;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((count + 8) >> 8);
            packet[3] = (byte)((count + 8) & 0xFF);
            packet[4] = 0; packet[5] = (byte)_id; // SPID
            packet[6] = ++_packetId;
            packet[7] = 0;
            Buffer.BlockCopy(_out.Data, 0, packet, 8, count);
            _stream.Write(packet, 0, packet.Length);
            _out.Consume(count);
        }

        public TdsBuffer Out => _out;

        // ------------------------------------------------------------------ PRELOGIN and LOGIN7

        void OnPrelogin(byte[] payload)
        {
            // VERSION 15.0.2000, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0 (instance matches), THREADID, MARS = off
            var options = new List<(byte, byte[])>
            {
                (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (0x01, new byte[] { 0x02 }),
                (0x02, new byte[] { 0x00 }),
                (0x03, new byte[] { 0, 0, 0, 0 }),
                (0x04, new byte[] { 0x00 }),
            };
            int offset = options.Count * 5 + 1;
            foreach (var (token, data) in options)
            {
                _out.Byte(token); _out.UShortBE(offset); _out.UShortBE(data.Length);
                offset += data.Length;
            }
            _out.Byte(0xFF);
            foreach (var (_, data) in options) _out.Bytes(data);
            EndMessage();
        }

        bool OnLogin(byte[] p)
        {
            var r = new TdsReader(p);
            int tdsVersion = new TdsReader(p, 4).Int();
            int packetSize = new TdsReader(p, 8).Int();
            byte optionFlags2 = p[25];
            string Field(int at)
            {
                var f = new TdsReader(p, at);
                int offset = f.UShort(), chars = f.UShort();
                return chars == 0 ? "" : new TdsReader(p, offset).Unicode(chars);
            }
            string host = Field(36), user = Field(40), app = Field(48), database = Field(68);
            var sspi = new TdsReader(p, 78);
            int sspiOffset = sspi.UShort(), sspiLength = sspi.UShort();
            if (sspiLength == 0xFFFF && p.Length >= 94) sspiLength = new TdsReader(p, 90).Int();
            bool integrated = (optionFlags2 & 0x80) != 0;

            if (packetSize >= 512 && packetSize <= 32767) _packetSize = packetSize;
            else if (packetSize == 0) _packetSize = 4096;
            if (string.IsNullOrEmpty(database)) database = "master";

            if (integrated)
            {
                // Integrated Security: the client sent the first token of its SSPI (Negotiate/Kerberos)
                // exchange. The stand-in verifies nothing: it takes the login as made, answering no
                // SSPI token, so the client sends no more and goes on with LOGINACK.
                Log.Write("#" + _id + " SSPI login (" + sspiLength + " byte token, not checked) from " + host + " (" + app + ") to " + database);
            }
            else
            {
                Log.Write("#" + _id + " login " + user + " from " + host + " (" + app + ") to " + database);
            }

            try
            {
                _backend = new Backend(this, _settings);
                _backend.Open(database);
            }
            catch (LoginFailure f)
            {
                Log.Write("#" + _id + " login failed: " + f.Message);
                WriteError(f.Number, 1, 11, f.Message);
                WriteError(18456, 1, 14, "Login failed for user '" + (integrated ? Environment.UserName : user) + "'.");
                WriteDone(TokDone, DoneError, 0, 0);
                EndMessage();
                return false;
            }

            WriteEnvChange(1, database, "master");
            WriteInfo(5701, 2, 0, "Changed database context to '" + database + "'.");
            WriteEnvChangeBytes(7, TdsType.DefaultCollation, Array.Empty<byte>());
            WriteEnvChange(2, "us_english", "");
            WriteInfo(5703, 1, 0, "Changed language setting to us_english.");
            WriteLoginAck();
            WriteEnvChange(4, _packetSize.ToString(), "4096");
            WriteDone(TokDone, DoneFinal, 0, 0);
            EndMessage();
            _loggedIn = true;
            return true;
        }

        void OnSspi(byte[] payload)
        {
            // Only sent if the stand-in had answered with an SSPI token, which it does not; accept quietly.
            Log.Write("#" + _id + " SSPI continuation of " + payload.Length + " bytes ignored");
        }

        void WriteLoginAck()
        {
            var body = new TdsBuffer();
            body.Byte(1);                                  // interface: SQL_TSQL
            body.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            body.BVarChar("Microsoft SQL Server");
            body.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });  // 15.0.2000
            _out.Byte(TokLoginAck); _out.UShort(body.Length); _out.Bytes(body.Data, 0, body.Length);
        }

        // ------------------------------------------------------------------ requests

        static int SkipAllHeaders(byte[] p)
        {
            if (p.Length < 4) return 0;
            int total = new TdsReader(p).Int();
            // ALL_HEADERS is present from TDS 7.2 on; its length covers itself.
            return total >= 4 && total <= p.Length ? total : 0;
        }

        void OnBatch(byte[] p)
        {
            int at = SkipAllHeaders(p);
            string sql = Encoding.Unicode.GetString(p, at, p.Length - at);
            _backend.RunBatch(sql, null, false);
        }

        void OnRpc(byte[] p)
        {
            var r = new TdsReader(p, SkipAllHeaders(p));
            var calls = new List<(string, List<RpcParam>)>();
            while (!r.AtEnd)
            {
                int nameLength = r.UShort();
                string name;
                if (nameLength == 0xFFFF)
                {
                    int procId = r.UShort();
                    // Only ids 10, 11, 12, 13 and 15 are named here. SQL Server also knows ids 1
                    // to 9 (the cursor procedures) and 14 (sp_prepexecrpc), which this stub passes
                    // on as "#proc" followed by the number.
                    name = procId switch
                    {
                        10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare",
                        _ => "#proc" + procId,
                    };
                }
                else name = r.Unicode(nameLength);
                // This stub reads the option flags (such as WithRecompile and NoMetaData) and
                // drops them. SQL Server acts on them, for example leaving out column metadata
                // when NoMetaData is set.
                r.UShort(); // option flags
                var ps = new List<RpcParam>();
                while (!r.AtEnd)
                {
                    byte next = r.Peek();
                    if (next == 0x80 || next == 0xFF || next == 0xFE) { r.Byte(); break; } // next RPC in the batch
                    var prm = new RpcParam { Ordinal = ps.Count, Name = r.BVarChar() };
                    byte flags = r.Byte();
                    prm.Output = (flags & 0x01) != 0;
                    prm.Type = TdsType.ReadTypeInfo(r);
                    prm.Value = prm.Type.ReadValue(r);
                    ps.Add(prm);
                }
                calls.Add((name, ps));
            }
            for (int i = 0; i < calls.Count; i++)
            {
                var (name, ps) = calls[i];
                bool ok = _backend.RunRpc(name, ps, i == calls.Count - 1);
                if (!ok) break;
            }
        }

        /// <summary>
        /// A request other than begin (5), commit (7) or rollback (8), such as a savepoint or a DTC
        /// request, gets only a DONE here and nothing is done. SQL Server carries those requests
        /// out.
        /// </summary>
        void OnTransactionManager(byte[] p)
        {
            // A SqlTransaction: one local transaction on the session's MariaDB connection, which the
            // session's statements run in until it is committed or rolled back.
            var r = new TdsReader(p, SkipAllHeaders(p));
            int request = r.UShort();
            if (request == 5) // TM_BEGIN_XACT
            {
                if (!_backend.Transaction("START TRANSACTION")) return;
                // Every transaction here gets the same descriptor, 1, and the commit or rollback
                // reports that same value as the old one. SQL Server hands out a distinct
                // descriptor for each transaction, and the client sends it back in its request
                // headers.
                WriteEnvChangeBytes(8, new byte[8] { 1, 0, 0, 0, 0, 0, 0, 0 }, Array.Empty<byte>());
            }
            else if (request == 7 || request == 8) // TM_COMMIT_XACT / TM_ROLLBACK_XACT
            {
                if (!_backend.Transaction(request == 7 ? "COMMIT" : "ROLLBACK")) return;
                WriteEnvChangeBytes(request == 7 ? 9 : 10, Array.Empty<byte>(), new byte[8] { 1, 0, 0, 0, 0, 0, 0, 0 });
            }
            WriteDone(TokDone, DoneFinal, 0, 0);
        }

        // ------------------------------------------------------------------ tokens

        public void WriteEnvChange(int type, string newValue, string oldValue)
        {
            var body = new TdsBuffer();
            body.Byte(type); body.BVarChar(newValue); body.BVarChar(oldValue);
            _out.Byte(TokEnvChange); _out.UShort(body.Length); _out.Bytes(body.Data, 0, body.Length);
        }

        public void WriteEnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            _out.Byte(TokEnvChange); _out.UShort(1 + 1 + newValue.Length + 1 + oldValue.Length);
            _out.Byte(type); _out.Byte(newValue.Length); _out.Bytes(newValue); _out.Byte(oldValue.Length); _out.Bytes(oldValue);
        }

        public void WriteError(int number, int state, int severity, string message, string proc = "") => WriteMessage(TokError, number, state, severity, message, proc);
        public void WriteInfo(int number, int state, int severity, string message) => WriteMessage(TokInfo, number, state, severity, message, "");

        void WriteMessage(byte token, int number, int state, int severity, string message, string proc)
        {
            var body = new TdsBuffer();
            body.Int(number); body.Byte(state); body.Byte(severity);
            body.USVarChar(message); body.BVarChar(ServerName); body.BVarChar(proc); body.Int(1);
            _out.Byte(token); _out.UShort(body.Length); _out.Bytes(body.Data, 0, body.Length);
        }

        public void WriteDone(byte token, int status, int curCmd, long rowCount)
        {
            _out.Byte(token); _out.UShort(status); _out.UShort(curCmd); _out.Long(rowCount);
        }

        public void WriteColMetadata(IList<(string Name, TdsType Type)> columns)
        {
            _out.Byte(TokColMetadata);
            _out.UShort(columns.Count);
            foreach (var (name, type) in columns)
            {
                _out.Int(0);        // user type
                _out.UShort(0x0009); // nullable, updatable unknown
                type.WriteTypeInfo(_out);
                _out.BVarChar(name);
            }
        }

        public void WriteReturnStatus(int value) { _out.Byte(TokReturnStatus); _out.Int(value); }

        public void WriteReturnValue(RpcParam p, TdsType type, object value)
        {
            _out.Byte(TokReturnValue);
            _out.UShort(p.Ordinal);
            _out.BVarChar(p.Name);
            _out.Byte(0x01); // output parameter
            _out.Int(0);     // user type
            _out.UShort(0x0009);
            type.WriteTypeInfo(_out);
            type.WriteValue(_out, value);
        }
    }
}
