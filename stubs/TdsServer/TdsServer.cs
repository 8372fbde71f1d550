// Stand-in for SQL Server, which can't be had here: a small TDS server (pre-login without
// encryption, LOGIN7, SQL batches and RPC, sp_executesql among them) that hands each statement to
// PostgreSQL through Npgsql. It logs in to PostgreSQL with the login's user, password and database
// ("master" is PostgreSQL's own database, postgres), so a failed PostgreSQL login is a failed TDS
// login. The SQL Server system objects the program reads are views from stubs/sqlserver_catalog.sql.
// Settings, from the environment: TDS_PORT (1433), PGHOST (127.0.0.1) and PGPORT (5432).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;

namespace TdsServer
{
    class Program
    {
        static void Main()
        {
            // The port comes from TDS_PORT when that is set, else 1433, and the listener binds to
            // the loopback address only.
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(Setting("TDS_PORT", "1433")));
            listener.Start();
            Console.WriteLine("TDS stand-in listening on " + listener.LocalEndpoint);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        internal static string Setting(string name, string otherwise)
        {
            return Environment.GetEnvironmentVariable(name) ?? otherwise;
        }
    }

    class Session
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Login7 = 0x10, PreLogin = 0x12;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        const int PacketSize = 4096;
        //SQL_Latin1_General_CP1_CI_AS, the collation of every string that goes out.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly TcpClient client;
        readonly Stream stream;
        NpgsqlConnection postgres;

        public Session(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while (ReadMessage(out type, out message))
                {
                    // A message of any other type, an attention (cancel) among them, is read and
                    // left unanswered, where SQL Server acknowledges a cancel.
                    if (type == PreLogin)
                        Send(PreLoginReply());
                    else if (type == Login7)
                    {
                        if (!Login(message))
                            break;
                    }
                    else if (type == SqlBatch)
                        Send(Execute(Encoding.Unicode.GetString(message, HeadersLength(message), message.Length - HeadersLength(message)), null, false));
                    else if (type == Rpc)
                        Send(Call(message));
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                if (postgres != null)
                    postgres.Dispose();
                client.Close();
            }
        }

