// Stand-in for Microsoft SQL Server, which can't be had here. It listens on 127.0.0.1, answers the part of
// TDS that Mono's SqlClient speaks (PRELOGIN without TLS, LOGIN7 with any SQL login, SQL batch, RPC
// sp_executesql with its parameters) and runs each statement on SQLite through Microsoft.Data.Sqlite.
// Usage: SqlServer <database file> <port> <schema script, run when the database file is new>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static SqliteConnection db;
    static readonly object gate = new object();
    // LCID 1033, sort id 52 (Latin1 general, code page 1252)
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    static void Main(string[] args)
    {
        bool isNew = !File.Exists(args[0]);
        db = new SqliteConnection("Data Source=" + args[0]);
        db.Open();
        if (isNew)
        {
            // SQLite has no IDENTITY: its own auto-numbered key takes that place.
            string script = Regex.Replace(File.ReadAllText(args[2]), @"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER", RegexOptions.IgnoreCase);
            using var cmd = db.CreateCommand();
            cmd.CommandText = script;
            cmd.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[1]);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using var s = client.GetStream();
        try
        {
            while (true)
            {
                byte type;
                byte[] msg = Read(s, out type);
                var m = new MemoryStream();
                var w = new BinaryWriter(m);
                if (type == 0x12)
                {
                    // PRELOGIN: VERSION 11.0, ENCRYPTION not supported
                    Send(s, new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 2 });
                    continue;
                }
                // The login packet is never parsed: the reply always reports the same database,
                // packet size and collation, whereas SQL Server answers with the database and
                // packet size the login asked for.
                if (type == 0x10)
                {
                    Token(w, 0xAD, t =>
                    {
                        t.Write((byte)1);
                        t.Write(new byte[] { 0x74, 0, 0, 4 });
                        BVarChar(t, "SqlServer stand-in");
                        t.Write(new byte[] { 11, 0, 0, 0 });
                    });
                    Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, "DatabaseHospital"); BVarChar(t, "master"); });
                    Token(w, 0xE3, t => { t.Write((byte)4); BVarChar(t, "4096"); BVarChar(t, "4096"); });
                    Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
                    Done(w, 0, 0, 0);
                }
                else if (type == 0x01)
                {
                    int skip = BitConverter.ToInt32(msg, 0);
                    Execute(w, Encoding.Unicode.GetString(msg, skip, msg.Length - skip), new List<KeyValuePair<string, object>>());
                }
                else if (type == 0x03)
                    Rpc(w, msg);
                else
                    Done(w, 0x20, 0, 0);
                w.Flush();
                Send(s, m.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
        }
    }

    // One message: its packets up to the one marked end of message.
    static byte[] Read(Stream s, out byte type)
    {
        var body = new MemoryStream();
        var head = new byte[8];
        while (true)
        {
            s.ReadExactly(head);
            type = head[0];
            var part = new byte[((head[2] << 8) | head[3]) - 8];
            s.ReadExactly(part);
            body.Write(part);
            if ((head[1] & 1) != 0)
                return body.ToArray();
        }
    }

    static void Send(Stream s, byte[] data)
    {
        int off = 0;
        do
        {
            int n = Math.Min(4096 - 8, data.Length - off);
            s.Write(new byte[] { 4, (byte)(off + n == data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 1, 0 });
            s.Write(data, off, n);
            off += n;
        } while (off < data.Length);
    }

    // sp_executesql: the statement, the declarations, then each parameter's value.
    static void Rpc(BinaryWriter w, byte[] msg)
    {
        var r = new BinaryReader(new MemoryStream(msg));
        r.ReadBytes(r.ReadInt32() - 4);
        int nameLength = r.ReadUInt16();
        // The procedure's name or number is skipped, so every RPC is run as sp_executesql with its
        // first parameter as the statement, where SQL Server runs the procedure that is named.
        r.ReadBytes(nameLength == 0xFFFF ? 2 : nameLength * 2);
        r.ReadUInt16();
        var values = new List<KeyValuePair<string, object>>();
        while (r.BaseStream.Position < msg.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            byte type = r.ReadByte();
            object value;
            // Only integer and character parameters are read; any other type ends the connection
            // through the IOException, while SQL Server accepts all of its parameter types.
            if (type == 0x26 || type == 0x68)
            {
                r.ReadByte();
                byte[] b = r.ReadBytes(r.ReadByte());
                value = b.Length == 0 ? null : b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b) : b.Length == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
            }
            else if (type == 0xE7 || type == 0xEF || type == 0xA7 || type == 0xAF)
            {
                int max = r.ReadUInt16();
                r.ReadBytes(5);
                byte[] b;
                if (max == 0xFFFF)
                {
                    ulong total = r.ReadUInt64();
                    var chunks = new MemoryStream();
                    for (uint n = total == ulong.MaxValue ? 0 : r.ReadUInt32(); n != 0; n = r.ReadUInt32())
                        chunks.Write(r.ReadBytes((int)n));
                    b = total == ulong.MaxValue ? null : chunks.ToArray();
                }
                else
                {
                    int n = r.ReadUInt16();
                    b = n == 0xFFFF ? null : r.ReadBytes(n);
                }
                value = b == null ? null : (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1).GetString(b);
            }
            else
                throw new IOException("parameter type 0x" + type.ToString("X2") + " is not served");
            values.Add(new KeyValuePair<string, object>(name, value));
        }
        Execute(w, (string)values[0].Value, values.GetRange(2, values.Count - 2));
    }

    static void Execute(BinaryWriter w, string sql, List<KeyValuePair<string, object>> values)
    {
        lock (gate)
        {
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = sql;
                foreach (var v in values)
                    cmd.Parameters.AddWithValue(v.Key, v.Value ?? DBNull.Value);
                using var reader = cmd.ExecuteReader();
                if (reader.FieldCount == 0)
                {
                    Done(w, 0x10, 0xC3, reader.RecordsAffected);
                    return;
                }
                var rows = new List<object[]>();
                var types = new char[reader.FieldCount];
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                    if (rows.Count == 1)
                        for (int i = 0; i < types.Length; i++)
                            types[i] = TypeOf(reader.GetDataTypeName(i));
                }
                for (int i = 0; rows.Count == 0 && i < types.Length; i++)
                {
                    try { types[i] = TypeOf(reader.GetDataTypeName(i)); }
                    catch (InvalidOperationException) { types[i] = 'S'; }
                }
                Columns(w, reader, types);
                foreach (var row in rows)
                    Row(w, row, types);
                Done(w, 0x10, 0xC1, rows.Count);
            }
            catch (Exception e)
            {
                // Every failure goes out as error 50000, state 1, class 16, with SQLite's message,
                // not with the number and text SQL Server would give for the same error.
                Token(w, 0xAA, t =>
                {
                    t.Write(50000);
                    t.Write((byte)1);
                    t.Write((byte)16);
                    t.Write((ushort)e.Message.Length);
                    t.Write(Encoding.Unicode.GetBytes(e.Message));
                    BVarChar(t, "stand-in");
                    BVarChar(t, "");
                    t.Write(1);
                });
                Done(w, 0x02, 0, 0);
            }
        }
    }

    // 'I' INT, 'D' DATETIME, 'S' NVARCHAR, from the column's declared type (or its value's).
    static char TypeOf(string declared)
    {
        declared = declared.ToUpperInvariant();
        return declared.Contains("INT") ? 'I' : declared.Contains("DATE") ? 'D' : 'S';
    }

    static void Columns(BinaryWriter w, SqliteDataReader reader, char[] types)
    {
        w.Write((byte)0x81);
        w.Write((ushort)types.Length);
        for (int i = 0; i < types.Length; i++)
        {
            w.Write(0);
            w.Write((ushort)1);
            // Each column is described as INT, DATETIME or NVARCHAR(4000), picked from the SQLite
            // type name, so a client never sees the other SQL Server types, and every column is
            // flagged nullable.
            if (types[i] == 'I')
                w.Write(new byte[] { 0x26, 4 });
            else if (types[i] == 'D')
                w.Write(new byte[] { 0x6F, 8 });
            else
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            BVarChar(w, reader.GetName(i));
        }
    }

    static void Row(BinaryWriter w, object[] row, char[] types)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < types.Length; i++)
        {
            object v = row[i] is DBNull ? null : row[i];
            if (types[i] == 'I')
            {
                // As SQL Server stores it: an empty string in an INT column reads as 0.
                w.Write((byte)(v == null ? 0 : 4));
                if (v != null)
                    w.Write(v is string s && s.Trim() == "" ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture));
            }
            else if (types[i] == 'D')
            {
                w.Write((byte)(v == null ? 0 : 8));
                if (v == null)
                    continue;
                DateTime d = DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(d.TimeOfDay.TotalSeconds * 300));
            }
            else if (v == null)
                w.Write((ushort)0xFFFF);
            else
            {
                byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                w.Write((ushort)b.Length);
                w.Write(b);
            }
        }
    }

    static void Done(BinaryWriter w, ushort status, ushort command, long count)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write(command);
        w.Write(count);
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
    {
        var m = new MemoryStream();
        var t = new BinaryWriter(m);
        body(t);
        t.Flush();
        w.Write(token);
        w.Write((ushort)m.Length);
        w.Write(m.ToArray());
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }
}
