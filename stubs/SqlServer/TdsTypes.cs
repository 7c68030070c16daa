// Part of the plain stand-in for SQL Server (see Program.cs): TDS byte buffers and the data types
// the stand-in reads from RPC parameters and writes in result sets and return values (MS-TDS 2.2.5).
using System;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Growable little-endian byte writer.</summary>
    public sealed class TdsBuffer
    {
        byte[] _data = new byte[4096];
        int _length;

        public int Length => _length;
        public byte[] Data => _data;

        void Ensure(int extra)
        {
            if (_length + extra <= _data.Length) return;
            int size = _data.Length * 2;
            while (size < _length + extra) size *= 2;
            Array.Resize(ref _data, size);
        }

        public void Clear() => _length = 0;

        /// <summary>Drops the first count bytes (already sent).</summary>
        public void Consume(int count)
        {
            Buffer.BlockCopy(_data, count, _data, 0, _length - count);
            _length -= count;
        }

        public void Byte(int b) { Ensure(1); _data[_length++] = (byte)b; }
        public void Bytes(byte[] b) { Bytes(b, 0, b.Length); }
        public void Bytes(byte[] b, int offset, int count) { Ensure(count); Buffer.BlockCopy(b, offset, _data, _length, count); _length += count; }
        public void UShort(int v) { Byte(v & 0xFF); Byte((v >> 8) & 0xFF); }
        public void Int(int v) { UShort(v & 0xFFFF); UShort((v >> 16) & 0xFFFF); }
        public void Long(long v) { Int((int)(v & 0xFFFFFFFF)); Int((int)(v >> 32)); }
        public void UShortBE(int v) { Byte((v >> 8) & 0xFF); Byte(v & 0xFF); }
        public void Unicode(string s) { Bytes(Encoding.Unicode.GetBytes(s)); }
        /// <summary>B_VARCHAR: one-byte length in characters, then UCS-2.</summary>
        public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); Byte(s.Length); Unicode(s); }
        /// <summary>US_VARCHAR: two-byte length in characters, then UCS-2.</summary>
        public void USVarChar(string s) { s ??= ""; if (s.Length > 65535) s = s.Substring(0, 65535); UShort(s.Length); Unicode(s); }

        public void SetUShort(int pos, int v) { _data[pos] = (byte)(v & 0xFF); _data[pos + 1] = (byte)((v >> 8) & 0xFF); }
    }

    /// <summary>Little-endian reader over a received message.</summary>
    public sealed class TdsReader
    {
        readonly byte[] _data;
        public int Pos;
        public readonly int End;

        public TdsReader(byte[] data, int pos = 0, int end = -1) { _data = data; Pos = pos; End = end < 0 ? data.Length : end; }

        public bool AtEnd => Pos >= End;
        void Need(int n) { if (Pos + n > End) throw new TdsProtocolException("message ends too early"); }
        public byte Byte() { Need(1); return _data[Pos++]; }
        public byte Peek() { Need(1); return _data[Pos]; }
        public ushort UShort() { Need(2); ushort v = (ushort)(_data[Pos] | (_data[Pos + 1] << 8)); Pos += 2; return v; }
        public int Int() { Need(4); int v = _data[Pos] | (_data[Pos + 1] << 8) | (_data[Pos + 2] << 16) | (_data[Pos + 3] << 24); Pos += 4; return v; }
        public uint UInt() => unchecked((uint)Int());
        public long Long() { long lo = UInt(); long hi = Int(); return (hi << 32) | lo; }
        public ulong ULong() => unchecked((ulong)Long());
        public byte[] Bytes(int n) { Need(n); var b = new byte[n]; Buffer.BlockCopy(_data, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { Need(chars * 2); string s = Encoding.Unicode.GetString(_data, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(Byte());
        public string USVarChar() => Unicode(UShort());
    }

    public sealed class TdsProtocolException : Exception
    {
        public TdsProtocolException(string message) : base(message) { }
    }

    public enum TdsKind { Null, IntN, BitN, FltN, DecimalN, MoneyN, DateTimeN, SmallDateTime, DateN, TimeN, DateTime2N, DateTimeOffsetN, Guid, NVarChar, VarChar, VarBinary, NText, Text, Image }

    /// <summary>
    /// A TDS type (TYPE_INFO): how a column, a parameter or a return value is described and encoded.
    /// </summary>
    public sealed class TdsType
    {
        public const int Max = 0xFFFF; // MaxLength of the (max) types, sent as PLP
        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS (LCID 1033, sort id 52)
        static readonly System.DateTime Base1900 = new System.DateTime(1900, 1, 1);
        static readonly Encoding Ansi;

        static TdsType()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }

        public TdsKind Kind;
        public int Length;      // byte length of fixed N types; max byte length of variable types (Max = PLP)
        public byte Precision, Scale;
        public byte[] Collation = DefaultCollation;
        public byte RawType;    // type byte as received

        public bool IsPlp => (Kind == TdsKind.NVarChar || Kind == TdsKind.VarChar || Kind == TdsKind.VarBinary) && Length == Max;

        public static TdsType Int(int bytes) => new TdsType { Kind = TdsKind.IntN, Length = bytes };
        public static TdsType Bit() => new TdsType { Kind = TdsKind.BitN, Length = 1 };
        public static TdsType Float(int bytes) => new TdsType { Kind = TdsKind.FltN, Length = bytes };
        public static TdsType DateTimeType() => new TdsType { Kind = TdsKind.DateTimeN, Length = 8 };
        public static TdsType Time(byte scale) => new TdsType { Kind = TdsKind.TimeN, Scale = scale };
        // Result columns are NVARCHAR(4000) / VARBINARY(8000), or (max) when MariaDB's column can hold more.
        public static TdsType NVarChar(int chars) => new TdsType { Kind = TdsKind.NVarChar, Length = chars > 4000 ? Max : 8000 };
        public static TdsType VarBinary(int bytes) => new TdsType { Kind = TdsKind.VarBinary, Length = bytes > 8000 ? Max : 8000 };
        public static TdsType Decimal(int precision, int scale)
        {
            precision = Math.Min(38, Math.Max(1, precision));
            scale = Math.Min(precision, Math.Max(0, scale));
            return new TdsType { Kind = TdsKind.DecimalN, Precision = (byte)precision, Scale = (byte)scale, Length = DecimalLength(precision) };
        }

        static int DecimalLength(int precision) => precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17;

        // ---------------------------------------------------------------- reading (RPC parameters)

        public static TdsType ReadTypeInfo(TdsReader r)
        {
            byte t = r.Byte();
            var ti = new TdsType { RawType = t };
            switch (t)
            {
                case 0x1F: ti.Kind = TdsKind.Null; break;
                case 0x30: ti.Kind = TdsKind.IntN; ti.Length = -1; break;           // INT1 (fixed)
                case 0x34: ti.Kind = TdsKind.IntN; ti.Length = -2; break;           // INT2
                case 0x38: ti.Kind = TdsKind.IntN; ti.Length = -4; break;           // INT4
                case 0x7F: ti.Kind = TdsKind.IntN; ti.Length = -8; break;           // INT8
                case 0x32: ti.Kind = TdsKind.BitN; ti.Length = -1; break;           // BIT
                case 0x3B: ti.Kind = TdsKind.FltN; ti.Length = -4; break;           // FLT4
                case 0x3E: ti.Kind = TdsKind.FltN; ti.Length = -8; break;           // FLT8
                case 0x3C: ti.Kind = TdsKind.MoneyN; ti.Length = -8; break;         // MONEY
                case 0x7A: ti.Kind = TdsKind.MoneyN; ti.Length = -4; break;         // MONEY4
                case 0x3D: ti.Kind = TdsKind.DateTimeN; ti.Length = -8; break;      // DATETIME
                case 0x3A: ti.Kind = TdsKind.DateTimeN; ti.Length = -4; break;      // DATETIM4
                case 0x26: ti.Kind = TdsKind.IntN; ti.Length = r.Byte(); break;
                case 0x68: ti.Kind = TdsKind.BitN; ti.Length = r.Byte(); break;
                case 0x6D: ti.Kind = TdsKind.FltN; ti.Length = r.Byte(); break;
                case 0x6E: ti.Kind = TdsKind.MoneyN; ti.Length = r.Byte(); break;
                case 0x6F: ti.Kind = TdsKind.DateTimeN; ti.Length = r.Byte(); break;
                case 0x24: ti.Kind = TdsKind.Guid; ti.Length = r.Byte(); break;
                case 0x37: case 0x3F: case 0x6A: case 0x6C:
                    ti.Kind = TdsKind.DecimalN; ti.Length = r.Byte(); ti.Precision = r.Byte(); ti.Scale = r.Byte(); break;
                case 0x28: ti.Kind = TdsKind.DateN; break;
                case 0x29: ti.Kind = TdsKind.TimeN; ti.Scale = r.Byte(); break;
                case 0x2A: ti.Kind = TdsKind.DateTime2N; ti.Scale = r.Byte(); break;
                case 0x2B: ti.Kind = TdsKind.DateTimeOffsetN; ti.Scale = r.Byte(); break;
                case 0xA5: case 0xAD: ti.Kind = TdsKind.VarBinary; ti.Length = r.UShort(); break;
                case 0xA7: case 0xAF: ti.Kind = TdsKind.VarChar; ti.Length = r.UShort(); ti.Collation = r.Bytes(5); break;
                case 0xE7: case 0xEF: ti.Kind = TdsKind.NVarChar; ti.Length = r.UShort(); ti.Collation = r.Bytes(5); break;
                case 0x63: ti.Kind = TdsKind.NText; ti.Length = r.Int(); ti.Collation = r.Bytes(5); break;
                case 0x23: ti.Kind = TdsKind.Text; ti.Length = r.Int(); ti.Collation = r.Bytes(5); break;
                case 0x22: ti.Kind = TdsKind.Image; ti.Length = r.Int(); break;
                // Other TDS parameter types, such as sql_variant (0x62), xml (0xF1), CLR user
                // types (0xF0) and table-valued parameters (0xF3), end the request with an error
                // in this stub. SQL Server accepts all of them.
                default: throw new TdsProtocolException("parameter type 0x" + t.ToString("X2") + " is not handled by the stand-in");
            }
            return ti;
        }

        /// <summary>Reads one parameter value of this type; null for NULL.</summary>
        public object ReadValue(TdsReader r)
        {
            if (Length < 0) return FixedValue(r.Bytes(-Length)); // fixed-length types have no length prefix
            switch (Kind)
            {
                case TdsKind.Null: return null;
                case TdsKind.IntN: case TdsKind.BitN: case TdsKind.FltN: case TdsKind.MoneyN: case TdsKind.DateTimeN:
                case TdsKind.Guid: case TdsKind.DecimalN: case TdsKind.DateN: case TdsKind.TimeN: case TdsKind.DateTime2N: case TdsKind.DateTimeOffsetN:
                {
                    int n = r.Byte();
                    return n == 0 ? null : FixedValue(r.Bytes(n));
                }
                case TdsKind.NVarChar: case TdsKind.VarChar: case TdsKind.VarBinary:
                {
                    byte[] b;
                    if (Length == Max)
                    {
                        b = ReadPlp(r);
                        if (b == null) return null;
                    }
                    else
                    {
                        int n = r.UShort();
                        if (n == 0xFFFF) return null;
                        b = r.Bytes(n);
                    }
                    return Kind == TdsKind.NVarChar ? Encoding.Unicode.GetString(b) : Kind == TdsKind.VarChar ? Ansi.GetString(b) : (object)b;
                }
                case TdsKind.NText: case TdsKind.Text: case TdsKind.Image:
                {
                    int n = r.Int();
                    if (n == -1) return null;
                    byte[] b = r.Bytes(n);
                    return Kind == TdsKind.NText ? Encoding.Unicode.GetString(b) : Kind == TdsKind.Text ? Ansi.GetString(b) : (object)b;
                }
            }
            throw new TdsProtocolException("cannot read a value of " + Kind);
        }

        static byte[] ReadPlp(TdsReader r)
        {
            ulong total = r.ULong();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var buf = new TdsBuffer();
            while (true)
            {
                int chunk = r.Int();
                if (chunk == 0) break;
                buf.Bytes(r.Bytes(chunk));
            }
            var result = new byte[buf.Length];
            Buffer.BlockCopy(buf.Data, 0, result, 0, buf.Length);
            return result;
        }

        object FixedValue(byte[] b)
        {
            var r = new TdsReader(b);
            switch (Kind)
            {
                case TdsKind.IntN:
                    switch (b.Length) { case 1: return (int)b[0]; case 2: return (int)(short)r.UShort(); case 4: return r.Int(); default: return r.Long(); }
                case TdsKind.BitN: return b[0] != 0;
                case TdsKind.FltN: return b.Length == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case TdsKind.MoneyN:
                    if (b.Length == 4) return r.Int() / 10000m;
                    { long hi = r.Int(); long lo = r.UInt(); return ((hi << 32) | lo) / 10000m; }
                case TdsKind.DateTimeN:
                    if (b.Length == 4) { int d = r.UShort(); int m = r.UShort(); return Base1900.AddDays(d).AddMinutes(m); }
                    { int days = r.Int(); uint t300 = r.UInt(); return Base1900.AddDays(days).AddMilliseconds(Math.Floor(t300 / 0.3 + 0.5)); }
                case TdsKind.Guid: return new Guid(b).ToString();
                case TdsKind.DecimalN:
                {
                    bool positive = b[0] == 1;
                    var mag = new BigInteger(b.AsSpan(1), isUnsigned: true, isBigEndian: false);
                    if (!positive) mag = -mag;
                    return ScaledToDecimal(mag, Scale);
                }
                case TdsKind.DateN: return new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
                case TdsKind.TimeN: return TimeFromBytes(b, 0, b.Length, Scale);
                case TdsKind.DateTime2N:
                {
                    int tl = b.Length - 3;
                    var t = TimeFromBytes(b, 0, tl, Scale);
                    return new DateTime(1, 1, 1).AddDays(b[tl] | (b[tl + 1] << 8) | (b[tl + 2] << 16)).Add(t);
                }
                case TdsKind.DateTimeOffsetN:
                {
                    int tl = b.Length - 5;
                    var t = TimeFromBytes(b, 0, tl, Scale);
                    var utc = new DateTime(1, 1, 1).AddDays(b[tl] | (b[tl + 1] << 8) | (b[tl + 2] << 16)).Add(t);
                    short offset = (short)(b[tl + 3] | (b[tl + 4] << 8));
                    return utc.AddMinutes(offset); // local time of the offset
                }
            }
            throw new TdsProtocolException("cannot read a value of " + Kind);
        }

        static TimeSpan TimeFromBytes(byte[] b, int offset, int length, int scale)
        {
            long v = 0;
            for (int i = length - 1; i >= 0; i--) v = (v << 8) | b[offset + i];
            for (int i = scale; i < 7; i++) v *= 10;
            return TimeSpan.FromTicks(v);
        }

        internal static object ScaledToDecimal(BigInteger scaled, int scale)
        {
            BigInteger abs = BigInteger.Abs(scaled);
            if (abs.GetBitLength() <= 96 && scale <= 28)
            {
                byte[] bytes = abs.ToByteArray(isUnsigned: true, isBigEndian: false);
                Array.Resize(ref bytes, 12);
                return new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), scaled.Sign < 0, (byte)scale);
            }
            string digits = abs.ToString(CultureInfo.InvariantCulture).PadLeft(scale + 1, '0');
            string text = scale == 0 ? digits : digits.Substring(0, digits.Length - scale) + "." + digits.Substring(digits.Length - scale);
            return (scaled.Sign < 0 ? "-" : "") + text; // too wide for decimal: handed on as text
        }

        // ---------------------------------------------------------------- writing (results, return values)

        public void WriteTypeInfo(TdsBuffer w)
        {
            switch (Kind)
            {
                case TdsKind.IntN: w.Byte(0x26); w.Byte(Length); break;
                case TdsKind.BitN: w.Byte(0x68); w.Byte(1); break;
                case TdsKind.FltN: w.Byte(0x6D); w.Byte(Length); break;
                case TdsKind.MoneyN: w.Byte(0x6E); w.Byte(Length); break;
                case TdsKind.DateTimeN: w.Byte(0x6F); w.Byte(Length); break;
                case TdsKind.Guid: w.Byte(0x24); w.Byte(16); break;
                case TdsKind.DecimalN: w.Byte(0x6A); w.Byte(Length); w.Byte(Precision); w.Byte(Scale); break;
                case TdsKind.DateN: w.Byte(0x28); break;
                case TdsKind.TimeN: w.Byte(0x29); w.Byte(Scale); break;
                case TdsKind.DateTime2N: w.Byte(0x2A); w.Byte(Scale); break;
                case TdsKind.NVarChar: w.Byte(0xE7); w.UShort(Length); w.Bytes(Collation); break;
                case TdsKind.VarChar: w.Byte(0xA7); w.UShort(Length); w.Bytes(Collation); break;
                case TdsKind.VarBinary: w.Byte(0xA5); w.UShort(Length); break;
                default: throw new InvalidOperationException("type " + Kind + " is not written by the stand-in");
            }
        }

        /// <summary>The type a received parameter is answered in (RETURNVALUE): the same, long types as (max).</summary>
        public TdsType ForReturn()
        {
            switch (Kind)
            {
                case TdsKind.Null: return NVarChar(4000);
                case TdsKind.NText: return new TdsType { Kind = TdsKind.NVarChar, Length = Max, Collation = Collation };
                case TdsKind.Text: return new TdsType { Kind = TdsKind.VarChar, Length = Max, Collation = Collation };
                case TdsKind.Image: return new TdsType { Kind = TdsKind.VarBinary, Length = Max };
                // This stub answers an output datetimeoffset parameter as datetime2 with the same
                // scale, so the offset is dropped. SQL Server returns such a parameter as
                // datetimeoffset.
                case TdsKind.DateTimeOffsetN: return new TdsType { Kind = TdsKind.DateTime2N, Scale = Scale };
            }
            var t = (TdsType)MemberwiseClone();
            if (t.Length < 0) t.Length = -t.Length; // fixed types are answered as their N form
            if (t.Kind == TdsKind.DecimalN && t.Length == 0) t.Length = DecimalLength(t.Precision);
            return t;
        }

        public void WriteValue(TdsBuffer w, object value)
        {
            if (value is DBNull) value = null;
            switch (Kind)
            {
                case TdsKind.IntN:
                    if (value == null) { w.Byte(0); return; }
                    {
                        long v = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                        w.Byte(Length);
                        for (int i = 0; i < Length; i++) w.Byte((int)(v >> (8 * i)));
                    }
                    return;
                case TdsKind.BitN:
                    if (value == null) { w.Byte(0); return; }
                    w.Byte(1); w.Byte(ToBool(value) ? 1 : 0); return;
                case TdsKind.FltN:
                    if (value == null) { w.Byte(0); return; }
                    w.Byte(Length);
                    w.Bytes(Length == 4 ? BitConverter.GetBytes(Convert.ToSingle(value, CultureInfo.InvariantCulture)) : BitConverter.GetBytes(Convert.ToDouble(value, CultureInfo.InvariantCulture)));
                    return;
                case TdsKind.MoneyN:
                    if (value == null) { w.Byte(0); return; }
                    {
                        long v = (long)decimal.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture) * 10000m);
                        w.Byte(Length);
                        if (Length == 4) w.Int((int)v); else { w.Int((int)(v >> 32)); w.Int((int)(v & 0xFFFFFFFF)); }
                    }
                    return;
                case TdsKind.DecimalN:
                    if (value == null) { w.Byte(0); return; }
                    WriteDecimal(w, value);
                    return;
                case TdsKind.DateTimeN:
                {
                    DateTime? d = ToDateTime(value);
                    if (d == null || d.Value < new DateTime(1753, 1, 1)) { w.Byte(0); return; } // zero dates and dates SQL datetime cannot hold
                    long days = (long)(d.Value.Date - Base1900).TotalDays;
                    long t300 = (long)Math.Round(d.Value.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (t300 >= 25920000) { days++; t300 = 0; }
                    w.Byte(8); w.Int((int)days); w.Int((int)t300);
                    return;
                }
                case TdsKind.DateN:
                {
                    DateTime? d = ToDateTime(value);
                    if (d == null) { w.Byte(0); return; }
                    int days = (int)(d.Value.Date - DateTime.MinValue).TotalDays;
                    w.Byte(3); w.Byte(days); w.Byte(days >> 8); w.Byte(days >> 16);
                    return;
                }
                case TdsKind.TimeN:
                {
                    if (value == null) { w.Byte(0); return; }
                    TimeSpan t = value is TimeSpan ts ? ts : value is DateTime dt ? dt.TimeOfDay : TimeSpan.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    int n = TimeLength(Scale);
                    w.Byte(n); WriteTime(w, t, n);
                    return;
                }
                case TdsKind.DateTime2N:
                {
                    DateTime? d = ToDateTime(value);
                    if (d == null) { w.Byte(0); return; }
                    int n = TimeLength(Scale);
                    int days = (int)(d.Value.Date - DateTime.MinValue).TotalDays;
                    w.Byte(n + 3); WriteTime(w, d.Value.TimeOfDay, n); w.Byte(days); w.Byte(days >> 8); w.Byte(days >> 16);
                    return;
                }
                case TdsKind.Guid:
                    if (value == null) { w.Byte(0); return; }
                    w.Byte(16); w.Bytes((value is Guid g ? g : Guid.Parse(value.ToString())).ToByteArray());
                    return;
                case TdsKind.NVarChar:
                case TdsKind.VarChar:
                case TdsKind.VarBinary:
                {
                    byte[] b = null;
                    if (value != null)
                    {
                        if (Kind == TdsKind.VarBinary) b = value is byte[] bytes ? bytes : Encoding.UTF8.GetBytes(ToText(value));
                        else b = (Kind == TdsKind.NVarChar ? Encoding.Unicode : Ansi).GetBytes(ToText(value));
                    }
                    if (IsPlp)
                    {
                        if (b == null) { w.Long(-1); return; }
                        w.Long(b.Length);
                        if (b.Length > 0) { w.Int(b.Length); w.Bytes(b); }
                        w.Int(0);
                        return;
                    }
                    if (b == null) { w.UShort(0xFFFF); return; }
                    int max = Math.Min(Length, 8000);
                    int count = Math.Min(b.Length, max);
                    w.UShort(count); w.Bytes(b, 0, count);
                    return;
                }
            }
            throw new InvalidOperationException("type " + Kind + " is not written by the stand-in");
        }

        void WriteDecimal(TdsBuffer w, object value)
        {
            decimal d;
            try { d = Convert.ToDecimal(value, CultureInfo.InvariantCulture); }
            catch (Exception) { d = decimal.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture); }
            d = decimal.Round(d, Math.Min((int)Scale, 28), MidpointRounding.AwayFromZero);
            string text = Math.Abs(d).ToString("F" + Scale, CultureInfo.InvariantCulture).Replace(".", "");
            BigInteger mag = BigInteger.Parse(text, CultureInfo.InvariantCulture);
            byte[] bytes = mag.ToByteArray(isUnsigned: true, isBigEndian: false);
            int n = Length - 1;
            if (bytes.Length > n) throw new OverflowException("decimal value " + d + " does not fit DECIMAL(" + Precision + "," + Scale + ")");
            Array.Resize(ref bytes, n);
            w.Byte(Length); w.Byte(d < 0 ? 0 : 1); w.Bytes(bytes);
        }

        static int TimeLength(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

        void WriteTime(TdsBuffer w, TimeSpan t, int n)
        {
            long v = t.Ticks;
            for (int i = Scale; i < 7; i++) v /= 10;
            for (int i = 0; i < n; i++) w.Byte((int)(v >> (8 * i)));
        }

        static bool ToBool(object v)
        {
            switch (v)
            {
                case bool b: return b;
                case string s: return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                default: return Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
            }
        }

        static DateTime? ToDateTime(object v)
        {
            switch (v)
            {
                case null: return null;
                case DateTime d: return d;
                case DateTimeOffset o: return o.DateTime;
                case string s when s.Length == 0: return null;
                default: return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
            }
        }

        internal static string ToText(object v)
        {
            switch (v)
            {
                case string s: return s;
                case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture).TrimEnd('.');
                case byte[] b: return Encoding.UTF8.GetString(b);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return v.ToString();
            }
        }
    }
}
