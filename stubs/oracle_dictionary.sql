-- Stand-in for the Oracle dictionary views that the program reads, as PostgreSQL views that the
-- OracleClient stand-in (stubs/OracleClient.cs) queries; stubs/standins.sh loads them into every
-- database. A table's owner is its schema and its tablespace PostgreSQL's (PG_DEFAULT unless set),
-- names are in upper case, and num_rows, avg_row_len and blocks stay empty until the table is
-- analyzed, as in Oracle. user_tables holds the tables of the schemas on the search path, which the
-- user names without a schema, as an Oracle user's own tables.
CREATE OR REPLACE VIEW dba_tables AS
    SELECT upper(c.relname) AS table_name, upper(n.nspname) AS owner, upper(coalesce(t.spcname, (SELECT spcname FROM pg_database d JOIN pg_tablespace s ON s.oid = d.dattablespace WHERE d.datname = current_database()))) AS tablespace_name,
           CASE WHEN c.reltuples >= 0 THEN c.reltuples::bigint END AS num_rows,
           (SELECT sum(s.avg_width)::bigint FROM pg_stats s WHERE s.schemaname = n.nspname AND s.tablename = c.relname) AS avg_row_len,
           CASE WHEN c.reltuples >= 0 THEN c.relpages::bigint END AS blocks,
           CASE WHEN c.reltuples >= 0 THEN greatest(pg_relation_size(c.oid) / current_setting('block_size')::int - c.relpages, 0) END AS empty_blocks
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace LEFT JOIN pg_tablespace t ON t.oid = c.reltablespace
    WHERE c.relkind = 'r' AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'sqlserver') AND n.nspname NOT LIKE 'pg_toast%';

CREATE OR REPLACE VIEW user_tables AS
    SELECT table_name, tablespace_name, num_rows, avg_row_len, blocks, empty_blocks FROM dba_tables
    WHERE owner IN (SELECT upper(s) FROM unnest(current_schemas(false)) s);

CREATE OR REPLACE VIEW dba_tablespaces AS
    SELECT DISTINCT tablespace_name, current_setting('block_size')::int AS block_size FROM dba_tables;

CREATE OR REPLACE VIEW dba_data_files AS
    SELECT pg_database_size(current_database()) AS bytes;

CREATE OR REPLACE VIEW v$parameter AS
    SELECT 'db_block_size'::text AS name, current_setting('block_size')::bigint AS value;

GRANT SELECT ON dba_tables, user_tables, dba_tablespaces, dba_data_files, v$parameter TO PUBLIC;
