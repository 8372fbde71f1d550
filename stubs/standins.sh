#!/usr/bin/env bash
# Starts the stand-ins the program needs. First PostgreSQL 15 (Debian's package), the real data
# store behind the SQL Server and Oracle stand-ins: it gets the login they use (DB_USER /
# DB_PASSWORD, analyst / analyst unless set), their catalog views in every database, and a small
# demo database to analyze. Then the SQL Server stand-in, stubs/TdsServer, on 127.0.0.1:1433.
set -e
here=$(cd "$(dirname "$0")" && pwd)
user=${DB_USER:-analyst}
password=${DB_PASSWORD:-analyst}
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
psql_as_postgres() { su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 $*"; }
psql_as_postgres -v user="$user" -v password="$password" <<'SQL'
SELECT format('CREATE ROLE %I LOGIN CREATEDB', :'user') WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = :'user') \gexec
ALTER ROLE :"user" PASSWORD :'password';
SELECT 'CREATE DATABASE demo' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'demo') \gexec
SQL
for db in $(su postgres -c "psql -At -c 'SELECT datname FROM pg_database WHERE datallowconn'"); do
    psql_as_postgres -d "$db" < "$here/sqlserver_catalog.sql"
    psql_as_postgres -d "$db" < "$here/oracle_dictionary.sql"
done
# The demo: orders, large and repetitive (so worth compressing), and codes, small and random.
psql_as_postgres -d demo -v user="$user" <<'SQL'
ALTER DATABASE demo OWNER TO :"user";
ALTER SCHEMA public OWNER TO :"user";
SET ROLE :"user";
CREATE TABLE IF NOT EXISTS orders AS
    SELECT i AS id, 'Order ' || i || ' shipped to customer ' || i % 50 || ' in good condition' AS note FROM generate_series(1, 60000) i;
CREATE TABLE IF NOT EXISTS codes AS SELECT i AS id, md5(i::text) AS code FROM generate_series(1, 500) i;
VACUUM ANALYZE orders, codes;
SQL

dotnet build "$here/TdsServer" -nologo -v q
if ! (exec 3<>/dev/tcp/127.0.0.1/"${TDS_PORT:-1433}") 2>/dev/null; then
    nohup mono "$here/TdsServer/bin/Debug/net48/TdsServer.exe" > "${TMPDIR:-/tmp}/tds-server.log" 2>&1 &
    for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/"${TDS_PORT:-1433}") 2>/dev/null && break; sleep 0.2; done
fi
