// Part of the SQL Server stand-in: TDS TYPE_INFO and values, read from RPC parameters and bulk
// load rows, and written for result columns (mapped from MariaDB's) and OUTPUT parameters.
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// Reads and writes TDS types and values. Read fills Type, MaxLen, Precision, Scale and
    /// Collation according to the type code. ReadValue picks the length form: fixed, byte, USHORT,
    /// INT after a text pointer, or PLP chunks. Decode then turns the bytes into CLR values. Write
    /// and WriteValue do the reverse through Encode. FromColumn, FromDeclared and FromValue choose
    /// the SQL Server type used for MariaDB columns, declared procedure parameters and untyped
    /// OUTPUT values.
    /// </summary>
    class TypeInfo
    {
        // Type codes
        public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A,
            Flt4 = 0x3B, Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F,
            Guid = 0x24, IntN = 0x26, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D,
            MoneyN = 0x6E, DateTimN = 0x6F, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B,
            BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF,
            Xml = 0xF1, Text = 0x23, Image = 0x22, NText = 0x63;

        public byte Type;
        public int MaxLen;          // bytes; 0xFFFF marks a (max) type sent as PLP
        public byte Precision, Scale;
        public byte[] Collation;

        static readonly System.DateTime Base1900 = new System.DateTime(1900, 1, 1);
        static readonly Encoding Latin1 = Encoding.Latin1;

        bool IsPlp => MaxLen == 0xFFFF && (Type == BigVarBinary || Type == BigVarChar || Type == NVarChar) || Type == Xml;
        bool IsUShortLen => Type == BigVarBinary || Type == BigVarChar || Type == BigBinary || Type == BigChar || Type == NVarChar || Type == NChar;
        bool IsLongLen => Type == Text || Type == Image || Type == NText;

        static int FixedLength(byte t) => t switch
        {
            Null => 0, Int1 => 1, Bit => 1, Int2 => 2, Int4 => 4, DateTim4 => 4, Flt4 => 4, Money4 => 4,
            Money => 8, DateTime => 8, Flt8 => 8, Int8 => 8, _ => -1
        };

        static int TimeBytes(byte scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

        public static TypeInfo Read(TdsReader r)
        {
            var ti = new TypeInfo { Type = r.Byte() };
            byte t = ti.Type;
            if (FixedLength(t) >= 0) ti.MaxLen = FixedLength(t);
            else if (t == DecimalN || t == NumericN) { ti.MaxLen = r.Byte(); ti.Precision = r.Byte(); ti.Scale = r.Byte(); }
            else if (t == DateN) ti.MaxLen = 3;
            else if (t == TimeN || t == DateTime2N || t == DateTimeOffsetN) ti.Scale = r.Byte();
            else if (ti.IsUShortLen)
            {
                ti.MaxLen = r.UShort();
                if (t == BigVarChar || t == BigChar || t == NVarChar || t == NChar) ti.Collation = r.Bytes(5);
            }
            else if (ti.IsLongLen)
            {
                ti.MaxLen = r.Int();
                if (t != Image) ti.Collation = r.Bytes(5);
            }
            else if (t == Xml)
            {
                if (r.Byte() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
            }
            else ti.MaxLen = r.Byte();  // GUID, INTN, BITN, FLTN, MONEYN, DATETIMN
            return ti;
        }

        /// <summary>Reads one value; inRow is true for bulk load rows (text types carry a text pointer there).</summary>
        public object ReadValue(TdsReader r, bool inRow)
        {
            byte t = Type;
            int len;
            if (FixedLength(t) >= 0) len = FixedLength(t);
            else if (IsPlp) return ReadPlp(r);
            else if (IsUShortLen) { len = r.UShort(); if (len == 0xFFFF) return DBNull.Value; }
            else if (IsLongLen)
            {
                if (inRow)
                {
                    int ptr = r.Byte();
                    if (ptr == 0) return DBNull.Value;
                    r.Pos += ptr + 8;
                }
                len = r.Int();
                if (len == -1) return DBNull.Value;
            }
            else { len = r.Byte(); if (len == 0) return DBNull.Value; }
            return Decode(r.Bytes(len));
        }

        object ReadPlp(TdsReader r)
        {
            ulong total = r.ULong();
            if (total == ulong.MaxValue) return DBNull.Value;
            var ms = new System.IO.MemoryStream();
            for (uint chunk; (chunk = r.UInt()) != 0;) ms.Write(r.Bytes((int)chunk));
            return Decode(ms.ToArray());
        }

        object Decode(byte[] b)
        {
            switch (Type)
            {
                case Null: return DBNull.Value;
                case Int1: case Int2: case Int4: case Int8: case IntN:
                    return b.Length switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => (object)BitConverter.ToInt64(b) };
                case Bit: case BitN: return b[0] != 0;
                case Flt4: case Flt8: case FltN:
                    return b.Length == 4 ? BitConverter.ToSingle(b) : (object)BitConverter.ToDouble(b);
                case Money: case Money4: case MoneyN:
                    return b.Length == 4 ? BitConverter.ToInt32(b) / 10000m
                        : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case DateTime: case DateTim4: case DateTimN:
                    return b.Length == 4
                        ? Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                case DecimalN: case NumericN:
                    {
                        var d = new decimal(BitConverter.ToInt32(b, 1), b.Length > 5 ? BitConverter.ToInt32(b, 5) : 0,
                            b.Length > 9 ? BitConverter.ToInt32(b, 9) : 0, b[0] == 0, Scale);
                        return d;
                    }
                case Guid: return new System.Guid(b);
                case DateN: return Date(b, 0);
                case TimeN: return Time(b, 0, b.Length);
                case DateTime2N: return Date(b, b.Length - 3).Add(Time(b, 0, b.Length - 3));
                case DateTimeOffsetN:
                    {
                        var utc = Date(b, b.Length - 5).Add(Time(b, 0, b.Length - 5));
                        return new DateTimeOffset(utc, TimeSpan.Zero).ToOffset(TimeSpan.FromMinutes(BitConverter.ToInt16(b, b.Length - 2))).DateTime;
                    }
                case NVarChar: case NChar: case NText: case Xml: return Encoding.Unicode.GetString(b);
                // Char, varchar and text values are read here as Latin-1 whatever the collation
                // says. SQL Server uses the collation's code page, which is 1252 for
                // SQL_Latin1_General_CP1_CI_AS, and that code page maps bytes 0x80–0x9F to other
                // characters.
                case BigVarChar: case BigChar: case Text: return Latin1.GetString(b);
                default: return b;  // binary types
            }
        }

        static System.DateTime Date(byte[] b, int off) =>
            System.DateTime.MinValue.AddDays(b[off] | b[off + 1] << 8 | b[off + 2] << 16);

        TimeSpan Time(byte[] b, int off, int len)
        {
            long v = 0;
            for (int i = len - 1; i >= 0; i--) v = (v << 8) | b[off + i];
            for (int s = Scale; s < 7; s++) v *= 10;
            return new TimeSpan(v);
        }

        // ---- Writing (server to client) ----

        public void Write(TdsWriter w)
        {
            w.Byte(Type);
            if (FixedLength(Type) >= 0 || Type == DateN) return;
            // Decimal and numeric always announce a 17-byte length, and Encode always sends 17
            // bytes. SQL Server sends 5, 9, 13 or 17 bytes, depending on the precision.
            if (Type == DecimalN || Type == NumericN) { w.Byte(17); w.Byte(Precision); w.Byte(Scale); }
            else if (Type == TimeN || Type == DateTime2N || Type == DateTimeOffsetN) w.Byte(Scale);
            else if (IsUShortLen) { w.UShort(MaxLen); if (Collation != null) w.Bytes(Collation); }
            else if (IsLongLen) { w.Int(MaxLen); if (Type != Image) w.Bytes(Tds.Collation); }
            else if (Type == Xml) w.Byte(0);
            else w.Byte((byte)MaxLen);
        }

        public void WriteValue(TdsWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (IsPlp)
            {
                if (isNull) { w.Long(-1); return; }
                byte[] data = Encode(v);
                w.Long(data.Length);
                if (data.Length > 0) { w.Int(data.Length); w.Bytes(data); }
                w.Int(0);
            }
            else if (IsUShortLen)
            {
                if (isNull) { w.UShort(0xFFFF); return; }
                byte[] data = Encode(v);
                if (data.Length > MaxLen) Array.Resize(ref data, MaxLen);
                w.UShort(data.Length); w.Bytes(data);
            }
            else if (IsLongLen)
            {
                if (isNull) { w.Byte(0); return; }
                byte[] data = Encode(v);
                // The text pointer and the timestamp are always all zeros here, unlike the real
                // values SQL Server sends.
                w.Byte(16); w.Bytes(new byte[16]); w.Bytes(new byte[8]);
                w.Int(data.Length); w.Bytes(data);
            }
            else if (FixedLength(Type) >= 0) w.Bytes(isNull ? new byte[FixedLength(Type)] : Encode(v));
            else
            {
                if (isNull) { w.Byte(0); return; }
                byte[] data = Encode(v);
                w.Byte((byte)data.Length); w.Bytes(data);
            }
        }

        byte[] Encode(object v)
        {
            switch (Type)
            {
                case IntN: case Int1: case Int2: case Int4: case Int8:
                    {
                        long n = v is bool bl ? (bl ? 1 : 0) : Convert.ToInt64(v);
                        int size = Type == IntN ? MaxLen : FixedLength(Type);
                        byte[] all = BitConverter.GetBytes(n);
                        Array.Resize(ref all, size);
                        return all;
                    }
                case BitN: case Bit: return new[] { (byte)(Convert.ToBoolean(v is ulong u ? u != 0 : v) ? 1 : 0) };
                case FltN: case Flt4: case Flt8:
                    return MaxLen == 4 || Type == Flt4 ? BitConverter.GetBytes(Convert.ToSingle(v)) : BitConverter.GetBytes(Convert.ToDouble(v));
                case MoneyN: case Money: case Money4:
                    {
                        long n = (long)decimal.Round(Convert.ToDecimal(v) * 10000m);
                        if (MaxLen == 4 || Type == Money4) return BitConverter.GetBytes((int)n);
                        byte[] b = new byte[8];
                        BitConverter.GetBytes((int)(n >> 32)).CopyTo(b, 0);
                        BitConverter.GetBytes((uint)n).CopyTo(b, 4);
                        return b;
                    }
                case DecimalN: case NumericN:
                    {
                        decimal d = Convert.ToDecimal(v);
                        decimal mantissa = Math.Abs(d);
                        for (int s = 0; s < Scale; s++) mantissa *= 10m;
                        int[] bits = decimal.GetBits(decimal.Round(mantissa, 0));
                        byte[] b = new byte[17];
                        b[0] = (byte)(d < 0 ? 0 : 1);
                        for (int i = 0; i < 3; i++) BitConverter.GetBytes(bits[i]).CopyTo(b, 1 + i * 4);
                        return b;
                    }
                case DateTimN: case DateTime: case DateTim4:
                    {
                        var dt = ToDateTime(v);
                        if (MaxLen == 4 || Type == DateTim4)
                        {
                            byte[] s = new byte[4];
                            BitConverter.GetBytes((ushort)(dt.Date - Base1900).Days).CopyTo(s, 0);
                            // The cast drops the seconds of a smalldatetime, whereas SQL Server
                            // rounds to the nearest minute.
                            BitConverter.GetBytes((ushort)dt.TimeOfDay.TotalMinutes).CopyTo(s, 2);
                            return s;
                        }
                        int days = (dt.Date - Base1900).Days;
                        long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        byte[] b = new byte[8];
                        BitConverter.GetBytes(days).CopyTo(b, 0);
                        BitConverter.GetBytes((uint)ticks).CopyTo(b, 4);
                        return b;
                    }
                case DateN: return DateBytes(ToDateTime(v));
                case TimeN: return TimeBytes(v is TimeSpan ts ? ts : ToDateTime(v).TimeOfDay);
                case DateTime2N: case DateTimeOffsetN:
                    {
                        var dt = ToDateTime(v);
                        var b = new System.Collections.Generic.List<byte>(TimeBytes(dt.TimeOfDay));
                        b.AddRange(DateBytes(dt));
                        // The offset is always sent as zero, with the value's own clock time,
                        // because ToDateTime keeps DateTimeOffset.DateTime. SQL Server instead
                        // sends the UTC time together with the value's offset in minutes.
                        if (Type == DateTimeOffsetN) b.AddRange(new byte[2]);
                        return b.ToArray();
                    }
                case Guid: return (v is System.Guid g ? g : System.Guid.Parse(v.ToString())).ToByteArray();
                case NVarChar: case NChar: case NText: case Xml: return Encoding.Unicode.GetBytes(AsString(v));
                // Written as Latin-1, like the read side, rather than in code page 1252 as SQL
                // Server does for this collation.
                case BigVarChar: case BigChar: case Text: return Latin1.GetBytes(AsString(v));
                default: return v is byte[] bytes ? bytes : Encoding.UTF8.GetBytes(AsString(v));
            }
        }

        static System.DateTime ToDateTime(object v) => v switch
        {
            System.DateTime d => d,
            DateTimeOffset o => o.DateTime,
            MySqlDateTime m => m.IsValidDateTime ? m.GetDateTime() : Base1900,
            _ => Convert.ToDateTime(v, System.Globalization.CultureInfo.InvariantCulture)
        };

        static string AsString(object v) => v switch
        {
            byte[] b => Encoding.UTF8.GetString(b),
            System.DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF"),
            IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
            _ => v.ToString()
        };

        static byte[] DateBytes(System.DateTime d)
        {
            int days = (d.Date - System.DateTime.MinValue).Days;
            return new[] { (byte)days, (byte)(days >> 8), (byte)(days >> 16) };
        }

        byte[] TimeBytes(TimeSpan t)
        {
            long v = t.Ticks;
            for (int s = Scale; s < 7; s++) v /= 10;
            byte[] all = BitConverter.GetBytes(v);
            Array.Resize(ref all, TimeBytes(Scale));
            return all;
        }

        // ---- MariaDB columns as SQL Server columns ----

        public static TypeInfo Nvarchar(int chars) =>
            new TypeInfo { Type = NVarChar, MaxLen = chars > 0 && chars <= 4000 ? chars * 2 : 0xFFFF, Collation = Tds.Collation };

        /// <summary>The SQL Server type a MariaDB result column is sent as. SqlClient reads a NOT NULL
        /// column of a nullable type (INTN, BITN, FLTN, MONEYN, DATETIMN) in its fixed form.</summary>
        public static TypeInfo FromColumn(DbColumn c)
        {
            var ti = MapColumn(c);
            if (c.AllowDBNull == false)
                ti.Type = (ti.Type, ti.MaxLen) switch
                {
                    (IntN, 1) => Int1, (IntN, 2) => Int2, (IntN, 4) => Int4, (IntN, 8) => Int8, (BitN, _) => Bit,
                    (FltN, 4) => Flt4, (FltN, 8) => Flt8, (MoneyN, 8) => Money, (DateTimN, 8) => DateTime, _ => ti.Type
                };
            return ti;
        }

        static TypeInfo MapColumn(DbColumn c)
        {
            var mc = c as MySqlDbColumn;
            var pt = mc?.ProviderType;
            Type t = c.DataType;
            int size = c.ColumnSize ?? 0;
            if (t == typeof(bool) || pt == MySqlDbType.Bit && size == 1) return new TypeInfo { Type = BitN, MaxLen = 1 };
            if (t == typeof(sbyte) || t == typeof(byte)) return new TypeInfo { Type = IntN, MaxLen = 1 };
            if (t == typeof(short)) return new TypeInfo { Type = IntN, MaxLen = 2 };
            if (t == typeof(int) || t == typeof(ushort)) return new TypeInfo { Type = IntN, MaxLen = 4 };
            if (t == typeof(long) || t == typeof(uint) || pt == MySqlDbType.Bit) return new TypeInfo { Type = IntN, MaxLen = 8 };
            if (t == typeof(ulong)) return new TypeInfo { Type = DecimalN, Precision = 20, Scale = 0 };
            if (t == typeof(decimal))
                return new TypeInfo { Type = DecimalN, Precision = (byte)Math.Min(38, Math.Max(1, c.NumericPrecision ?? 38)), Scale = (byte)Math.Min(28, c.NumericScale ?? 0) };
            if (t == typeof(float)) return new TypeInfo { Type = FltN, MaxLen = 4 };
            if (t == typeof(double)) return new TypeInfo { Type = FltN, MaxLen = 8 };
            if (t == typeof(System.DateTime) || t == typeof(MySqlDateTime))
                return pt == MySqlDbType.Date || pt == MySqlDbType.Newdate ? new TypeInfo { Type = DateN } : new TypeInfo { Type = DateTimN, MaxLen = 8 };
            if (t == typeof(TimeSpan)) return new TypeInfo { Type = TimeN, Scale = 7 };
            if (t == typeof(System.Guid)) return new TypeInfo { Type = Guid, MaxLen = 16 };
            if (t == typeof(byte[]))
                return new TypeInfo { Type = BigVarBinary, MaxLen = size > 0 && size <= 8000 ? size : 0xFFFF };
            if (pt == MySqlDbType.Null) return new TypeInfo { Type = IntN, MaxLen = 4 };
            return Nvarchar(size);
        }

        /// <summary>The SQL Server type of a declared MariaDB procedure parameter (information_schema.PARAMETERS).</summary>
        public static TypeInfo FromDeclared(string dataType, long chars, int precision, int scale) => dataType.ToLowerInvariant() switch
        {
            "tinyint" => new TypeInfo { Type = IntN, MaxLen = 1 },
            "smallint" => new TypeInfo { Type = IntN, MaxLen = 2 },
            "int" or "mediumint" => new TypeInfo { Type = IntN, MaxLen = 4 },
            "bigint" => new TypeInfo { Type = IntN, MaxLen = 8 },
            "bit" => precision == 1 ? new TypeInfo { Type = BitN, MaxLen = 1 } : new TypeInfo { Type = IntN, MaxLen = 8 },
            "decimal" => new TypeInfo { Type = DecimalN, Precision = (byte)Math.Min(38, precision), Scale = (byte)Math.Min(28, scale) },
            "float" => new TypeInfo { Type = FltN, MaxLen = 4 },
            "double" => new TypeInfo { Type = FltN, MaxLen = 8 },
            "datetime" or "timestamp" => new TypeInfo { Type = DateTimN, MaxLen = 8 },
            "date" => new TypeInfo { Type = DateN },
            "time" => new TypeInfo { Type = TimeN, Scale = 7 },
            "binary" or "varbinary" or "tinyblob" or "blob" or "mediumblob" or "longblob" =>
                new TypeInfo { Type = BigVarBinary, MaxLen = chars > 0 && chars <= 8000 ? (int)chars : 0xFFFF },
            _ => Nvarchar((int)Math.Min(chars, int.MaxValue)),
        };

        /// <summary>The type sent back for a value that has no declared type (an OUTPUT value read from MariaDB).</summary>
        public static TypeInfo FromValue(object v) => v switch
        {
            bool => new TypeInfo { Type = BitN, MaxLen = 1 },
            int or short or sbyte or byte or ushort => new TypeInfo { Type = IntN, MaxLen = 4 },
            long or uint or ulong => new TypeInfo { Type = IntN, MaxLen = 8 },
            decimal => new TypeInfo { Type = DecimalN, Precision = 38, Scale = 10 },
            float or double => new TypeInfo { Type = FltN, MaxLen = 8 },
            System.DateTime => new TypeInfo { Type = DateTimN, MaxLen = 8 },
            byte[] => new TypeInfo { Type = BigVarBinary, MaxLen = 0xFFFF },
            _ => Nvarchar(0)
        };

        /// <summary>Converts a value into what MySqlConnector binds for it.</summary>
        public static object ForMySql(object v) => v switch
        {
            DateTimeOffset o => o.UtcDateTime,
            _ => v ?? DBNull.Value
        };
    }
}
