// Part of the SQL Server stand-in: one client connection. PRELOGIN (no encryption), LOGIN7 (opens a
// MariaDB connection with the login's user, password and database), SQL batches, RPC (sp_executesql
// and stored procedures by name), transaction manager requests and SqlBulkCopy's bulk load.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerStandIn
{
    class Session
    {
        readonly TcpClient tcp;
        readonly NetworkStream stream;
        readonly int mariaPort;
        MySqlConnection db;
        int packetSize = 4096;
        long transaction;                 // descriptor of the open transaction, 0 if none
        static long lastTransaction;
        string bulkTable;                 // set by "insert bulk T (...)", used by the next bulk load

        public Session(TcpClient client, int mariaPort)
        {
            tcp = client;
            stream = client.GetStream();
            this.mariaPort = mariaPort;
        }

        public void Run()
        {
            try
            {
                while (Tds.ReadMessage(stream, out byte type, out byte status, out byte[] data))
                {
                    var w = new TdsWriter();
                    // A reset here only rolls back an open transaction, while SQL Server also
                    // resets the rest of the session state before running the request, such as
                    // temporary tables and SET options.
                    if ((status & 0x08) != 0 && transaction != 0) { Exec("ROLLBACK"); transaction = 0; }  // RESETCONNECTION
                    switch (type)
                    {
                        case Tds.PreLogin: PreLogin(w); break;
                        case Tds.Login7: if (!Login(w, data)) { Send(w); return; } break;
                        case Tds.SqlBatch: Batch(w, data); break;
                        case Tds.Rpc: Rpc(w, data); break;
                        case Tds.TransactionManager: TransactionRequest(w, data); break;
                        case Tds.BulkLoad: BulkLoad(w, data); break;
                        case Tds.Attention: w.Done(Tds.Done, Tds.DoneAttn, 0, 0); break;
                        default: throw new NotSupportedException("TDS message type " + type);
                    }
                    Send(w);
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.WriteLine("session error: " + e); }
            finally
            {
                db?.Dispose();
                tcp.Close();
            }
        }

        void Send(TdsWriter w) => Tds.WriteMessage(stream, Tds.Reply, w.ToArray(), packetSize);

        // ---- PRELOGIN and LOGIN7 ----

        void PreLogin(TdsWriter w)
        {
            // options: VERSION, ENCRYPTION (2 = not supported), INSTOPT (0 = instance matches), MARS (0 = off)
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0, 1, 2, 4 };
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                w.Byte(tokens[i]);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte(0); w.Byte((byte)values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (var v in values) w.Bytes(v);
        }

        bool Login(TdsWriter w, byte[] data)
        {
            string Field(int at, bool password = false)
            {
                int off = BitConverter.ToUInt16(data, at), len = BitConverter.ToUInt16(data, at + 2) * 2;
                byte[] b = new byte[len];
                Array.Copy(data, off, b, 0, len);
                if (password)
                    for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
                return Encoding.Unicode.GetString(b);
            }
            int requestedPacketSize = BitConverter.ToInt32(data, 8);
            string user = Field(40), password = Field(44, true), database = Field(68);
            var cs = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1", Port = (uint)mariaPort, UserID = user, Password = password, Database = database,
                AllowUserVariables = true, Pooling = false, ConvertZeroDateTime = true, DefaultCommandTimeout = 300,
                CharacterSet = "utf8mb4", AllowLoadLocalInfile = false,
                NoBackslashEscapes = true,  // MariaDB runs with NO_BACKSLASH_ESCAPES (start.sh): values are sent as they are
            };
            try
            {
                db = new MySqlConnection(cs.ConnectionString);
                db.Open();
            }
            catch (MySqlException e)
            {
                w.Message(true, e.Number == 1049 ? 4060 : 18456, 14, (e.Number == 1049
                    ? $"Cannot open database \"{database}\" requested by the login. The login failed. "
                    : "") + $"Login failed for user '{user}'. ({e.Message})");
                w.Done(Tds.Done, Tds.DoneError, 0, 0);
                return false;
            }
            if (requestedPacketSize >= 512 && requestedPacketSize <= 32767) packetSize = requestedPacketSize;
            w.EnvChange(1, db.Database, "master");
            w.EnvChangeBytes(7, Tds.Collation, Array.Empty<byte>());
            w.EnvChange(2, "us_english", "");
            w.Token(Tds.LoginAck, x =>
            {
                x.Byte(1);                                  // interface: SQL
                // The reply is fixed at TDS 7.4 and version 15.0.2000 whatever the client sent,
                // unlike SQL Server, which negotiates the TDS version and reports its own build.
                x.Bytes(new byte[] { 0x74, 0, 0, 4 });      // TDS 7.4
                x.BVarChar("Microsoft SQL Server");
                x.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });  // 15.0.2000
            });
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(Tds.Done, 0, 0, 0);
            return true;
        }

        // ---- SQL batch ----

        void Batch(TdsWriter w, byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            string sql = r.Unicode((data.Length - r.Pos) / 2);
            var bulk = Regex.Match(sql, @"^\s*insert\s+bulk\s+(?<t>(\[[^\]]*\]|[^\s(\[.]+)(\s*\.\s*(\[[^\]]*\]|[^\s(\[.]+))*)", RegexOptions.IgnoreCase);
            if (bulk.Success)
            {
                bulkTable = Rewriter.LastName(bulk.Groups["t"].Value);
                w.Done(Tds.Done, 0, 0, 0);
                return;
            }
            Execute(w, sql, new List<MySqlParameter>(), false);
            w.Done(Tds.Done, 0, 0, 0);
        }

        /// <summary>
        /// Runs one rewritten batch and writes its result sets and counts. Every token it writes has
        /// DONE_MORE set; the caller writes the final DONE/DONEPROC. Returns false on error.
        /// </summary>
        bool Execute(TdsWriter w, string sql, List<MySqlParameter> parameters, bool inProc)
        {
            string rewritten = Rewriter.Rewrite(sql);
            byte done = inProc ? Tds.DoneInProc : Tds.Done;
            try
            {
                using var cmd = new MySqlCommand(rewritten, db);
                cmd.Parameters.AddRange(parameters.ToArray());
                using var reader = cmd.ExecuteReader();
                do
                {
                    if (reader.FieldCount == 0) continue;
                    var columns = reader.GetColumnSchema();
                    var types = columns.Select(TypeInfo.FromColumn).ToArray();
                    w.Byte(Tds.ColMetadata);
                    w.UShort(columns.Count);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        w.Int(0);
                        w.UShort((columns[i].AllowDBNull != false ? 0x01 : 0) | 0x08 | (columns[i].IsAutoIncrement == true ? 0x10 : 0));
                        types[i].Write(w);
                        w.BVarChar(columns[i].ColumnName);
                    }
                    long rows = 0;
                    while (reader.Read())
                    {
                        w.Byte(Tds.Row);
                        for (int i = 0; i < types.Length; i++)
                        {
                            object v;
                            // A value the reader cannot convert is sent as NULL here, where SQL
                            // Server would return the stored value.
                            try { v = reader.GetValue(i); } catch (InvalidCastException) { v = DBNull.Value; }
                            types[i].WriteValue(w, v);
                        }
                        rows++;
                    }
                    w.Done(done, Tds.DoneMore | Tds.DoneCount, 0xC1, rows);
                } while (reader.NextResult());
                if (reader.RecordsAffected >= 0) w.Done(done, Tds.DoneMore | Tds.DoneCount, 0, reader.RecordsAffected);
                return true;
            }
            catch (MySqlException e)
            {
                Console.WriteLine($"error {e.Number}: {e.Message}\n  sent:      {sql}\n  rewritten: {rewritten}");
                // Errors carry MariaDB's error number and text, always at severity 16, so a client
                // that checks SQL Server error numbers will not find them here.
                w.Message(true, e.Number, 16, e.Message);
                w.Done(done, Tds.DoneMore | Tds.DoneError, 0, 0);
                return false;
            }
        }

        void Exec(string sql)
        {
            using var cmd = new MySqlCommand(sql, db);
            cmd.ExecuteNonQuery();
        }

        // ---- RPC ----

        class Param
        {
            public string Name;
            public bool Output, Default;
            public TypeInfo Type;
            public object Value;
        }

        void Rpc(TdsWriter w, byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            while (!r.End)
            {
                int nameLen = r.UShort();
                // Only procedure ID 10 is mapped here. SQL Server also accepts the other
                // well-known IDs, such as sp_prepare and sp_execute; here those become "?" and go
                // to CallProcedure under that name.
                string proc = nameLen == 0xFFFF ? ProcIds.GetValueOrDefault(r.UShort(), "?") : r.Unicode(nameLen);
                r.UShort();  // option flags
                var ps = new List<Param>();
                while (!r.End && r.Buf[r.Pos] != 0x80 && r.Buf[r.Pos] != 0xFF)
                {
                    var p = new Param { Name = r.BVarChar() };
                    byte status = r.Byte();
                    p.Output = (status & 0x01) != 0;
                    p.Default = (status & 0x02) != 0;
                    p.Type = TypeInfo.Read(r);
                    p.Value = p.Type.ReadValue(r, false);
                    ps.Add(p);
                }
                string bare = Rewriter.LastName(proc);
                if (bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecuteSql(w, ps);
                else CallProcedure(w, bare, ps);
                if (!r.End) r.Pos++;  // batch separator
                w.Done(Tds.DoneProc, (ushort)(r.End ? 0 : Tds.DoneMore), 0, 0);
            }
        }

        static readonly Dictionary<int, string> ProcIds = new() { [10] = "sp_executesql" };

        /// <summary>sp_executesql: @stmt, @params, then the named parameters. OUTPUT parameters live
        /// in MariaDB user variables of the same name for the time of the call.</summary>
        void ExecuteSql(TdsWriter w, List<Param> ps)
        {
            string sql = ps[0].Value as string ?? "";
            var inputs = new List<MySqlParameter>();
            var outputs = ps.Skip(2).Where(p => p.Output).ToList();
            foreach (var p in ps.Skip(2).Where(p => !p.Output))
                inputs.Add(new MySqlParameter(p.Name, TypeInfo.ForMySql(p.Value)));
            foreach (var p in outputs) SetVariable(p.Name, p.Value);
            bool ok = Execute(w, sql, inputs, true);
            // The return status is only 0 on success or 1 on error, unlike SQL Server, which
            // returns the value the procedure gave with RETURN.
            w.Byte(Tds.ReturnStatus); w.Int(ok ? 0 : 1);
            if (ok) ReturnValues(w, outputs.Select(p => (p, p.Name, p.Type)).ToList());
        }

        void SetVariable(string name, object value)
        {
            using var cmd = new MySqlCommand($"SET {name} = @__value", db);
            cmd.Parameters.AddWithValue("@__value", TypeInfo.ForMySql(value));
            cmd.ExecuteNonQuery();
        }

        /// <summary>Writes RETURNVALUE tokens for (parameter, user variable, type) read back from MariaDB.</summary>
        void ReturnValues(TdsWriter w, List<(Param p, string variable, TypeInfo type)> outs)
        {
            if (outs.Count == 0) return;
            object[] values;
            using (var cmd = new MySqlCommand("SELECT " + string.Join(", ", outs.Select(o => o.variable)), db))
            using (var rd = cmd.ExecuteReader())
            {
                rd.Read();
                values = Enumerable.Range(0, outs.Count).Select(i => rd.IsDBNull(i) ? DBNull.Value : rd.GetValue(i)).ToArray();
            }
            for (int i = 0; i < outs.Count; i++)
            {
                var p = outs[i].p;
                var type = outs[i].type;  // unless the value does not fit it
                try { type.WriteValue(new TdsWriter(), values[i]); }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { type = TypeInfo.FromValue(values[i]); }
                w.Byte(Tds.ReturnValue);
                w.UShort(i);
                w.BVarChar(p.Name);
                w.Byte(0x01);
                w.Int(0);
                w.UShort(0x01);
                type.Write(w);
                type.WriteValue(w, values[i]);
            }
        }

        /// <summary>
        /// A stored procedure by name: CALL in the procedure's own parameter order (from
        /// information_schema.PARAMETERS); a parameter not sent, or sent as default, is NULL;
        /// OUT/INOUT parameters go through user variables.
        /// </summary>
        void CallProcedure(TdsWriter w, string name, List<Param> ps)
        {
            var declared = new List<(string name, string mode, TypeInfo type)>();
            using (var cmd = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, " +
                "NUMERIC_PRECISION, NUMERIC_SCALE FROM information_schema.PARAMETERS " +
                "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 " +
                "ORDER BY ORDINAL_POSITION", db))
            {
                cmd.Parameters.AddWithValue("@name", name);
                using var rd = cmd.ExecuteReader();
                while (rd.Read())
                    declared.Add((rd.GetString(0), rd.GetString(1), TypeInfo.FromDeclared(rd.GetString(2),
                        rd.IsDBNull(3) ? 0 : rd.GetInt64(3), rd.IsDBNull(4) ? 0 : rd.GetInt32(4), rd.IsDBNull(5) ? 0 : rd.GetInt32(5))));
            }
            var args = new List<string>();
            var inputs = new List<MySqlParameter>();
            var outs = new List<(Param, string, TypeInfo)>();
            for (int i = 0; i < declared.Count; i++)
            {
                var (pname, mode, type) = declared[i];
                Param p = ps.FirstOrDefault(x => x.Name.TrimStart('@').Equals(pname, StringComparison.OrdinalIgnoreCase))
                    ?? (i < ps.Count && ps[i].Name.Length == 0 ? ps[i] : null);
                object value = p == null || p.Default ? DBNull.Value : p.Value;
                if (mode == "IN")
                {
                    args.Add("@__p" + i);
                    inputs.Add(new MySqlParameter("@__p" + i, TypeInfo.ForMySql(value)));
                    continue;
                }
                string variable = "@__o" + i;
                SetVariable(variable, value);
                args.Add(variable);
                if (p != null && p.Output) outs.Add((p, variable, type));
            }
            bool ok = Execute(w, $"CALL `{name.Replace("`", "``")}`({string.Join(", ", args)})", inputs, true);
            w.Byte(Tds.ReturnStatus); w.Int(ok ? 0 : 1);
            if (ok) ReturnValues(w, outs);
        }

        // ---- Transaction manager requests ----

        void TransactionRequest(TdsWriter w, byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            int request = r.UShort();
            byte[] Descriptor(long id) => BitConverter.GetBytes(id);
            string Name() => r.Unicode(r.Byte() / 2);  // length in bytes here
            // Only begin, commit, rollback and save are handled here. Other requests, such as the
            // distributed transaction ones, get a plain DONE with nothing done, unlike SQL Server.
            switch (request)
            {
                case 5:  // begin
                    {
                        // Snapshot isolation and any other unlisted level fall back to READ
                        // COMMITTED here, while SQL Server runs snapshot isolation as asked.
                        string level = r.Byte() switch
                        {
                            1 => "READ UNCOMMITTED", 3 => "REPEATABLE READ", 4 => "SERIALIZABLE", _ => "READ COMMITTED"
                        };
                        Exec($"SET TRANSACTION ISOLATION LEVEL {level}; START TRANSACTION");
                        transaction = System.Threading.Interlocked.Increment(ref lastTransaction);
                        w.EnvChangeBytes(8, Descriptor(transaction), Array.Empty<byte>());
                        break;
                    }
                case 7:  // commit
                case 8:  // rollback (to a savepoint when one is named)
                    {
                        string name = Name();
                        if (request == 8 && name.Length > 0 && savepoints.Contains(name))
                        {
                            Exec($"ROLLBACK TO SAVEPOINT `{name.Replace("`", "``")}`");
                            break;
                        }
                        Exec(request == 7 ? "COMMIT" : "ROLLBACK");
                        w.EnvChangeBytes((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), Descriptor(transaction));
                        transaction = 0;
                        savepoints.Clear();
                        break;
                    }
                case 9:  // save
                    {
                        string name = Name();
                        Exec($"SAVEPOINT `{name.Replace("`", "``")}`");
                        savepoints.Add(name);
                        break;
                    }
            }
            w.Done(Tds.Done, 0, 0, 0);
        }

        readonly HashSet<string> savepoints = new();

        // ---- SqlBulkCopy: COLMETADATA, ROWs and DONE into the table named by "insert bulk" ----

        void BulkLoad(TdsWriter w, byte[] data)
        {
            var r = new TdsReader(data);
            var names = new List<string>();
            var types = new List<TypeInfo>();
            var rows = new List<object[]>();
            while (!r.End)
            {
                byte token = r.Byte();
                if (token == Tds.ColMetadata)
                {
                    int count = r.UShort();
                    for (int i = 0; i < count && count != 0xFFFF; i++)
                    {
                        r.Int(); r.UShort();  // user type, flags
                        var t = TypeInfo.Read(r);
                        if (t.Type == TypeInfo.Text || t.Type == TypeInfo.NText || t.Type == TypeInfo.Image)
                            for (int parts = r.Byte(); parts > 0; parts--) r.UsVarChar();
                        types.Add(t);
                        names.Add(r.BVarChar());
                    }
                }
                else if (token == Tds.Row) rows.Add(types.Select(t => t.ReadValue(r, true)).ToArray());
                else break;  // DONE
            }
            string cols = string.Join(", ", names.Select(n => "`" + n.Replace("`", "``") + "`"));
            string table = "`" + (bulkTable ?? "").Replace("`", "``") + "`";
            bulkTable = null;
            long copied = 0;
            try
            {
                foreach (var chunk in rows.Chunk(500))
                {
                    using var cmd = new MySqlCommand { Connection = db };
                    var values = new List<string>();
                    for (int i = 0; i < chunk.Length; i++)
                    {
                        values.Add("(" + string.Join(", ", chunk[i].Select((v, j) => "@r" + i + "_" + j)) + ")");
                        for (int j = 0; j < chunk[i].Length; j++) cmd.Parameters.AddWithValue("@r" + i + "_" + j, TypeInfo.ForMySql(chunk[i][j]));
                    }
                    cmd.CommandText = $"INSERT INTO {table} ({cols}) VALUES {string.Join(", ", values)}";
                    copied += cmd.ExecuteNonQuery();
                }
                w.Done(Tds.Done, Tds.DoneCount, 0, copied);
            }
            catch (MySqlException e)
            {
                Console.WriteLine($"bulk load error {e.Number}: {e.Message}");
                w.Message(true, e.Number, 16, e.Message);
                w.Done(Tds.Done, Tds.DoneError, 0, 0);
            }
        }
    }
}
