// Stand-in for SQL Server, for machines where it can't run: it listens on a loopback TCP port
// and speaks just enough TDS for System.Data.SqlClient under Mono (pre-login without encryption,
// SQL login, SQL batch, RPC sp_executesql) and runs the SQL in SQLite, one database file a
// database name in the data folder. Every column comes back as NVARCHAR text.
//
// Usage: SqlServer <port> <data folder> <user> <password>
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
    static string sDataFolder;
    static string sUser;
    static string sPassword;

    static void Main(string[] args)
    {
        sDataFolder = args[1];
        sUser = args[2];
        sPassword = args[3];
        Directory.CreateDirectory(sDataFolder);
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            SqliteConnection db = null;
            try
            {
                while (true)
                {
                    byte type;
                    byte[] msg = ReadMessage(stream, out type);
                    if (msg == null)
                        break;
                    Tokens answer = new Tokens();
                    switch (type)
                    {
                        case 0x12:
                            Send(stream, PreLogin());
                            continue;
                        case 0x10:
                            db = Login(msg, answer);
                            Send(stream, answer.ToArray());
                            if (db == null)
                                return;
                            continue;
                        case 0x01:
                            Execute(db, Encoding.Unicode.GetString(msg, HeadersLength(msg), msg.Length - HeadersLength(msg)), new List<SqliteParameter>(), answer);
                            break;
                        case 0x03:
                            Rpc(db, msg, answer);
                            break;
                        case 0x06:
                            answer.Done(0x0020, 0);
                            break;
                        default:
                            answer.Error("Unsupported TDS message type " + type);
                            break;
                    }
                    Send(stream, answer.ToArray());
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
        }
    }

    /// <summary>
    /// Reads packets until the one marked last; null when the client has gone.
    /// </summary>
    static byte[] ReadMessage(Stream stream, out byte type)
    {
        MemoryStream msg = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadFully(stream, header, 8))
                return null;
            type = header[0];
            int nLength = (header[2] << 8) | header[3];
            byte[] body = new byte[nLength - 8];
            if (!ReadFully(stream, body, body.Length))
                return null;
            msg.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0)
                return msg.ToArray();
        }
    }

    static bool ReadFully(Stream stream, byte[] buffer, int nCount)
    {
        int nRead = 0;
        while (nRead < nCount)
        {
            int n = stream.Read(buffer, nRead, nCount - nRead);
            if (n == 0)
                return false;
            nRead += n;
        }
        return true;
    }

    /// <summary>
    /// Sends a reply as type 0x04 packets of at most 4096 bytes, the last with status 0x01.
    /// </summary>
    static void Send(Stream stream, byte[] payload)
    {
        int nOffset = 0;
        byte nPacket = 1;
        do
        {
            int nChunk = Math.Min(4096 - 8, payload.Length - nOffset);
            bool bLast = nOffset + nChunk == payload.Length;
            byte[] packet = new byte[nChunk + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(bLast ? 0x01 : 0x00);
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[6] = nPacket++;
            Array.Copy(payload, nOffset, packet, 8, nChunk);
            stream.Write(packet, 0, packet.Length);
            nOffset += nChunk;
        }
        while (nOffset < payload.Length);
        stream.Flush();
    }

    static byte[] PreLogin()
    {
        return new byte[]
        {
            0x00, 0, 26, 0, 6,
            0x01, 0, 32, 0, 1,
            0x02, 0, 33, 0, 1,
            0x03, 0, 34, 0, 4,
            0x04, 0, 38, 0, 1,
            0xFF,
            16, 0, 0, 0, 0, 0,
            0x02,
            0,
            0, 0, 0, 0,
            0
        };
    }

    static string LoginText(byte[] msg, int nPos)
    {
        return Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, nPos), BitConverter.ToUInt16(msg, nPos + 2) * 2);
    }

    /// <summary>
    /// Checks the user, password and database as SQL Server does and opens the database; null when
    /// the login is refused.
    /// </summary>
    static SqliteConnection Login(byte[] msg, Tokens answer)
    {
        string sLoginUser = LoginText(msg, 40);
        int nPassword = BitConverter.ToUInt16(msg, 44);
        byte[] password = new byte[BitConverter.ToUInt16(msg, 46) * 2];
        for (int i = 0; i < password.Length; i++)
        {
            int b = msg[nPassword + i] ^ 0xA5;
            password[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
        }
        string sDatabase = LoginText(msg, 68);
        // An empty database name in the login always opens master here, where SQL Server would use
        // the login's default database.
        if (sDatabase.Length == 0)
            sDatabase = "master";
        if (sLoginUser != sUser || Encoding.Unicode.GetString(password) != sPassword)
        {
            answer.Error("Login failed for user '" + sLoginUser + "'.", 18456, 14);
            return null;
        }
        // Here master is only master.db in the data folder, created empty by SQLite when first
        // opened, with none of SQL Server's system tables or views.
        if (!sDatabase.Equals("master", StringComparison.OrdinalIgnoreCase) && !File.Exists(DatabaseFile(sDatabase)))
        {
            answer.Error("Cannot open database \"" + sDatabase + "\" requested by the login. The login failed.", 4060, 11);
            return null;
        }
        SqliteConnection db = new SqliteConnection("Data Source=" + DatabaseFile(sDatabase));
        db.Open();

        answer.EnvChange(1, Tokens.BVarChar(sDatabase), Tokens.BVarChar("master"));
        byte[] collation = new byte[Tokens.Collation.Length + 1];
        collation[0] = (byte)Tokens.Collation.Length;
        Tokens.Collation.CopyTo(collation, 1);
        answer.EnvChange(7, collation, new byte[] { 0 });
        answer.EnvChange(4, Tokens.BVarChar("4096"), Tokens.BVarChar("4096"));
        byte[] name = Tokens.BVarChar("SQL Server stand-in");
        answer.Byte(0xAD);
        answer.UInt16(1 + 4 + name.Length + 4);
        answer.Byte(1);
        answer.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        answer.Bytes(name);
        answer.Bytes(new byte[] { 16, 0, 0, 0 });
        answer.Done(0, 0);
        return db;
    }

    static string DatabaseFile(string sDatabase)
    {
        return Path.Combine(sDataFolder, sDatabase + ".db");
    }

    static int HeadersLength(byte[] msg)
    {
        return BitConverter.ToInt32(msg, 0);
    }

    /// <summary>
    /// sp_executesql: the statement, the declaration list, then the named values.
    /// </summary>
    static void Rpc(SqliteConnection db, byte[] msg, Tokens answer)
    {
        int nPos = HeadersLength(msg);
        if (BitConverter.ToUInt16(msg, nPos) != 0xFFFF || BitConverter.ToUInt16(msg, nPos + 2) != 10)
        {
            answer.Error("Only sp_executesql is supported");
            return;
        }
        nPos += 6;
        List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
        while (nPos < msg.Length)
        {
            string sName = Encoding.Unicode.GetString(msg, nPos + 1, msg[nPos] * 2);
            nPos += 1 + msg[nPos] * 2 + 1;
            byte nType = msg[nPos++];
            string sValue = null;
            if (nType == 0xE7 && BitConverter.ToUInt16(msg, nPos) == 0xFFFF)
            {
                // NVARCHAR(MAX), a value over 4000 characters: total length, then chunks ended by
                // an empty one.
                nPos += 2 + 5;
                bool bNull = BitConverter.ToUInt64(msg, nPos) == ulong.MaxValue;
                nPos += 8;
                StringBuilder sb = new StringBuilder();
                while (!bNull)
                {
                    int nChunk = BitConverter.ToInt32(msg, nPos);
                    nPos += 4;
                    if (nChunk == 0)
                        break;
                    sb.Append(Encoding.Unicode.GetString(msg, nPos, nChunk));
                    nPos += nChunk;
                }
                sValue = bNull ? null : sb.ToString();
            }
            else if (nType == 0xE7 || nType == 0x63)
            {
                // NVARCHAR: UInt16 lengths, 0xFFFF for NULL; NTEXT, a statement over 4000
                // characters: Int32 lengths.
                nPos += (nType == 0xE7 ? 2 : 4) + 5;
                int nLength = nType == 0xE7 ? BitConverter.ToUInt16(msg, nPos) : BitConverter.ToInt32(msg, nPos);
                nPos += nType == 0xE7 ? 2 : 4;
                if (nLength != 0xFFFF || nType != 0xE7)
                {
                    sValue = Encoding.Unicode.GetString(msg, nPos, nLength);
                    nPos += nLength;
                }
            }
            else
            {
                // Only NVARCHAR and NTEXT values are read, so a typed parameter such as int or
                // datetime gets this error, where SQL Server accepts it.
                answer.Error("Unsupported parameter type 0x" + nType.ToString("X2"));
                return;
            }
            values.Add(new KeyValuePair<string, string>(sName, sValue));
        }
        List<SqliteParameter> parameters = new List<SqliteParameter>();
        // The declared types in values[1] are ignored and every value binds to SQLite as text,
        // where SQL Server converts each value to its declared type.
        for (int i = 2; i < values.Count; i++)
            parameters.Add(new SqliteParameter(values[i].Key, (object)values[i].Value ?? DBNull.Value));
        Execute(db, values[0].Value, parameters, answer);
    }

    /// <summary>
    /// CREATE DATABASE makes a new database file; anything else runs in SQLite, each result set
    /// answered as NVARCHAR columns.
    /// </summary>
    static void Execute(SqliteConnection db, string sSql, List<SqliteParameter> parameters, Tokens answer)
    {
        // A name whose file already exists is just opened and reported as done, where SQL Server
        // fails because the database exists; any other form of CREATE DATABASE falls through to
        // SQLite.
        Match create = Regex.Match(sSql, @"^\s*CREATE\s+DATABASE\s+\[?(\w+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
        if (create.Success)
        {
            using (SqliteConnection newDb = new SqliteConnection("Data Source=" + DatabaseFile(create.Groups[1].Value)))
            {
                newDb.Open();
            }
            answer.Done(0x0010, 0);
            return;
        }
        try
        {
            // The statement runs in SQLite's dialect rather than T-SQL, so T-SQL-only syntax such
            // as TOP fails with SQLite's message.
            using (SqliteCommand cmd = new SqliteCommand(sSql, db))
            {
                cmd.Parameters.AddRange(parameters);
                using (SqliteDataReader rdr = cmd.ExecuteReader())
                {
                    Tokens results = new Tokens();
                    do
                    {
                        if (rdr.FieldCount == 0)
                            continue;
                        results.ColMetadata(rdr);
                        long nRows = 0;
                        while (rdr.Read())
                        {
                            results.Row(rdr);
                            nRows++;
                        }
                        results.Done(0x0011, nRows);
                    }
                    while (rdr.NextResult());
                    answer.Bytes(results.ToArray());
                    answer.Done(0x0010, Math.Max(rdr.RecordsAffected, 0));
                }
            }
        }
        catch (Exception ex)
        {
            // Every failed statement comes back as error 50000 of class 16 with SQLite's message,
            // so SqlException.Number never carries SQL Server's own numbers, such as the one for a
            // duplicate key.
            answer.Error(ex.Message);
        }
    }
}

/// <summary>
/// A TDS reply being built: little-endian numbers and the tokens the client reads.
/// </summary>
class Tokens
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    MemoryStream ms = new MemoryStream();

    public byte[] ToArray()
    {
        return ms.ToArray();
    }

    public void Byte(int b)
    {
        ms.WriteByte((byte)b);
    }

    public void Bytes(byte[] data)
    {
        ms.Write(data, 0, data.Length);
    }

    public void UInt16(int n)
    {
        Bytes(BitConverter.GetBytes((ushort)n));
    }

    public static byte[] BVarChar(string s)
    {
        byte[] text = Encoding.Unicode.GetBytes(s);
        byte[] result = new byte[text.Length + 1];
        result[0] = (byte)s.Length;
        text.CopyTo(result, 1);
        return result;
    }

    public void EnvChange(int nType, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3);
        UInt16(1 + newValue.Length + oldValue.Length);
        Byte(nType);
        Bytes(newValue);
        Bytes(oldValue);
    }

    public void Done(int nStatus, long nRows)
    {
        Byte(0xFD);
        UInt16(nStatus);
        UInt16(0);
        Bytes(BitConverter.GetBytes(nRows));
    }

    /// <summary>
    /// An ERROR token and the DONE that marks the failure; SqlClient throws it as a SqlException.
    /// </summary>
    public void Error(string sMessage, int nNumber = 50000, int nClass = 16)
    {
        byte[] text = Encoding.Unicode.GetBytes(sMessage);
        byte[] server = BVarChar("SQL Server stand-in");
        Byte(0xAA);
        UInt16(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4);
        Bytes(BitConverter.GetBytes(nNumber));
        Byte(1);
        Byte(nClass);
        UInt16(sMessage.Length);
        Bytes(text);
        Bytes(server);
        Byte(0);
        Bytes(BitConverter.GetBytes(1));
        Done(0x0002, 0);
    }

    public void ColMetadata(SqliteDataReader rdr)
    {
        Byte(0x81);
        UInt16(rdr.FieldCount);
        for (int i = 0; i < rdr.FieldCount; i++)
        {
            Bytes(new byte[4]);
            UInt16(0x0001);
            Byte(0xE7);
            UInt16(8000);
            Bytes(Collation);
            string sName = rdr.GetName(i);
            Bytes(BVarChar(sName.Length > 128 ? sName.Substring(0, 128) : sName));
        }
    }

    public void Row(SqliteDataReader rdr)
    {
        Byte(0xD1);
        for (int i = 0; i < rdr.FieldCount; i++)
        {
            if (rdr.IsDBNull(i))
            {
                UInt16(0xFFFF);
                continue;
            }
            byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(rdr.GetValue(i), CultureInfo.InvariantCulture));
            UInt16(value.Length);
            Bytes(value);
        }
    }
}
