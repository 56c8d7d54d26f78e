// Stand-in for Microsoft SQL Server, which can't be had here; it is not SQL Server. It answers the TDS
// protocol on a loopback port only as far as System.Data.SqlClient and LINQ to SQL need (PRELOGIN without
// TLS, LOGIN7, SQL batches, RPC to sp_executesql, transaction manager requests) and hands each statement on
// to PostgreSQL through Npgsql, sending back PostgreSQL's real rows, counts and errors.
// Usage: SqlServer <port> <PostgreSQL connection string> <schema file (T-SQL)>
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

var port = int.Parse(args[0]);
var postgres = args[1];
using (var db = new NpgsqlConnection(postgres))
{
    db.Open();
    if (Tds.Scalar(db, "SELECT count(*) FROM pg_namespace WHERE nspname = 'dbo'") == 0)
    {
        Tds.Run(db, "CREATE SCHEMA dbo");
        foreach (var statement in Tds.Statements(File.ReadAllText(args[2])))
            Tds.Run(db, statement);
    }
}
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() =>
    {
        try { new Tds(client.GetStream(), postgres).Serve(); }
        catch (Exception e) { Console.Error.WriteLine(e); }
    }) { IsBackground = true }.Start();
}

class Tds(NetworkStream stream, string postgres)
{
    // SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    const ushort More = 0x01, Error = 0x02, Count = 0x10;

    NpgsqlConnection db = null!;
    NpgsqlTransaction? transaction;
    long transactionId;