        //A message is one or more packets, each behind an eight-byte header; the last has status 1.
        bool ReadMessage(out byte type, out byte[] message)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(header, 8))
                {
                    message = null;
                    return false;
                }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = new byte[length - 8];
                if (!ReadFully(data, data.Length))
                {
                    message = null;
                    return false;
                }
                body.Write(data, 0, data.Length);
            } while ((header[1] & 0x01) == 0);
            message = body.ToArray();
            return true;
        }

        bool ReadFully(byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return false;
            return true;
        }

        void Send(byte[] message)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, message.Length - offset);
                bool last = offset + length == message.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = packetId++;
                Buffer.BlockCopy(message, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < message.Length);
        }

        //Version, encryption "not supported" (nothing is encrypted), instance OK and no MARS.
        static byte[] PreLoginReply()
        {
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            MemoryStream reply = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                reply.Write(new byte[] { tokens[i], (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            reply.WriteByte(0xFF);
            foreach (byte[] option in options)
                reply.Write(option, 0, option.Length);
            return reply.ToArray();
        }

        static string LoginString(byte[] login, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2) * 2;
            byte[] text = new byte[length];
            Buffer.BlockCopy(login, offset, text, 0, length);
            //The password travels with each byte's halves swapped and XORed with 0xA5.
            for (int i = 0; password && i < length; i++)
            {
                int b = text[i] ^ 0xA5;
                text[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            return Encoding.Unicode.GetString(text);
        }

        bool Login(byte[] login)
        {
            string user = LoginString(login, 40, false), password = LoginString(login, 44, true), database = LoginString(login, 68, false);
            NpgsqlConnectionStringBuilder settings = new NpgsqlConnectionStringBuilder();
            settings.Host = Program.Setting("PGHOST", "127.0.0.1");
            settings.Port = int.Parse(Program.Setting("PGPORT", "5432"));
            settings.Username = user;
            settings.Password = password;
            settings.Database = database == "" || database.Equals("master", StringComparison.OrdinalIgnoreCase) ? "postgres" : database;
            settings.SearchPath = "public,sqlserver";
            settings.Pooling = false;
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
            try
            {
                postgres = new NpgsqlConnection(settings.ConnectionString);
                postgres.Open();
            }
            catch (Exception e)
            {
                Error(w, 18456, 14, "Login failed for user '" + user + "'. " + e.Message);
                Done(w, 0xFD, DoneError, 0);
                Send(reply.ToArray());
                return false;
            }
            EnvChange(w, 1, B(settings.Database), B("master"));
            EnvChange(w, 7, Bytes(Collation), new byte[] { 0 });
            byte[] name = B("TdsServer");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + name.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(name);
            w.Write(new byte[] { 15, 0, 0, 0 });
            // The packet size is fixed at 4096 whatever the client asked for in LOGIN7, while SQL
            // Server grants the size the client requests within its limits.
            EnvChange(w, 4, B(PacketSize.ToString()), B(PacketSize.ToString()));
            Done(w, 0xFD, 0, 0);
            Send(reply.ToArray());
            return true;
        }

        //A length byte, then the characters.
        static byte[] B(string text)
        {
            return Bytes(Encoding.Unicode.GetBytes(text), text.Length);
        }

        static byte[] Bytes(byte[] data, int length = -1)
        {
            byte[] result = new byte[data.Length + 1];
            result[0] = (byte)(length < 0 ? data.Length : length);
            Buffer.BlockCopy(data, 0, result, 1, data.Length);
            return result;
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        static void Done(BinaryWriter w, byte token, ushort status, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(rows);
        }

        static void Error(BinaryWriter w, int number, byte severity, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message), server = B("TdsServer");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            w.Write((ushort)message.Length);
            w.Write(text);
            w.Write(server);
            w.Write((byte)0);
            w.Write(0);
        }

        //SQL batches and RPC requests start with ALL_HEADERS, whose first four bytes are its length.
        static int HeadersLength(byte[] message)
        {
            return BitConverter.ToInt32(message, 0);
        }

        //An RPC: sp_executesql (procedure 10) runs its @statement with the other parameters, and
        //sp_spaceused gives the database's space in two result sets, or one table's with @objname.
        byte[] Call(byte[] message)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(message, HeadersLength(message), message.Length - HeadersLength(message)), Encoding.Unicode);
            ushort nameLength = r.ReadUInt16();
            // Of the numbered special procedures only sp_executesql (10) is known; any other
            // number becomes an empty name and the not-found error, while SQL Server serves the
            // others, such as sp_prepare and sp_execute.
            string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "") : new string(r.ReadChars(nameLength));
            r.ReadUInt16();
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                r.ReadByte();
                parameters.Add(new KeyValuePair<string, object>(name.TrimStart('@'), ReadValue(r)));
            }
            if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                return Execute((string)parameters[0].Value, parameters.GetRange(2, parameters.Count - 2), true);
            if (procedure.Equals("sp_spaceused", StringComparison.OrdinalIgnoreCase))
                return Execute(parameters.Count == 0 ? "SELECT * FROM sqlserver.spaceused_database(); SELECT * FROM sqlserver.spaceused_tables()"
                    : "SELECT * FROM sqlserver.spaceused_table(@objname)", parameters, true);
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
            // Any other procedure, even one SQL Server has, is answered with error 2812.
            Error(w, 2812, 16, "Could not find stored procedure '" + procedure + "'.");
            Done(w, 0xFE, DoneError, 0);
            return reply.ToArray();
        }

        //A parameter's value: strings (with their length and collation) and integers.
        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            if (type == 0x26)
            {
                r.ReadByte();
                int length = r.ReadByte();
                return length == 0 ? (object)DBNull.Value : length == 8 ? r.ReadInt64() : length == 4 ? r.ReadInt32() : length == 2 ? r.ReadInt16() : (object)r.ReadByte();
            }
            // Only integer and character-string parameters are read; any other type, such as dates
            // or decimals, which SQL Server accepts, throws here.
            if (type != 0xE7 && type != 0xA7 && type != 0xEF && type != 0xAF)
                throw new NotSupportedException("Parameters of type 0x" + type.ToString("X2") + " are not served.");
            ushort maxLength = r.ReadUInt16();
            r.ReadBytes(5);
            byte[] data;
            if (maxLength == 0xFFFF)
            {
                if (r.ReadUInt64() == ulong.MaxValue)
                    return DBNull.Value;
                MemoryStream value = new MemoryStream();
                for (uint chunk; (chunk = r.ReadUInt32()) > 0;)
                    value.Write(r.ReadBytes((int)chunk), 0, (int)chunk);
                data = value.ToArray();
            }
            else
            {
                ushort length = r.ReadUInt16();
                if (length == 0xFFFF)
                    return DBNull.Value;
                data = r.ReadBytes(length);
            }
            return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(1252).GetString(data);
        }

        //T-SQL's own syntax, in PostgreSQL's words: INFORMATION_SCHEMA and master.. are the schema
        //sqlserver, "[alias] = expression" is "expression AS alias", [name] is "name" and TOP n is
        //LIMIT n.
        internal static string ToPostgres(string sql)
        {
            // Only these constructs are rewritten; any other T-SQL goes to PostgreSQL as it
            // stands, so SQL Server-only syntax outside them fails there.
            sql = Regex.Replace(sql, @"\b(INFORMATION_SCHEMA\.|master\.\.)", "sqlserver.", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(?<=(\bSELECT(\s+TOP\s+\d+)?|,)\s*)\[([^\]]*)\]\s*=\s*([^,\r\n]+)", "$4 AS [$3]", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\[([^\]]*)\]", "\"$1\"");
            return Regex.Replace(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", "SELECT $2 LIMIT $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        //Runs the statement on PostgreSQL and answers with each of its result sets, every column an
        //nvarchar(max) holding the value's text, or with the error PostgreSQL gave.
        byte[] Execute(string sql, List<KeyValuePair<string, object>> parameters, bool procedure)
        {
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
            byte done = procedure ? (byte)0xFF : (byte)0xFD;
            try
            {
                NpgsqlCommand command = new NpgsqlCommand(ToPostgres(sql), postgres);
                command.CommandTimeout = 0;
                foreach (KeyValuePair<string, object> parameter in parameters ?? new List<KeyValuePair<string, object>>())
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    do
                    {
                        long rows = 0;
                        if (reader.FieldCount > 0)
                        {
                            ColumnMetadata(w, reader);
                            for (; reader.Read(); rows++)
                                Row(w, reader);
                        }
                        else
                            rows = Math.Max(reader.RecordsAffected, 0);
                        Done(w, done, (ushort)(DoneMore | DoneCount), rows);
                    } while (reader.NextResult());
                }
            }
            catch (Exception e)
            {
                // Clearing the reply drops any result sets already written for earlier statements,
                // where SQL Server would still have sent them before the error.
                reply.SetLength(0);
                // Every failure is reported as error 50000, severity 16, with PostgreSQL's
                // message, not with the number and severity SQL Server would give that error.
                Error(w, 50000, 16, e.Message);
                Done(w, done, (ushort)(DoneMore | DoneError), 0);
            }
            if (procedure)
            {
                w.Write((byte)0x79);
                w.Write(0);
            }
            Done(w, procedure ? (byte)0xFE : (byte)0xFD, 0, 0);
            return reply.ToArray();
        }

        /// <summary>
        /// Each column is declared nvarchar(max) whatever its PostgreSQL type, where SQL Server
        /// declares each column's own type; clients get numbers and dates as text.
        /// </summary>
        static void ColumnMetadata(BinaryWriter w, NpgsqlDataReader reader)
        {
            w.Write((byte)0x81);
            w.Write((ushort)reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                w.Write((byte)0xE7);
                w.Write((ushort)0xFFFF);
                w.Write(Collation);
                w.Write(B(reader.GetName(i)));
            }
        }

        //Each value as a PLP string: its length, one chunk, then the closing empty chunk.
        static void Row(BinaryWriter w, NpgsqlDataReader reader)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                object value = reader.GetValue(i);
                if (value is DBNull)
                {
                    w.Write(ulong.MaxValue);
                    continue;
                }
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                w.Write((ulong)text.Length);
                if (text.Length > 0)
                {
                    w.Write(text.Length);
                    w.Write(text);
                }
                w.Write(0);
            }
        }
    }
}
