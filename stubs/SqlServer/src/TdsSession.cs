// Stand-in for Microsoft SQL Server: one client connection speaking TDS 7.4 (PRELOGIN without
// encryption, LOGIN7, SQL batches, RPC sp_executesql, transaction-manager requests), each
// statement run on PostgreSQL through Npgsql after TSqlRewriter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    public class TdsSession
    {
        // Korean_Wansung_CI_AS: varchar values travel in code page 949
        static readonly byte[] Collation = { 0x12, 0x04, 0xD0, 0x00, 0x00 };
        const int PacketSize = 4096;
        static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        static readonly bool Trace = Environment.GetEnvironmentVariable("MART_TDS_TRACE") == "1";

        readonly TcpClient client;
        readonly string database, user, password, pgConnectionString;
        NetworkStream stream;
        NpgsqlConnection pg;
        NpgsqlTransaction tx;
        long txId;

        public TdsSession(TcpClient client, string database, string user, string password, string pgConnectionString)
        {
            this.client = client;
            this.database = database;
            this.user = user;
            this.password = password;
            this.pgConnectionString = pgConnectionString;
        }

        public void Run()
        {
            try
            {
                stream = client.GetStream();
                while (true)
                {
                    byte type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    // A pooled connection handed out again asks to be reset first; a PostgreSQL
                    // connection lost meanwhile is opened anew.
                    if (pg != null && (pg.FullState & System.Data.ConnectionState.Broken) != 0)
                    {
                        pg.Dispose(); tx = null;
                        pg = new NpgsqlConnection(pgConnectionString);
                        pg.Open();
                    }
                    if (Trace && (status & 0x18) != 0) Console.WriteLine("reset " + (tx != null));
                    // Either reset bit rolls back an open transaction here. SQL Server keeps the
                    // transaction when the 0x10 bit (reset without the transaction) is set, and it
                    // also resets session settings and temporary tables, which this stub does not.
                    if ((status & 0x18) != 0 && tx != null) { tx.Rollback(); tx = null; }
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(msg)) return; break;
                        case 0x01: Batch(msg); break;
                        case 0x03: Rpc(msg); break;
                        case 0x0E: TransactionManager(msg); break;
                        // Attention: each request here runs to its end before the next message is
                        // read, so the reply only acknowledges; SQL Server cancels the running
                        // request.
                        case 0x06: var w = new TokenWriter(); w.Done(0xFD, 0x0020, 0, 0); Send(w); break;
                        // Other message types, bulk load among them, are not served by this stub;
                        // the exception ends the session.
                        default: throw new InvalidDataException("unsupported TDS message type " + type);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException || ex is EndOfStreamException)) Console.WriteLine("session: " + ex);
            }
            finally
            {
                if (pg != null) pg.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            var body = new MemoryStream();
            type = 0; status = 0;
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadFully(header, 8)) return null;
                type = header[0];
                status = (byte)(status | header[1]);
                int len = (header[2] << 8) | header[3];
                byte[] data = new byte[len - 8];
                if (!ReadFully(data, data.Length)) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadFully(byte[] buf, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buf, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(TokenWriter w) { Send(w.ToArray(), 0x04); }

        void Send(byte[] payload, byte type)
        {
            int offset = 0;
            byte id = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, payload.Length - offset);
                bool last = offset + chunk >= payload.Length;
                byte[] packet = new byte[chunk + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[6] = id++;
                Buffer.BlockCopy(payload, offset, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < payload.Length);
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, MARS off
            var w = new TokenWriter();
            byte[][] options = { new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte(tokens[i]);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte(0); w.Byte((byte)options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] o in options) w.Bytes(o);
            Send(w);
        }

        bool Login(byte[] m)
        {
            Func<int, string> field = pos =>
            {
                int off = BitConverter.ToUInt16(m, pos), len = BitConverter.ToUInt16(m, pos + 2);
                return Encoding.Unicode.GetString(m, off, len * 2);
            };
            string loginUser = field(40), db = field(68);
            int pOff = BitConverter.ToUInt16(m, 44), pLen = BitConverter.ToUInt16(m, 46) * 2;
            byte[] pw = new byte[pLen];
            for (int i = 0; i < pLen; i++)
            {
                int b = m[pOff + i] ^ 0xA5;
                pw[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            var w = new TokenWriter();
            if (!string.Equals(loginUser, user, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != password)
            {
                w.Error(18456, 14, "Login failed for user '" + loginUser + "'.");
                w.Done(0xFD, 0x0002, 0, 0);
                Send(w);
                return false;
            }
            if (db != "" && !string.Equals(db, database, StringComparison.OrdinalIgnoreCase))
            {
                w.Error(4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
                w.Done(0xFD, 0x0002, 0, 0);
                Send(w);
                return false;
            }
            pg = new NpgsqlConnection(pgConnectionString);
            pg.Open();
            w.EnvChange(1, Encoding.Unicode.GetBytes(database), Encoding.Unicode.GetBytes("master"), true);
            w.EnvChange(7, Collation, new byte[0], false);
            // The packet size the client asks for in LOGIN7 is ignored here, while SQL Server
            // takes the client's request and reports that size.
            w.EnvChange(4, Encoding.Unicode.GetBytes(PacketSize.ToString()), Encoding.Unicode.GetBytes(PacketSize.ToString()), true);
            var ack = new TokenWriter();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            w.Byte(0xAD); w.UShort(ack.Length); w.Bytes(ack.ToArray());
            w.Done(0xFD, 0, 0, 0);
            Send(w);
            return true;
        }

        static int SkipAllHeaders(byte[] m) { return BitConverter.ToInt32(m, 0); }

        void Batch(byte[] m)
        {
            int start = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            var w = new TokenWriter();
            Execute(w, sql, new Dictionary<string, object>(), false);
            Send(w);
        }

        void Rpc(byte[] m)
        {
            var r = new TdsReader(m, SkipAllHeaders(m));
            int nameLen = r.UShort();
            string proc = nameLen == 0xFFFF ? "#" + r.UShort() : r.Unicode(nameLen);
            r.UShort();
            var args = new List<KeyValuePair<string, object>>();
            while (!r.End)
            {
                string name = r.Unicode(r.Byte());
                r.Byte();
                args.Add(new KeyValuePair<string, object>(name, r.Value()));
            }
            var w = new TokenWriter();
            // Only sp_executesql (procedure id 10) runs in this stub; any other procedure gets
            // error 2812, where SQL Server would run it if it exists.
            if (proc == "#10" || proc.ToLowerInvariant().EndsWith("sp_executesql"))
            {
                var values = new Dictionary<string, object>();
                // args[1], the declaration list, is not read, so values keep the types they were
                // sent with rather than being converted to the declared types as in SQL Server;
                // OUTPUT parameters send nothing back.
                for (int i = 2; i < args.Count; i++) values[args[i].Key.TrimStart('@').ToLowerInvariant()] = args[i].Value;
                Execute(w, (string)args[0].Value, values, true);
            }
            else
            {
                w.Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
                w.Done(0xFE, 0x0002, 0, 0);
            }
            Send(w);
        }

        void TransactionManager(byte[] m)
        {
            var r = new TdsReader(m, SkipAllHeaders(m));
            int request = r.UShort();
            if (Trace) Console.WriteLine("TM request " + request);
            var w = new TokenWriter();
            byte[] id = BitConverter.GetBytes(txId);
            switch (request)
            {
                case 5:
                    if (tx == null) tx = pg.BeginTransaction();
                    id = BitConverter.GetBytes(++txId);
                    w.EnvChange(8, id, new byte[0], false);
                    break;
                case 7:
                    if (tx != null) tx.Commit();
                    tx = null;
                    w.EnvChange(9, new byte[0], id, false);
                    break;
                case 8:
                    if (tx != null) tx.Rollback();
                    tx = null;
                    w.EnvChange(10, new byte[0], id, false);
                    break;
                default:
                    // Requests other than begin (5), commit (7) and rollback (8) get an error
                    // here, among them the save and distributed-transaction requests that SQL
                    // Server serves.
                    w.Error(8509, 16, "Transaction manager request " + request + " is not supported.");
                    w.Done(0xFD, 0x0002, 0, 0);
                    Send(w);
                    return;
            }
            w.Done(0xFD, 0, 0, 0);
            Send(w);
        }

        class Result
        {
            public List<string> Names = new List<string>();
            public List<Type> Types = new List<Type>();
            public List<object[]> Rows = new List<object[]>();
        }

        void Execute(TokenWriter w, string sql, Dictionary<string, object> values, bool rpc)
        {
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            try
            {
                var rw = new TSqlRewriter(sql, values);
                if (Trace) Console.WriteLine("T-SQL: " + sql + "\nPG: " + rw.Sql);
                var results = new List<Result>();
                int affected;
                Pg("SAVEPOINT tds_statement");
                try
                {
                    using (var cmd = new NpgsqlCommand(rw.Sql, pg, tx))
                    {
                        for (int i = 0; i < rw.Parameters.Count; i++)
                        {
                            object v = rw.Parameters[i] ?? DBNull.Value;
                            var p = new NpgsqlParameter("tds" + (i + 1), v);
                            if (v is string || v == DBNull.Value) p.NpgsqlDbType = NpgsqlDbType.Unknown;
                            cmd.Parameters.Add(p);
                        }
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            do
                            {
                                if (reader.FieldCount == 0) continue;
                                var res = new Result();
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    string name = reader.GetName(i), spelled;
                                    // Names not spelled in the statement, such as those from
                                    // SELECT *, come back in upper case here, while SQL Server
                                    // returns them as the table declares them.
                                    res.Names.Add(name == "?column?" ? "" : rw.Names.TryGetValue(name, out spelled) ? spelled : name.ToUpperInvariant());
                                    res.Types.Add(reader.GetFieldType(i));
                                }
                                while (reader.Read())
                                {
                                    var row = new object[reader.FieldCount];
                                    reader.GetValues(row);
                                    res.Rows.Add(row);
                                }
                                results.Add(res);
                            } while (reader.NextResult());
                            affected = reader.RecordsAffected;
                        }
                    }
                }
                catch
                {
                    Pg("ROLLBACK TO SAVEPOINT tds_statement");
                    throw;
                }
                Pg("RELEASE SAVEPOINT tds_statement");
                foreach (Result res in results)
                {
                    WriteResult(w, res);
                    w.Done(done, 0x0011, 0xC1, res.Rows.Count);
                }
                // Statements without rows get a single DONE after all result sets, carrying
                // RecordsAffected, where SQL Server sends one DONE per statement.
                if (results.Count == 0) w.Done(done, (ushort)(affected >= 0 ? 0x0011 : 0x0001), 0xC3, Math.Max(affected, 0));
                if (rpc) { w.Byte(0x79); w.Int(0); }
                w.Done(rpc ? (byte)0xFE : (byte)0xFD, 0, 0, 0);
            }
            catch (Exception ex)
            {
                var pe = ex as PostgresException;
                string message = pe != null ? pe.MessageText : ex.Message;
                Console.WriteLine("error: " + message + "\n  in: " + sql);
                // Only unique (23505 to 2627) and not-null (23502 to 515) violations get SQL
                // Server's numbers; other database errors become 50000 and any other failure 102,
                // whatever SQL Server would report.
                int number = pe == null ? 102 : pe.SqlState == "23505" ? 2627 : pe.SqlState == "23502" ? 515 : 50000;
                w.Error(number, 16, message);
                w.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x0002, 0, 0);
            }
        }

        /// <summary>Outside a transaction the savepoint statements are left out.</summary>
        void Pg(string sql)
        {
            if (tx == null) return;
            using (var cmd = new NpgsqlCommand(sql, pg, tx)) cmd.ExecuteNonQuery();
        }

        static void WriteResult(TokenWriter w, Result res)
        {
            int n = res.Names.Count;
            var kinds = new char[n];
            var scales = new int[n];
            w.Byte(0x81);
            w.UShort(n);
            for (int c = 0; c < n; c++)
            {
                Type t = res.Types[c];
                w.Int(0);
                // Every column is marked nullable here, whatever the table declares; SQL Server
                // reports each column's own nullability.
                w.UShort(0x0009);
                if (t == typeof(int) || t == typeof(short) || t == typeof(long) || t == typeof(byte))
                {
                    kinds[c] = 'i'; scales[c] = t == typeof(long) ? 8 : t == typeof(short) ? 2 : t == typeof(byte) ? 1 : 4;
                    w.Byte(0x26); w.Byte((byte)scales[c]);
                }
                else if (t == typeof(decimal))
                {
                    kinds[c] = 'd';
                    foreach (object[] row in res.Rows)
                        if (row[c] is decimal) scales[c] = Math.Max(scales[c], (decimal.GetBits((decimal)row[c])[3] >> 16) & 0xFF);
                    // Precision is always 38 and the scale is the largest scale among the values
                    // sent, so values 1.5 and 2.25 give scale 2. The metadata follows the data
                    // rather than the column's declared precision and scale as in SQL Server.
                    w.Byte(0x6C); w.Byte(17); w.Byte(38); w.Byte((byte)scales[c]);
                }
                else if (t == typeof(double) || t == typeof(float)) { kinds[c] = 'f'; w.Byte(0x6D); w.Byte(8); }
                else if (t == typeof(bool)) { kinds[c] = 'b'; w.Byte(0x68); w.Byte(1); }
                else if (t == typeof(DateTime)) { kinds[c] = 't'; w.Byte(0x6F); w.Byte(8); }
                else if (t == typeof(byte[])) { kinds[c] = 'x'; w.Byte(0xA5); w.UShort(0xFFFF); }
                else
                {
                    kinds[c] = 's';
                    foreach (object[] row in res.Rows)
                        if (row[c] != DBNull.Value && Convert.ToString(row[c], CultureInfo.InvariantCulture).Length > 4000) kinds[c] = 'S';
                    // Every other type, uuid among them, goes out as nvarchar(4000), or as
                    // nvarchar(max) once a value passes 4000 characters; SQL Server would report
                    // the column's own type and length.
                    w.Byte(0xE7); w.UShort(kinds[c] == 'S' ? 0xFFFF : 8000); w.Bytes(Collation);
                }
                w.BVarChar(res.Names[c]);
            }
            foreach (object[] row in res.Rows)
            {
                w.Byte(0xD1);
                for (int c = 0; c < n; c++)
                {
                    object v = row[c];
                    bool isNull = v == null || v == DBNull.Value;
                    switch (kinds[c])
                    {
                        case 'i':
                            if (isNull) { w.Byte(0); break; }
                            w.Byte((byte)scales[c]);
                            long l = Convert.ToInt64(v);
                            for (int i = 0; i < scales[c]; i++) w.Byte((byte)(l >> (8 * i)));
                            break;
                        case 'd':
                            if (isNull) { w.Byte(0); break; }
                            w.Byte(17);
                            WriteDecimal(w, (decimal)v, scales[c]);
                            break;
                        case 'f':
                            if (isNull) { w.Byte(0); break; }
                            w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                            break;
                        case 'b':
                            if (isNull) { w.Byte(0); break; }
                            w.Byte(1); w.Byte((byte)((bool)v ? 1 : 0));
                            break;
                        case 't':
                            if (isNull) { w.Byte(0); break; }
                            DateTime dt = (DateTime)v;
                            int days = (dt.Date - SqlEpoch).Days;
                            long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / 10000.0 * 0.3);
                            if (ticks >= 25920000) { days++; ticks -= 25920000; }
                            w.Byte(8); w.Int(days); w.Int((int)ticks);
                            break;
                        case 'x':
                            w.Plp(isNull ? null : (byte[])v);
                            break;
                        default:
                            byte[] s = isNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                            if (kinds[c] == 'S') w.Plp(s);
                            else if (s == null) w.UShort(0xFFFF);
                            else { w.UShort(s.Length); w.Bytes(s); }
                            break;
                    }
                }
            }
        }

        static void WriteDecimal(TokenWriter w, decimal d, int scale)
        {
            int[] bits = decimal.GetBits(d);
            int sc = (bits[3] >> 16) & 0xFF;
            BigInteger mant = (uint)bits[0] | ((BigInteger)(uint)bits[1] << 32) | ((BigInteger)(uint)bits[2] << 64);
            mant *= BigInteger.Pow(10, scale - sc);
            w.Byte((byte)(bits[3] < 0 ? 0 : 1));
            byte[] b = mant.ToByteArray();
            for (int i = 0; i < 16; i++) w.Byte(i < b.Length ? b[i] : (byte)0);
        }

        /// <summary>Reads RPC parameter values (TYPE_INFO then value).</summary>
        class TdsReader
        {
            readonly byte[] m;
            int pos;
            public TdsReader(byte[] m, int pos) { this.m = m; this.pos = pos; }
            public bool End { get { return pos >= m.Length; } }
            public int Byte() { return m[pos++]; }
            public int UShort() { int v = BitConverter.ToUInt16(m, pos); pos += 2; return v; }
            public int Int() { int v = BitConverter.ToInt32(m, pos); pos += 4; return v; }
            public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(m, pos, b, 0, n); pos += n; return b; }
            public string Unicode(int chars) { return Encoding.Unicode.GetString(Take(chars * 2)); }

            byte[] Plp()
            {
                long total = BitConverter.ToInt64(m, pos); pos += 8;
                if (total == -1) return null;
                var ms = new MemoryStream();
                for (int len = Int(); len > 0; len = Int()) ms.Write(Take(len), 0, len);
                return ms.ToArray();
            }

            static Encoding CodePage(byte[] collation)
            {
                int lcid = collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
                try { return Encoding.GetEncoding(new CultureInfo(lcid).TextInfo.ANSICodePage); }
                catch { return Encoding.GetEncoding(949); }
            }

            public object Value()
            {
                int type = Byte();
                switch (type)
                {
                    case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        byte[] coll = type == 0xA5 || type == 0xAD ? null : Take(5);
                        byte[] data;
                        if (max == 0xFFFF) data = Plp();
                        else { int len = UShort(); data = len == 0xFFFF ? null : Take(len); }
                        if (data == null) return null;
                        if (coll == null) return data;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                    }
                    case 0x22: case 0x23: case 0x63:
                    {
                        Int();
                        byte[] coll = type == 0x22 ? null : Take(5);
                        int len = Int();
                        if (len == -1) return null;
                        byte[] data = Take(len);
                        if (coll == null) return data;
                        return type == 0x63 ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                    }
                    case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E:
                    {
                        Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        byte[] d = Take(len);
                        if (type == 0x26) return len == 1 ? d[0] : len == 2 ? BitConverter.ToInt16(d, 0) : len == 4 ? BitConverter.ToInt32(d, 0) : (object)BitConverter.ToInt64(d, 0);
                        if (type == 0x68) return d[0] != 0;
                        if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                        if (type == 0x6F)
                            return len == 4 ? SqlEpoch.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                                : SqlEpoch.AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) / 0.3));
                        long money = len == 4 ? BitConverter.ToInt32(d, 0) : ((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4);
                        return money / 10000m;
                    }
                    case 0x6A: case 0x6C:
                    {
                        Byte(); Byte(); int scale = Byte();
                        int len = Byte();
                        if (len == 0) return null;
                        bool positive = Byte() == 1;
                        byte[] mag = Take(len - 1);
                        var bi = new BigInteger(Concat(mag, new byte[] { 0 }));
                        decimal v = (decimal)bi / (decimal)BigInteger.Pow(10, scale);
                        return positive ? v : -v;
                    }
                    case 0x30: return (byte)Byte();
                    case 0x32: return Byte() != 0;
                    case 0x34: return (short)UShort();
                    case 0x38: return Int();
                    case 0x7F: { long v = BitConverter.ToInt64(m, pos); pos += 8; return v; }
                    case 0x3E: { double v = BitConverter.ToDouble(m, pos); pos += 8; return v; }
                    case 0x3D: { int days = Int(); uint t = (uint)Int(); return SqlEpoch.AddDays(days).AddMilliseconds(Math.Round(t / 0.3)); }
                    // Parameters of other types, such as uniqueidentifier, date or datetime2,
                    // throw here and end the whole session, where SQL Server accepts them.
                    default: throw new InvalidDataException("unsupported parameter type 0x" + type.ToString("X2"));
                }
            }

            static byte[] Concat(byte[] a, byte[] b)
            {
                var r = new byte[a.Length + b.Length];
                Buffer.BlockCopy(a, 0, r, 0, a.Length);
                Buffer.BlockCopy(b, 0, r, a.Length, b.Length);
                return r;
            }
        }

        /// <summary>Builds a token stream.</summary>
        class TokenWriter
        {
            readonly MemoryStream ms = new MemoryStream();
            public int Length { get { return (int)ms.Length; } }
            public byte[] ToArray() { return ms.ToArray(); }
            public void Byte(byte b) { ms.WriteByte(b); }
            public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
            public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
            public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
            public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
            public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

            public void Plp(byte[] data)
            {
                if (data == null) { Bytes(BitConverter.GetBytes(-1L)); return; }
                Bytes(BitConverter.GetBytes((long)data.Length));
                if (data.Length > 0) { Int(data.Length); Bytes(data); }
                Int(0);
            }

            /// <summary>ENVCHANGE; text values carry their length in characters.</summary>
            public void EnvChange(byte type, byte[] newValue, byte[] oldValue, bool text)
            {
                Byte(0xE3);
                UShort(3 + newValue.Length + oldValue.Length);
                Byte(type);
                Byte((byte)(text ? newValue.Length / 2 : newValue.Length)); Bytes(newValue);
                Byte((byte)(text ? oldValue.Length / 2 : oldValue.Length)); Bytes(oldValue);
            }

            public void Error(int number, byte severity, string message)
            {
                var e = new TokenWriter();
                e.Int(number); e.Byte(1); e.Byte(severity);
                e.USVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
                e.BVarChar("MART"); e.BVarChar(""); e.Int(1);
                Byte(0xAA); UShort(e.Length); Bytes(e.ToArray());
            }

            public void Done(byte token, ushort status, ushort command, long rows)
            {
                Byte(token); UShort(status); UShort(command); Bytes(BitConverter.GetBytes(rows));
            }
        }
    }
}