    public void Serve()
    {
        using (stream)
        using (db = new NpgsqlConnection(postgres))
        {
            db.Open();
            while (Receive() is var (type, status, message))
            {
                // Only an open transaction is undone on a reset; SQL Server's reset also clears
                // the session's other state.
                if ((status & 0x08) != 0 && transaction != null)
                {
                    // reset connection: the pool hands the connection on
                    transaction.Rollback();
                    transaction = null;
                }
                var reply = new MemoryStream();
                var w = new BinaryWriter(reply);
                var r = new BinaryReader(new MemoryStream(message));
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(w); break;
                    case 0x01: SkipHeaders(r); Execute(w, Encoding.Unicode.GetString(r.ReadBytes(message.Length)), [], false); break;
                    case 0x03: SkipHeaders(r); Rpc(r, w); break;
                    case 0x0E: SkipHeaders(r); TransactionManager(r, w); break;
                    default: throw new NotSupportedException($"TDS packet type {type}");
                }
                Send(reply.ToArray());
            }
        }
    }

    (byte, byte, byte[])? Receive()
    {
        var message = new MemoryStream();
        byte type = 0, status = 0, last;
        var header = new byte[8];
        do
        {
            if (!ReadExactly(header)) return null;
            if (message.Length == 0) { type = header[0]; status = header[1]; }
            last = header[1];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(body)) return null;
            message.Write(body);
        } while ((last & 0x01) == 0);
        return (type, status, message.ToArray());
    }

    bool ReadExactly(byte[] buffer)
    {
        try { stream.ReadExactly(buffer); return true; }
        catch (EndOfStreamException) { return false; }
        catch (IOException) { return false; }
    }

    void Send(byte[] reply)
    {
        const int size = 4096 - 8;
        byte packet = 1;
        for (var offset = 0; offset == 0 || offset < reply.Length; offset += size, packet++)
        {
            var length = Math.Min(size, reply.Length - offset);
            stream.Write([0x04, (byte)(offset + length == reply.Length ? 0x01 : 0x00), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet, 0]);
            stream.Write(reply, offset, length);
        }
    }

    static void SkipHeaders(BinaryReader r) => r.ReadBytes(r.ReadInt32() - 4);

    static void PreLogin(BinaryWriter w)
    {
        // VERSION at offset 11 (6 bytes), ENCRYPTION at offset 17: NOT_SUP
        w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 0x02 });
    }

    static void Login(BinaryWriter w)
    {
        // The LOGIN7 packet is never read, so any user and password are let in, unlike SQL Server,
        // which checks them; the collation and server version sent are fixed.
        EnvChange(w, 7, Collation, []);
        var ack = new MemoryStream();
        var a = new BinaryWriter(ack);
        a.Write((byte)1);
        a.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
        BVarChar(a, "SqlServer stand-in");
        a.Write(new byte[] { 11, 0, 0, 0 }); // server version 11.0
        w.Write((byte)0xAD);
        w.Write((ushort)ack.Length);
        w.Write(ack.ToArray());
        DoneToken(w, Done, 0, 0);
    }

    void Rpc(BinaryReader r, BinaryWriter w)
    {
        // SQL Server runs any procedure, by name or by id; only this one id is taken here.
        if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10)
            throw new NotSupportedException("only sp_executesql is answered");
        r.ReadUInt16(); // option flags
        var values = new List<(string Name, object Value)>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte(); // status flags
            var type = r.ReadByte();
            object value;
            if (type == 0x26) // INTN
            {
                r.ReadByte();
                value = r.ReadByte() == 0 ? DBNull.Value : r.ReadInt32();
            }
            else if (type == 0xE7 || type == 0xA7) // NVARCHAR, VARCHAR
            {
                r.ReadUInt16();
                r.ReadBytes(5);
                var length = r.ReadUInt16();
                value = length == 0xFFFF ? DBNull.Value
                    : (type == 0xE7 ? Encoding.Unicode : Encoding.Latin1).GetString(r.ReadBytes(length));
            }
            else throw new NotSupportedException($"parameter type {type}");
            values.Add((name, value));
        }
        // sp_executesql: the statement, the declarations, then the parameters
        var failed = Execute(w, (string)values[0].Value, values.Skip(2).ToList(), true);
        w.Write((byte)0x79);
        w.Write(failed ? 1 : 0);
        DoneToken(w, DoneProc, failed ? Error : (ushort)0, 0);
    }

    bool Execute(BinaryWriter w, string sql, List<(string Name, object Value)> values, bool rpc)
    {
        // A batch is split at blank lines into statements, each run on its own, and the rest are
        // skipped after the first PostgreSQL error, whereas SQL Server parses the batch as one.
        var statements = Statements(sql).ToList();
        var done = rpc ? DoneInProc : Done;
        for (var i = 0; i < statements.Count; i++)
        {
            var more = rpc || i < statements.Count - 1 ? More : (ushort)0;
            try
            {
                using var command = new NpgsqlCommand(statements[i], db, transaction);
                foreach (var (name, value) in values)
                    command.Parameters.Add(new NpgsqlParameter(name, value));
                using var reader = command.ExecuteReader();
                if (reader.FieldCount == 0)
                {
                    DoneToken(w, done, (ushort)(more | Count), reader.RecordsAffected);
                    continue;
                }
                ColumnMetadata(w, reader);
                var rows = 0;
                for (; reader.Read(); rows++)
                    Row(w, reader);
                DoneToken(w, done, (ushort)(more | Count), rows);
            }
            catch (NpgsqlException e)
            {
                ErrorToken(w, e);
                DoneToken(w, done, (ushort)(more | Error), 0);
                return true;
            }
        }
        return false;
    }

    void TransactionManager(BinaryReader r, BinaryWriter w)
    {
        // The descriptor is this connection's own counter, not one that SQL Server issues.
        var descriptor = BitConverter.GetBytes(transactionId);
        var request = r.ReadUInt16();
        switch (request)
        {
            case 5: // TM_BEGIN_XACT
                transaction = db.BeginTransaction();
                EnvChange(w, 8, BitConverter.GetBytes(++transactionId), []);
                break;
            case 7: // TM_COMMIT_XACT
                transaction?.Commit();
                transaction = null;
                EnvChange(w, 9, [], descriptor);
                break;
            case 8: // TM_ROLLBACK_XACT
                transaction?.Rollback();
                transaction = null;
                EnvChange(w, 10, [], descriptor);
                break;
            default: throw new NotSupportedException($"transaction manager request {request}");
        }
        DoneToken(w, Done, 0, 0);
    }

    static void ColumnMetadata(BinaryWriter w, NpgsqlDataReader reader)
    {
        w.Write((byte)0x81);
        w.Write((ushort)reader.FieldCount);
        for (var i = 0; i < reader.FieldCount; i++)
        {
            w.Write(0u); // user type
            w.Write((ushort)0x0001); // nullable
            // Any column that is not int is described as NVARCHAR(4000) and sent as its text, so
            // dates or decimals reach the client as strings, unlike SQL Server, which sends each
            // column's own type.
            if (reader.GetFieldType(i) == typeof(int))
                w.Write(new byte[] { 0x26, 4 }); // INTN(4)
            else
            {
                w.Write((byte)0xE7); // NVARCHAR(4000)
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            BVarChar(w, reader.GetName(i));
        }
    }

    static void Row(BinaryWriter w, NpgsqlDataReader reader)
    {
        w.Write((byte)0xD1);
        for (var i = 0; i < reader.FieldCount; i++)
        {
            var isInt = reader.GetFieldType(i) == typeof(int);
            if (reader.IsDBNull(i))
            {
                if (isInt) w.Write((byte)0); else w.Write((ushort)0xFFFF);
            }
            else if (isInt)
            {
                w.Write((byte)4);
                w.Write(reader.GetInt32(i));
            }
            else
            {
                var text = Encoding.Unicode.GetBytes(reader.GetValue(i).ToString()!);
                w.Write((ushort)text.Length);
                w.Write(text);
            }
        }
    }

    static void ErrorToken(BinaryWriter w, NpgsqlException e)
    {
        var postgresError = e as PostgresException;
        var state = postgresError?.SqlState;
        var message = postgresError?.MessageText ?? e.Message;
        var body = new MemoryStream();
        var b = new BinaryWriter(body);
        // Only two SQLSTATE codes get error numbers of their own; any other error is sent as
        // 50000, with fixed state, class and line, where SQL Server sends each error's own values.
        b.Write(state == "23502" ? 515 : state == "22001" ? 8152 : 50000);
        b.Write((byte)1); // state
        b.Write((byte)16); // class
        b.Write((ushort)message.Length);
        b.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(b, "SqlServer stand-in");
        BVarChar(b, "");
        b.Write(1); // line
        w.Write((byte)0xAA);
        w.Write((ushort)body.Length);
        w.Write(body.ToArray());
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write((byte)newValue.Length);
        w.Write(newValue);
        w.Write((byte)oldValue.Length);
        w.Write(oldValue);
    }

    static void DoneToken(BinaryWriter w, byte token, ushort status, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write((ushort)0); // current command
        w.Write(count);
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }

    // T-SQL, as LINQ to SQL and the schema file write it, in PostgreSQL's words; one statement a blank line.
    public static IEnumerable<string> Statements(string sql) =>
        Regex.Split(sql.Trim(), @"(?:\r?\n[ \t]*){2,}")
            .Select(s => Regex.Replace(s, @"\[([^\]]*)\]", "\"$1\"")
                .Replace("CONVERT(Int,SCOPE_IDENTITY())", "CAST(lastval() AS int)")
                .Replace("IDENTITY(1,1)", "GENERATED BY DEFAULT AS IDENTITY")
                .Replace("nvarchar(", "varchar("));

    public static long Scalar(NpgsqlConnection db, string sql) => (long)new NpgsqlCommand(sql, db).ExecuteScalar()!;

    public static void Run(NpgsqlConnection db, string sql) => new NpgsqlCommand(sql, db).ExecuteNonQuery();
}
