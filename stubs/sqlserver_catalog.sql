-- Stand-in for the SQL Server system objects that the program queries, as views and functions over
-- PostgreSQL's catalog in the schema sqlserver. stubs/postgres.sh loads it into every database; the
-- TDS stand-in (stubs/TdsServer) reads INFORMATION_SCHEMA and master.. as this schema and puts it
-- on the search path. Sizes are in KB, as sp_spaceused gives them.
CREATE SCHEMA IF NOT EXISTS sqlserver;

CREATE OR REPLACE VIEW sqlserver.sysdatabases AS
    SELECT datname AS name FROM pg_database WHERE NOT datistemplate;

-- INFORMATION_SCHEMA, less PostgreSQL's own schemas. PostgreSQL's text is an unbounded varchar, not
-- SQL Server's old text type, and its bytea is a varbinary.
CREATE OR REPLACE VIEW sqlserver.tables AS
    SELECT table_schema, table_name, table_type FROM information_schema.tables
    WHERE table_schema NOT IN ('pg_catalog', 'information_schema', 'sqlserver');

CREATE OR REPLACE VIEW sqlserver.columns AS
    SELECT table_schema, table_name, column_name,
           CASE data_type WHEN 'text' THEN 'varchar' WHEN 'bytea' THEN 'varbinary' ELSE data_type END AS data_type
    FROM information_schema.columns;

-- One row per table with its data pages, and one per index with its pages.
CREATE OR REPLACE VIEW sqlserver.sysindexes AS
    SELECT oid AS id, pg_table_size(oid) / current_setting('block_size')::int AS used FROM pg_class WHERE relkind = 'r'
    UNION ALL
    SELECT indrelid, pg_relation_size(indexrelid) / current_setting('block_size')::int FROM pg_index;

CREATE OR REPLACE FUNCTION sqlserver.object_name(oid) RETURNS name
    AS 'SELECT relname FROM pg_class WHERE oid = $1' LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION sqlserver.newid() RETURNS uuid
    AS 'SELECT gen_random_uuid()' LANGUAGE sql VOLATILE;

-- The space of each user table: all it holds, its data (with what is stored out of line) and its
-- indexes; the rest (the free space and visibility maps) is allocated but unused.
CREATE OR REPLACE VIEW sqlserver.space AS
    SELECT c.oid AS id, c.relname AS name, pg_total_relation_size(c.oid) / 1024 AS reserved,
           (pg_relation_size(c.oid) + coalesce(pg_total_relation_size(nullif(c.reltoastrelid, 0)), 0)) / 1024 AS data,
           pg_indexes_size(c.oid) / 1024 AS index_size
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind = 'r' AND n.nspname NOT IN ('pg_catalog', 'information_schema') AND n.nspname NOT LIKE 'pg_toast%';

-- sp_spaceused with no object: the database's size in MB, then its tables' space in KB.
CREATE OR REPLACE FUNCTION sqlserver.spaceused_database() RETURNS TABLE (database_name name, database_size text, "unallocated space" text) AS $$
    SELECT current_database(), round(pg_database_size(current_database()) / 1048576.0, 2) || ' MB',
           round((pg_database_size(current_database()) - coalesce(sum(reserved), 0) * 1024) / 1048576.0, 2) || ' MB'
    FROM sqlserver.space
$$ LANGUAGE sql STABLE;

CREATE OR REPLACE FUNCTION sqlserver.spaceused_tables() RETURNS TABLE (reserved text, data text, index_size text, unused text) AS $$
    SELECT coalesce(sum(reserved), 0) || ' KB', coalesce(sum(data), 0) || ' KB', coalesce(sum(index_size), 0) || ' KB',
           coalesce(sum(reserved - data - index_size), 0) || ' KB'
    FROM sqlserver.space
$$ LANGUAGE sql STABLE;

-- sp_spaceused @objname = '[schema].[table]': the table's rows and space.
CREATE OR REPLACE FUNCTION sqlserver.spaceused_table(objname text) RETURNS TABLE (name name, rows text, reserved text, data text, index_size text, unused text) AS $$
DECLARE
    t regclass := replace(replace(objname, '[', '"'), ']', '"')::regclass;
    n bigint;
BEGIN
    EXECUTE format('SELECT count(*) FROM %s', t) INTO n;
    RETURN QUERY SELECT s.name, n::text, s.reserved || ' KB', s.data || ' KB', s.index_size || ' KB', (s.reserved - s.data - s.index_size) || ' KB'
        FROM sqlserver.space s WHERE s.id = t;
END
$$ LANGUAGE plpgsql STABLE;

GRANT USAGE ON SCHEMA sqlserver TO PUBLIC;
GRANT SELECT ON ALL TABLES IN SCHEMA sqlserver TO PUBLIC;
