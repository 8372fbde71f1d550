// Stand-in for System.Data.OracleClient, whose Mono build needs Oracle's native OCI client, which
// can't be had here. It holds only the members the program calls. Each statement goes to
// PostgreSQL (through Npgsql) at the HOST and PORT of the connection string, in the database its
// SERVICE_NAME names, as its User ID; Oracle's dictionary views are PostgreSQL views from
// stubs/oracle_dictionary.sql, and the few pieces of Oracle-only syntax the program sends are
// rewritten to PostgreSQL's.
using System;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection
    {
        internal readonly NpgsqlConnection Postgres;

        public OracleConnection(string connectionString)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
            builder.Host = Setting(connectionString, @"\(HOST=([^)]*)\)");
            builder.Port = int.Parse(Setting(connectionString, @"\(PORT=([^)]*)\)"));
            builder.Database = Setting(connectionString, @"\(SERVICE_NAME=([^)]*)\)");
            builder.Username = Setting(connectionString, @"User ID=([^;]*);");
            builder.Password = Setting(connectionString, @"Password=([^;]*);");
            Postgres = new NpgsqlConnection(builder.ConnectionString);
        }

        private static string Setting(string connectionString, string pattern)
        {
            return Regex.Match(connectionString, pattern, RegexOptions.IgnoreCase).Groups[1].Value.Trim();
        }

        public void Open()
        {
            Postgres.Open();
        }
    }

    public sealed class OracleParameterCollection
    {
        private readonly NpgsqlParameterCollection parameters;

        internal OracleParameterCollection(NpgsqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public void AddWithValue(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }
    }

    public sealed class OracleCommand
    {
        private readonly NpgsqlCommand command;

        public OracleCommand(string commandText, OracleConnection connection)
        {
            command = new NpgsqlCommand(ToPostgres(commandText), connection.Postgres);
            Parameters = new OracleParameterCollection(command.Parameters);
        }

        public OracleParameterCollection Parameters { get; private set; }

        //Oracle's :name binds, SAMPLE(p), dbms_random.value and "rownum <= N" in PostgreSQL's words.
        //A query in FROM needs a name in PostgreSQL, so one is given where LIMIT follows it.
        private static string ToPostgres(string sql)
        {
            sql = Regex.Replace(sql, @":(\w+)", "@$1");
            sql = Regex.Replace(sql, @"\bSAMPLE\s*\(", "TABLESAMPLE BERNOULLI(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bdbms_random\.value\b", "random()", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"(\))?\s*where\s*\(?\s*rownum\s*<=\s*(\d+)\s*\)?",
                m => (m.Groups[1].Success ? ") limited" : "") + " LIMIT " + m.Groups[2].Value, RegexOptions.IgnoreCase);
        }

        public object ExecuteScalar()
        {
            return command.ExecuteScalar();
        }

        public OracleDataReader ExecuteReader()
        {
            return new OracleDataReader(command.ExecuteReader());
        }
    }

    public sealed class OracleDataReader
    {
        private readonly NpgsqlDataReader reader;

        internal OracleDataReader(NpgsqlDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public object this[int i]
        {
            get { return reader[i]; }
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
