// Stand-in for SQL Server: the TDS 7.4 protocol as Mono's managed System.Data.SqlClient speaks it (MS-TDS):
// PRELOGIN (no encryption), LOGIN7, SQL batches, RPC (sp_executesql), transaction manager requests and attention.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>Listens on 127.0.0.1 and runs one session per connection.</summary>
    public class TdsServer : IDisposable
    {
        private readonly TcpListener _listener;
        private int _spid = 51;
        public string DatabasePath { get; }
        public string User { get; }
        public string Password { get; }
        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public TdsServer(int port, string databasePath, string user = null, string password = null)
        {
            DatabasePath = Path.GetFullPath(databasePath);
            User = user;
            Password = password;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>Opens the database (WAL journal), runs the T-SQL script when the database has no tables yet, and starts listening.</summary>
        public void Start(string initScript = null)
        {
            using (var engine = new SqliteEngine(DatabasePath))
            {
                var w = new TdsWriter();
                engine.Execute("PRAGMA journal_mode = WAL", null, w, false);
                var tables = new TdsWriter();
                engine.Execute("SELECT name FROM sqlite_master WHERE type = 'table'", null, tables, false);
                if (!string.IsNullOrEmpty(initScript) && tables.Rows == 0 && !engine.Execute(File.ReadAllText(initScript), null, w = new TdsWriter(), false))
                    throw new InvalidOperationException("The script " + initScript + " failed: " + w.LastError);
            }
            _listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "TDS listener" }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                var session = new TdsSession(this, client, Interlocked.Increment(ref _spid));
                new Thread(session.Run) { IsBackground = true, Name = "TDS session" }.Start();
            }
        }

        public void Dispose() => _listener.Stop();
    }

    internal class TdsSession
    {
        private const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;

        private readonly TdsServer _server;
        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly int _spid;
        private int _packetSize = 4096;
        private byte _packetId;
        private SqliteEngine _engine;
        private long _transactionId;

        public TdsSession(TdsServer server, TcpClient client, int spid)
        {
            _server = server;
            _client = client;
            _stream = client.GetStream();
            _spid = spid;
        }

        public void Run()
        {
            try
            {
                while (ReadMessage(out byte type, out byte status, out byte[] payload))
                {
                    if ((status & 0x18) != 0) _engine?.Reset(); // a pooled connection taken again
                    var w = new TdsWriter();
                    try
                    {
                        switch (type)
                        {
                            case PreLogin: WritePreLogin(w); break;
                            case Login7: Login(payload, w); break;
                            case SqlBatch:
                                _engine.Execute(Encoding.Unicode.GetString(payload, SkipHeaders(payload), payload.Length - SkipHeaders(payload)), null, w, false);
                                w.WriteDone(TdsWriter.Done, 0, 0, 0);
                                break;
                            case Rpc: RunRpc(payload, w); break;
                            case TransactionManager: RunTransaction(payload, w); break;
                            case Attention: w.WriteDone(TdsWriter.Done, SqliteEngine.DoneAttn, 0, 0); break;
                            default: throw new NotSupportedException("The incoming tabular data stream (TDS) protocol stream is incorrect.");
                        }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        w = new TdsWriter();
                        w.WriteError(4002, 16, e.Message);
                        w.WriteDone(TdsWriter.Done, SqliteEngine.DoneError, 0, 0);
                    }
                    Send(w.ToArray());
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("SqlServer stand-in session " + _spid + ": " + e); }
            finally
            {
                _engine?.Dispose();
                _client.Close();
            }
        }

        private bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            var ms = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            do
            {
                if (!ReadExactly(header, 8)) { payload = null; return false; }
                type = header[0];
                status = header[1];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length)) { payload = null; return false; }
                ms.Write(body, 0, body.Length);
            } while ((status & 0x01) == 0);
            payload = ms.ToArray();
            return true;
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = _stream.Read(buffer, read, count - read)) <= 0) return false;
            return true;
        }

        private void Send(byte[] data)
        {
            int chunk = _packetSize - 8;
            for (int offset = 0; offset < data.Length || offset == 0; offset += chunk)
            {
                int len = Math.Min(chunk, data.Length - offset);
                bool last = offset + len >= data.Length;
                var packet = new byte[len + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((len + 8) >> 8);
                packet[3] = (byte)(len + 8);
                packet[4] = (byte)(_spid >> 8);
                packet[5] = (byte)_spid;
                packet[6] = ++_packetId;
                Buffer.BlockCopy(data, offset, packet, 8, len);
                _stream.Write(packet, 0, packet.Length);
                if (last) break;
            }
        }

        private static int SkipHeaders(byte[] p) => p.Length >= 4 ? BitConverter.ToInt32(p, 0) : 0;

        /// <summary>PRELOGIN answer: version 15.0, encryption not supported, no instance, no MARS.</summary>
        private static void WritePreLogin(TdsWriter w)
        {
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.WriteByte(tokens[i]);
                w.WriteUShortBE(offset);
                w.WriteUShortBE(options[i].Length);
                offset += options[i].Length;
            }
            w.WriteByte(0xFF);
            foreach (byte[] o in options) w.Write(o, 0, o.Length);
        }

        private void Login(byte[] p, TdsWriter w)
        {
            string Field(int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);
            int requested = BitConverter.ToInt32(p, 8);
            string user = Field(40);
            byte[] pw = p.Skip(BitConverter.ToUInt16(p, 44)).Take(BitConverter.ToUInt16(p, 46) * 2).Select(b => { b ^= 0xA5; return (byte)((b << 4) | (b >> 4)); }).ToArray();
            string password = Encoding.Unicode.GetString(pw);
            string database = Field(68);
            if (_server.User != null && (user != _server.User || password != _server.Password))
            {
                w.WriteError(18456, 14, $"Login failed for user '{user}'.");
                w.WriteDone(TdsWriter.Done, SqliteEngine.DoneError, 0, 0);
                return;
            }
            _engine = new SqliteEngine(_server.DatabasePath);
            _packetSize = requested >= 512 && requested <= 32767 ? requested : 4096;
            w.WriteEnvChange(1, string.IsNullOrEmpty(database) ? "master" : database, "master");
            w.WriteEnvChange(7, TdsWriter.Collation, new byte[0]);
            w.WriteEnvChange(2, "us_english", "");
            string prog = "Microsoft SQL Server";
            w.WriteByte(0xAD);
            w.WriteUShort(1 + 4 + 1 + prog.Length * 2 + 4);
            w.WriteByte(1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
            w.WriteBVarChar(prog);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 }, 0, 4);
            w.WriteEnvChange(4, _packetSize.ToString(), "4096");
            w.WriteDone(TdsWriter.Done, 0, 0, 0);
        }

        /// <summary>RPC: sp_executesql runs its statement with its typed parameters; other procedures do not exist here.</summary>
        private void RunRpc(byte[] p, TdsWriter w)
        {
            var r = new BinaryReader(new MemoryStream(p, SkipHeaders(p), p.Length - SkipHeaders(p)), Encoding.Unicode);
            int nameLength = r.ReadUInt16();
            string proc = nameLength != 0xFFFF ? new string(r.ReadChars(nameLength)) : r.ReadUInt16() == 10 ? "sp_executesql" : "sp_prepexec"; // ProcID 10 = sp_executesql
            r.ReadUInt16(); // option flags
            var values = new List<KeyValuePair<string, object>>();
            var outputs = new List<(int ordinal, string name, SqlType type, object value)>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                byte flags = r.ReadByte();
                SqlType type = TdsReader.ReadTypeInfo(r);
                object value = TdsReader.ReadValue(r, type);
                if ((flags & 1) != 0) outputs.Add((values.Count, name, type, value));
                values.Add(new KeyValuePair<string, object>(name, value));
            }
            bool ok;
            if (string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase) && values.Count > 0)
            {
                var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var v in values.Skip(2)) parameters[v.Key.StartsWith("@") ? v.Key : "@" + v.Key] = v.Value;
                ok = _engine.Execute(Convert.ToString(values[0].Value), parameters, w, true);
            }
            else
            {
                w.WriteError(2812, 16, $"Could not find stored procedure '{proc}'.");
                ok = false;
            }
            w.WriteReturnStatus(ok ? 0 : -6);
            foreach (var o in outputs) w.WriteReturnValue(o.ordinal, o.name, o.type, o.value);
            w.WriteDone(TdsWriter.DoneProc, ok ? (ushort)0 : SqliteEngine.DoneError, 0, 0);
        }

        /// <summary>Transaction manager requests (SqlConnection.BeginTransaction, Commit, Rollback, Save).</summary>
        private void RunTransaction(byte[] p, TdsWriter w)
        {
            int at = SkipHeaders(p);
            int request = BitConverter.ToUInt16(p, at);
            // SqlClient writes the name's length in bytes, then (commit, rollback) a flags byte: 1 = begin a new transaction
            int nameAt = at + 2 + (request == 5 ? 1 : 0);
            string name = nameAt < p.Length ? Encoding.Unicode.GetString(p, nameAt + 1, p[nameAt]) : "";
            bool beginAgain = nameAt < p.Length && nameAt + 1 + p[nameAt] < p.Length && (p[nameAt + 1 + p[nameAt]] & 1) != 0;
            byte[] descriptor = BitConverter.GetBytes(_transactionId);
            var ignored = new TdsWriter();
            bool ok = true;
            switch (request)
            {
                case 5: // begin
                    ok = _engine.Execute("BEGIN TRANSACTION", null, w, false);
                    if (ok) w.WriteEnvChange(8, BitConverter.GetBytes(++_transactionId), new byte[0]);
                    break;
                case 7: // commit
                case 8: // rollback (to a save point when named)
                    if (request == 8 && name != "") { ok = _engine.Execute("ROLLBACK TO " + new Tok(TokKind.Ident, name), null, w, false); break; }
                    _engine.Execute(request == 7 ? "COMMIT" : "ROLLBACK", null, ignored, false);
                    w.WriteEnvChange(request == 7 ? (byte)9 : (byte)10, new byte[0], descriptor);
                    if (beginAgain && _engine.Execute("BEGIN TRANSACTION", null, w, false)) w.WriteEnvChange(8, BitConverter.GetBytes(++_transactionId), new byte[0]);
                    break;
                case 9: // save
                    ok = _engine.Execute("SAVEPOINT " + new Tok(TokKind.Ident, name), null, w, false);
                    break;
                default:
                    w.WriteError(628, 16, "Distributed transactions are not supported by this server.");
                    ok = false;
                    break;
            }
            w.WriteDone(TdsWriter.Done, ok ? (ushort)0 : SqliteEngine.DoneError, 0, 0);
        }
    }

    /// <summary>Reads RPC parameter types and values (TYPE_INFO and TYPE_VARBYTE of MS-TDS).</summary>
    internal static class TdsReader
    {
        public static SqlType ReadTypeInfo(BinaryReader r)
        {
            byte tds = r.ReadByte();
            switch (tds)
            {
                case SqlType.IntN: case SqlType.BitN: case SqlType.FltN: case SqlType.MoneyN: case SqlType.DateTimeN: case SqlType.Guid:
                    return new SqlType(tds, r.ReadByte());
                case SqlType.DecimalN: case SqlType.NumericN: case 0x37: case 0x3F:
                    return new SqlType(SqlType.DecimalN, r.ReadByte(), r.ReadByte(), r.ReadByte());
                case SqlType.DateN: return new SqlType(tds, 3);
                case SqlType.TimeN: case SqlType.DateTime2N: case SqlType.DateTimeOffsetN: return new SqlType(tds, 0, 0, r.ReadByte());
                case SqlType.NVarChar: case SqlType.NChar: case SqlType.VarChar: case SqlType.Char:
                    int size = r.ReadUInt16();
                    r.ReadBytes(5);
                    return new SqlType(tds == SqlType.NChar ? SqlType.NVarChar : tds == SqlType.Char ? SqlType.VarChar : tds, size == 0xFFFF ? -1 : size);
                case SqlType.VarBinary: case SqlType.Binary:
                    int bsize = r.ReadUInt16();
                    return new SqlType(SqlType.VarBinary, bsize == 0xFFFF ? -1 : bsize);
                case SqlType.Text: case SqlType.NText: case SqlType.Image:
                    r.ReadInt32();
                    if (tds != SqlType.Image) r.ReadBytes(5);
                    return new SqlType(tds, -2);
                case SqlType.Xml:
                    if (r.ReadByte() != 0) { r.ReadBytes(r.ReadByte() * 2); r.ReadBytes(r.ReadByte() * 2); r.ReadBytes(r.ReadUInt16() * 2); }
                    return new SqlType(SqlType.NVarChar, -1);
                default: throw new NotSupportedException("TDS type 0x" + tds.ToString("X2") + " is not supported by this stand-in.");
            }
        }

        public static object ReadValue(BinaryReader r, SqlType t)
        {
            byte[] data;
            if (t.Size == -1) data = ReadPlp(r);
            else if (t.Size == -2) { int len = r.ReadInt32(); data = len == -1 ? null : r.ReadBytes(len); }
            else if (t.IsString || t.Tds == SqlType.VarBinary) { int len = r.ReadUInt16(); data = len == 0xFFFF ? null : r.ReadBytes(len); }
            else { int len = r.ReadByte(); data = len == 0 ? null : r.ReadBytes(len); }
            if (data == null) return DBNull.Value;
            switch (t.Tds)
            {
                case SqlType.IntN:
                    return data.Length == 1 ? data[0] : data.Length == 2 ? BitConverter.ToInt16(data, 0) : data.Length == 4 ? BitConverter.ToInt32(data, 0) : (object)BitConverter.ToInt64(data, 0);
                case SqlType.BitN: return data[0] != 0;
                case SqlType.FltN: return data.Length == 4 ? BitConverter.ToSingle(data, 0) : BitConverter.ToDouble(data, 0);
                case SqlType.MoneyN:
                    return (data.Length == 4 ? BitConverter.ToInt32(data, 0) : ((long)BitConverter.ToInt32(data, 0) << 32) | BitConverter.ToUInt32(data, 4)) / 10000m;
                case SqlType.DateTimeN:
                    if (data.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(data, 0)).AddMinutes(BitConverter.ToUInt16(data, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(data, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(data, 4) * 10 / 3.0));
                case SqlType.Guid: return new Guid(data);
                case SqlType.DecimalN:
                    var magnitude = (decimal)new BigInteger(data.Skip(1).Concat(new byte[] { 0 }).ToArray());
                    for (int i = 0; i < t.Scale; i++) magnitude /= 10;
                    return data[0] == 1 ? magnitude : -magnitude;
                case SqlType.DateN: return Date(data, 0);
                case SqlType.TimeN: return Time(data, data.Length, t.Scale);
                case SqlType.DateTime2N: return Date(data, data.Length - 3).Add(Time(data, data.Length - 3, t.Scale));
                case SqlType.DateTimeOffsetN:
                    var utc = Date(data, data.Length - 5).Add(Time(data, data.Length - 5, t.Scale));
                    var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(data, data.Length - 2));
                    return new DateTimeOffset(utc.Add(offset), offset);
                case SqlType.VarBinary: case SqlType.Image: return data;
                case SqlType.VarChar: case SqlType.Text: return TdsWriter.Ansi.GetString(data);
                default: return Encoding.Unicode.GetString(data);
            }
        }

        private static DateTime Date(byte[] d, int at) => new DateTime(1, 1, 1).AddDays(d[at] | (d[at + 1] << 8) | (d[at + 2] << 16));

        private static TimeSpan Time(byte[] d, int length, byte scale)
        {
            long units = 0;
            for (int i = length - 1; i >= 0; i--) units = (units << 8) | d[i];
            for (int i = scale; i < 7; i++) units *= 10;
            return TimeSpan.FromTicks(units);
        }

        private static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int len; (len = r.ReadInt32()) != 0;) ms.Write(r.ReadBytes(len), 0, len);
            return ms.ToArray();
        }
    }

    /// <summary>Writes TDS tokens (MS-TDS 2.2.7) into a reply.</summary>
    internal class TdsWriter : MemoryStream
    {
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        public static readonly Encoding Ansi = Encoding.GetEncoding(1252);
        public int Rows;
        public string LastError;

        public void WriteUShort(int v) { WriteByte((byte)v); WriteByte((byte)(v >> 8)); }
        public void WriteUShortBE(int v) { WriteByte((byte)(v >> 8)); WriteByte((byte)v); }
        public void WriteInt(int v) => Write(BitConverter.GetBytes(v), 0, 4);
        public void WriteLong(long v) => Write(BitConverter.GetBytes(v), 0, 8);
        public void WriteBVarChar(string s) { WriteByte((byte)s.Length); WriteBytes(Encoding.Unicode.GetBytes(s)); }
        public void WriteBytes(byte[] b) => Write(b, 0, b.Length);

        public void WriteDone(byte token, ushort status, ushort curCmd, long count)
        {
            WriteByte(token);
            WriteUShort(status);
            WriteUShort(curCmd);
            WriteLong(count);
        }

        public void WriteError(int number, byte cls, string message)
        {
            LastError = message;
            byte[] msg = Encoding.Unicode.GetBytes(message), server = Encoding.Unicode.GetBytes("SqlServerStandIn");
            WriteByte(0xAA);
            WriteUShort(4 + 1 + 1 + 2 + msg.Length + 1 + server.Length + 1 + 4);
            WriteInt(number);
            WriteByte(1);
            WriteByte(cls);
            WriteUShort(message.Length);
            WriteBytes(msg);
            WriteByte((byte)(server.Length / 2));
            WriteBytes(server);
            WriteByte(0);
            WriteInt(1);
        }

        public void WriteEnvChange(byte type, string newValue, string oldValue)
        {
            WriteByte(0xE3);
            WriteUShort(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
            WriteByte(type);
            WriteBVarChar(newValue);
            WriteBVarChar(oldValue);
        }

        public void WriteEnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            WriteByte(0xE3);
            WriteUShort(1 + 1 + newValue.Length + 1 + oldValue.Length);
            WriteByte(type);
            WriteByte((byte)newValue.Length);
            WriteBytes(newValue);
            WriteByte((byte)oldValue.Length);
            WriteBytes(oldValue);
        }

        public void WriteReturnStatus(int status) { WriteByte(0x79); WriteInt(status); }

        public void WriteReturnValue(int ordinal, string name, SqlType type, object value)
        {
            if (type.Size < -1) type = new SqlType(type.Tds == SqlType.Image ? SqlType.VarBinary : type.Tds == SqlType.Text ? SqlType.VarChar : SqlType.NVarChar, -1);
            WriteByte(0xAC);
            WriteUShort(ordinal);
            WriteBVarChar(name);
            WriteByte(1);
            WriteInt(0);
            WriteUShort(1);
            WriteTypeInfo(type);
            WriteValue(type, value);
        }

        public void WriteColMetadata(List<Column> columns)
        {
            WriteByte(0x81);
            WriteUShort(columns.Count);
            foreach (Column c in columns)
            {
                WriteInt(0);        // user type
                WriteUShort(0x09);  // nullable, updatable
                WriteTypeInfo(c.Type);
                WriteBVarChar(c.Name ?? "");
            }
        }

        public void WriteRow(List<Column> columns, object[] values)
        {
            Rows++;
            WriteByte(0xD1);
            for (int i = 0; i < columns.Count; i++) WriteValue(columns[i].Type, values[i]);
        }

        private void WriteTypeInfo(SqlType t)
        {
            WriteByte(t.Tds);
            switch (t.Tds)
            {
                case SqlType.DecimalN: WriteByte((byte)t.Size); WriteByte(t.Prec); WriteByte(t.Scale); break;
                case SqlType.DateN: break;
                case SqlType.TimeN: case SqlType.DateTime2N: case SqlType.DateTimeOffsetN: WriteByte(t.Scale); break;
                case SqlType.NVarChar: case SqlType.VarChar: WriteUShort(t.Size < 0 ? 0xFFFF : t.Size); WriteBytes(Collation); break;
                case SqlType.VarBinary: WriteUShort(t.Size < 0 ? 0xFFFF : t.Size); break;
                default: WriteByte((byte)t.Size); break;
            }
        }

        private void WriteValue(SqlType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (t.Tds == SqlType.NVarChar || t.Tds == SqlType.VarChar || t.Tds == SqlType.VarBinary)
            {
                byte[] data = isNull ? null : v is byte[] b ? b : t.Tds == SqlType.VarChar ? Ansi.GetBytes(v.ToString()) : Encoding.Unicode.GetBytes(v.ToString());
                if (t.Size >= 0) { WriteUShort(data == null ? 0xFFFF : data.Length); if (data != null) WriteBytes(data); return; }
                if (data == null) { WriteLong(-1); return; }
                WriteLong(data.Length);
                if (data.Length > 0) { WriteInt(data.Length); WriteBytes(data); }
                WriteInt(0);
                return;
            }
            if (isNull) { WriteByte(0); return; }
            switch (t.Tds)
            {
                case SqlType.IntN:
                    long l = Convert.ToInt64(v);
                    WriteByte((byte)t.Size);
                    Write(BitConverter.GetBytes(l), 0, t.Size);
                    break;
                case SqlType.BitN: WriteByte(1); WriteByte((bool)v ? (byte)1 : (byte)0); break;
                case SqlType.FltN:
                    WriteByte((byte)t.Size);
                    WriteBytes(t.Size == 4 ? BitConverter.GetBytes((float)Convert.ToDouble(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
                    break;
                case SqlType.MoneyN:
                    long money = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                    WriteByte((byte)t.Size);
                    if (t.Size == 4) WriteInt((int)money); else { WriteInt((int)(money >> 32)); WriteInt((int)money); }
                    break;
                case SqlType.DecimalN:
                    decimal d = Math.Round(Convert.ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                    var digits = BigInteger.Parse(Math.Abs(d).ToString("F" + t.Scale, System.Globalization.CultureInfo.InvariantCulture).Replace(".", ""));
                    byte[] mag = digits.ToByteArray();
                    WriteByte((byte)t.Size);
                    WriteByte(d < 0 ? (byte)0 : (byte)1);
                    for (int i = 0; i < t.Size - 1; i++) WriteByte(i < mag.Length ? mag[i] : (byte)0);
                    break;
                case SqlType.DateTimeN:
                    var dt = (DateTime)v;
                    int ticks = (int)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                    if (ticks >= 25920000) { ticks = 0; days++; }
                    WriteByte(8); WriteInt(days); WriteInt(ticks);
                    break;
                case SqlType.DateN: WriteByte(3); WriteDate((DateTime)v); break;
                case SqlType.TimeN: WriteByte(5); Write(BitConverter.GetBytes(((TimeSpan)v).Ticks), 0, 5); break;
                case SqlType.DateTime2N:
                    var dt2 = (DateTime)v;
                    WriteByte(8);
                    Write(BitConverter.GetBytes(dt2.TimeOfDay.Ticks), 0, 5);
                    WriteDate(dt2);
                    break;
                case SqlType.Guid: WriteByte(16); WriteBytes(((Guid)v).ToByteArray()); break;
            }
        }

        private void WriteDate(DateTime d)
        {
            int days = (d.Date - DateTime.MinValue).Days;
            WriteByte((byte)days); WriteByte((byte)(days >> 8)); WriteByte((byte)(days >> 16));
        }
    }
}
