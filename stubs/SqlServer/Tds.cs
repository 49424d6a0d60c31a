// Part of the SQL Server stand-in (stubs/SqlServer).
// TDS 7.4 framing and tokens of the SQL Server stand-in: what Mono's SqlClient sends and expects.
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Reads whole TDS messages (one or more packets up to EOM) and writes token streams as packets.
    /// </summary>
    public class TdsStream
    {
        public const byte PRELOGIN = 0x12, LOGIN7 = 0x10, SQLBATCH = 0x01, RPC = 0x03, ATTENTION = 0x06, TRANSACTION = 0x0E, REPLY = 0x04;
        public const byte STATUS_EOM = 0x01, STATUS_RESET = 0x08;

        private readonly NetworkStream stream;
        public int PacketSize = 4096;

        public TdsStream(NetworkStream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// The next message: its type, whether it asks for a session reset, and its payload; null when
        /// the client has gone.
        /// </summary>
        public (byte type, bool reset, byte[] payload)? ReadMessage()
        {
            var payload = new MemoryStream();
            byte type = 0;
            bool reset = false;
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null)
                    return null;
                type = header[0];
                reset |= (header[1] & STATUS_RESET) != 0;
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExactly(length - 8);
                if (body == null)
                    return null;
                payload.Write(body, 0, body.Length);
                if ((header[1] & STATUS_EOM) != 0)
                    return (type, reset, payload.ToArray());
            }
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Sends a message, split into packets of the negotiated size.
        /// </summary>
        public void WriteMessage(byte type, byte[] data)
        {
            int max = PacketSize - 8;
            int offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                bool last = offset + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? STATUS_EOM : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)((n + 8) & 0xFF);
                packet[4] = 0;
                // The session id in bytes 4 and 5 is the same in every packet here, while SQL
                // Server writes the id of the connection's own session.
                packet[5] = 51;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
        }
    }

    /// <summary>
    /// Builds a token stream of a reply.
    /// </summary>
    public class TokenWriter
    {
        public const ushort DONE_MORE = 0x1, DONE_ERROR = 0x2, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly MemoryStream ms = new MemoryStream();
        private readonly BinaryWriter w;

        public TokenWriter()
        {
            w = new BinaryWriter(ms, Encoding.Unicode);
        }

        public byte[] ToArray() => ms.ToArray();
        public BinaryWriter Writer => w;

        public void BVarChar(string s)
        {
            s ??= "";
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        public void USVarChar(string s)
        {
            s ??= "";
            w.Write((ushort)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        private void WithLength(byte token, Action<TokenWriter> body)
        {
            var inner = new TokenWriter();
            body(inner);
            byte[] data = inner.ToArray();
            w.Write(token);
            w.Write((ushort)data.Length);
            w.Write(data);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            WithLength(0xE3, t => { t.w.Write(type); t.BVarChar(newValue); t.BVarChar(oldValue); });

        public void EnvChangeCollation() =>
            WithLength(0xE3, t => { t.w.Write((byte)7); t.w.Write((byte)5); t.w.Write(Collation); t.w.Write((byte)0); });

        public void EnvChangeResetAck() =>
            WithLength(0xE3, t => { t.w.Write((byte)18); t.w.Write((byte)0); t.w.Write((byte)0); });

        public void LoginAck() =>
            WithLength(0xAD, t =>
            {
                t.w.Write((byte)1);
                // Every login is acknowledged with the same fixed interface and server version
                // bytes, whereas SQL Server reports the interface version it agreed on and its own
                // build.
                t.w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                t.BVarChar("Microsoft SQL Server");
                t.w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });

        public void FeatureExtAck()
        {
            // No feature is acknowledged, only the list's terminator is sent, whatever the login
            // asked for; SQL Server acknowledges each requested feature it supports.
            w.Write((byte)0xAE);
            w.Write((byte)0xFF);
        }

        public void Error(int number, byte state, byte cls, string message) =>
            WithLength(0xAA, t =>
            {
                t.w.Write(number);
                t.w.Write(state);
                t.w.Write(cls);
                t.USVarChar(message);
                t.BVarChar("SQLSTANDIN");
                t.BVarChar("");
                t.w.Write(1);
            });

        public void Done(byte token, ushort status, long count)
        {
            w.Write(token);
            w.Write(status);
            // The current-command field is the same for every DONE token; SQL Server sets it to
            // the kind of statement that finished.
            w.Write((ushort)0xC1);
            w.Write(count);
        }

        public void ReturnStatus(int value)
        {
            w.Write((byte)0x79);
            w.Write(value);
        }

        public void ColMetadata(IList<Column> columns)
        {
            w.Write((byte)0x81);
            w.Write((ushort)columns.Count);
            foreach (var c in columns)
            {
                // Every column gets the same user type and flags, where SQL Server sends each
                // column's own nullability and other properties.
                w.Write(0u);
                w.Write((ushort)0x0009);
                switch (c.Type)
                {
                    case SqlType.Int: case SqlType.BigInt: case SqlType.TinyInt: case SqlType.SmallInt:
                        w.Write((byte)0x26); w.Write((byte)c.Size); break;
                    case SqlType.Bit:
                        w.Write((byte)0x68); w.Write((byte)1); break;
                    case SqlType.DateTime:
                        w.Write((byte)0x6F); w.Write((byte)8); break;
                    case SqlType.Float:
                        w.Write((byte)0x6D); w.Write((byte)8); break;
                    case SqlType.VarBinary:
                        w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                    default:
                        // Text columns are described as Unicode strings of unlimited length with
                        // one fixed collation, where SQL Server sends the declared length and the
                        // column's own collation.
                        w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(IList<Column> columns, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++)
                Value(columns[i], values[i]);
        }

        private void Value(Column c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case SqlType.Int: case SqlType.BigInt: case SqlType.TinyInt: case SqlType.SmallInt:
                    if (isNull) { w.Write((byte)0); return; }
                    long l = Convert.ToInt64(v);
                    w.Write((byte)c.Size);
                    if (c.Size == 1) w.Write((byte)l);
                    else if (c.Size == 2) w.Write((short)l);
                    else if (c.Size == 4) w.Write((int)l);
                    else w.Write(l);
                    return;
                case SqlType.Bit:
                    if (isNull) { w.Write((byte)0); return; }
                    w.Write((byte)1);
                    w.Write((byte)(ToBool(v) ? 1 : 0));
                    return;
                case SqlType.Float:
                    if (isNull) { w.Write((byte)0); return; }
                    w.Write((byte)8);
                    w.Write(Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture));
                    return;
                case SqlType.DateTime:
                    DateTime? d = isNull ? null : ToDate(v);
                    if (d == null) { w.Write((byte)0); return; }
                    w.Write((byte)8);
                    var baseDate = new DateTime(1900, 1, 1);
                    w.Write((int)(d.Value.Date - baseDate).TotalDays);
                    w.Write((int)Math.Round((d.Value - d.Value.Date).TotalMilliseconds * 0.3));
                    return;
                case SqlType.VarBinary:
                    Plp(isNull ? null : v is byte[] b ? b : Encoding.UTF8.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                    return;
                default:
                    Plp(isNull ? null : Encoding.Unicode.GetBytes(v is byte[] bytes ? Convert.ToBase64String(bytes) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                    return;
            }
        }

        private void Plp(byte[] data)
        {
            if (data == null)
            {
                w.Write(ulong.MaxValue);
                return;
            }
            w.Write((ulong)data.Length);
            if (data.Length > 0)
            {
                w.Write((uint)data.Length);
                w.Write(data);
            }
            w.Write(0u);
        }

        public static bool ToBool(object v) =>
            v is string s ? s.Equals("True", StringComparison.OrdinalIgnoreCase) || s == "1" : Convert.ToInt64(v) != 0;

        public static DateTime? ToDate(object v)
        {
            if (v is DateTime dt) return dt;
            if (v is string s && DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var parsed))
                return parsed;
            return null;
        }
    }

    public enum SqlType { Int, BigInt, TinyInt, SmallInt, Bit, DateTime, Float, NVarChar, VarBinary }

    public class Column
    {
        public string Name;
        public SqlType Type;
        public int Size => Type == SqlType.BigInt ? 8 : Type == SqlType.TinyInt ? 1 : Type == SqlType.SmallInt ? 2 : 4;
    }
}
