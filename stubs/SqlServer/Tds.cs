// Part of the SQL Server stand-in: TDS packet framing, a reader over one client message and a
// writer of the server's response tokens (MS-TDS 7.4, as System.Data.SqlClient speaks it).
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Joins or splits messages made of packets with 8-byte headers. ReadMessage collects packets
    /// until one has the end-of-message bit, and takes the message type and status from the first
    /// packet. WriteMessage cuts a message body into packets of the negotiated size. TdsReader and
    /// TdsWriter read and build the little-endian bodies, and Token puts each token's USHORT length
    /// before its body.
    /// </summary>
    static class Tds
    {
        // Message types
        public const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, BulkLoad = 0x07,
            TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
        // Token types
        public const byte ColMetadata = 0x81, Row = 0xD1, Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF,
            Error = 0xAA, Info = 0xAB, LoginAck = 0xAD, EnvChange = 0xE3, ReturnStatus = 0x79, ReturnValue = 0xAC;
        // DONE status bits
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        /// <summary>SQL_Latin1_General_CP1_CI_AS, sent as the default collation and on every text column.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        /// <summary>Reads one whole message (all its packets). Returns false at end of stream.</summary>
        public static bool ReadMessage(Stream s, out byte type, out byte status, out byte[] data)
        {
            var body = new MemoryStream();
            type = 0; status = 0; data = null;
            byte[] head = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFull(s, head, 8)) return false;
                if (first) { type = head[0]; status = head[1]; first = false; }
                int len = (head[2] << 8) | head[3];
                byte[] chunk = new byte[len - 8];
                if (!ReadFull(s, chunk, chunk.Length)) return false;
                body.Write(chunk, 0, chunk.Length);
                if ((head[1] & 0x01) != 0) break;
            }
            data = body.ToArray();
            return true;
        }

        static bool ReadFull(Stream s, byte[] buf, int count)
        {
            int off = 0;
            while (off < count)
            {
                int n = s.Read(buf, off, count - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        /// <summary>Sends a message split into packets of at most packetSize bytes.</summary>
        public static void WriteMessage(Stream s, byte type, byte[] data, int packetSize)
        {
            int max = packetSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                byte[] p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Bytes 4–5 (SPID) and 7 (window) are always zero here, and packet ids restart at
                // 1 for each message. SQL Server instead puts the session's SPID in bytes 4–5.
                p[6] = id++;
                Array.Copy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }
    }

    /// <summary>Little-endian reader over one client message.</summary>
    class TdsReader
    {
        public readonly byte[] Buf;
        public int Pos;
        public TdsReader(byte[] buf, int pos = 0) { Buf = buf; Pos = pos; }
        public bool End => Pos >= Buf.Length;
        public byte Byte() => Buf[Pos++];
        public ushort UShort() { ushort v = BitConverter.ToUInt16(Buf, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(Buf, Pos); Pos += 4; return v; }
        public uint UInt() { uint v = BitConverter.ToUInt32(Buf, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(Buf, Pos); Pos += 8; return v; }
        public ulong ULong() { ulong v = BitConverter.ToUInt64(Buf, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { byte[] b = new byte[n]; Array.Copy(Buf, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { string v = Encoding.Unicode.GetString(Buf, Pos, chars * 2); Pos += chars * 2; return v; }
        public string BVarChar() => Unicode(Byte());
        public string UsVarChar() => Unicode(UShort());
        /// <summary>Skips the ALL_HEADERS block that starts batch, RPC and transaction requests.</summary>
        public void SkipAllHeaders() { int total = BitConverter.ToInt32(Buf, Pos); Pos += total; }
    }

    /// <summary>Builds a response message out of tokens.</summary>
    class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();
        public byte[] ToArray() => ms.ToArray();
        public long Length => ms.Length;
        public void Byte(byte b) => ms.WriteByte(b);
        public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
        public void UShort(int v) => Bytes(BitConverter.GetBytes((ushort)v));
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void UInt(uint v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void Unicode(string s) => Bytes(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { s ??= ""; Byte((byte)s.Length); Unicode(s); }
        public void UsVarChar(string s) { s ??= ""; UShort(s.Length); Unicode(s); }

        /// <summary>Writes a token whose body is length-prefixed (USHORT).</summary>
        public void Token(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            byte[] b = inner.ToArray();
            Byte(token); UShort(b.Length); Bytes(b);
        }

        public void Done(byte token, ushort status, ushort curCmd, long rows)
        {
            Byte(token); UShort(status); UShort(curCmd); Long(rows);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            Token(Tds.EnvChange, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue) =>
            Token(Tds.EnvChange, w =>
            {
                w.Byte(type);
                w.Byte((byte)newValue.Length); w.Bytes(newValue);
                w.Byte((byte)oldValue.Length); w.Bytes(oldValue);
            });

        /// <summary>ERROR (class above 10) or INFO token.</summary>
        public void Message(bool error, int number, byte cls, string text, string proc = "", int line = 1) =>
            Token(error ? Tds.Error : Tds.Info, w =>
            {
                w.Int(number); w.Byte(1); w.Byte(cls);
                // The server name is always SQLSTANDIN and the state byte is always 1. SQL Server
                // sends its own instance name and the error's actual state.
                w.UsVarChar(text); w.BVarChar("SQLSTANDIN"); w.BVarChar(proc); w.Int(line);
            });
    }
}
