-- Stand-in for Microsoft SQL Server (test stand-in, not the real server): what every database gets
-- before db/*.sql runs: case-insensitive text, T-SQL types as domains, T-SQL functions, sys views.
CREATE EXTENSION IF NOT EXISTS citext SCHEMA public;
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE SCHEMA IF NOT EXISTS sys;
CREATE DOMAIN public.t_tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255);
CREATE DOMAIN public.t_bit AS smallint;
CREATE DOMAIN public.t_money AS numeric(19,4);
CREATE DOMAIN public.t_smallmoney AS numeric(10,4);
CREATE DOMAIN public.t_datetime AS timestamp(3);
CREATE DOMAIN public.t_smalldatetime AS timestamp(0);

CREATE TABLE public.tsql_names (lname text PRIMARY KEY, name text NOT NULL);
CREATE TABLE public.tsql_procs (name text PRIMARY KEY, src text NOT NULL);
CREATE TABLE public.tsql_meta (k text PRIMARY KEY, v text);
GRANT ALL ON public.tsql_names, public.tsql_procs TO PUBLIC;

-- string + string, datetime ± days
CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION public.tsql_dtadd(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 + $2 * interval '1 day' $$;
CREATE FUNCTION public.tsql_dtsub(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT $1 - $2 * interval '1 day' $$;
CREATE OPERATOR public.+ (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = public.tsql_dtadd);
CREATE OPERATOR public.- (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = public.tsql_dtsub);

-- datetime keeps SQL Server's 1/300 s grid, so that values read back compare equal
CREATE FUNCTION public.tsql_dt(t timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS
$$ SELECT date_trunc('second', t) + round(round((extract(microseconds FROM t)::numeric % 1000000) / 1000 * 0.3) / 0.3) * interval '1 millisecond' $$;
CREATE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT public.tsql_dt(statement_timestamp()::timestamp) $$;
CREATE FUNCTION public.getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS $$ SELECT public.tsql_dt(statement_timestamp() AT TIME ZONE 'UTC') $$;
CREATE FUNCTION public.sysdatetime() RETURNS timestamp LANGUAGE sql VOLATILE AS $$ SELECT clock_timestamp()::timestamp $$;

CREATE FUNCTION public.tsql_unit(p text) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT CASE
  WHEN p IN ('year','yy','yyyy') THEN 'year' WHEN p IN ('quarter','qq','q') THEN 'quarter' WHEN p IN ('month','mm','m') THEN 'month'
  WHEN p IN ('dayofyear','dy','y') THEN 'dayofyear' WHEN p IN ('day','dd','d') THEN 'day' WHEN p IN ('week','wk','ww') THEN 'week'
  WHEN p IN ('weekday','dw','w') THEN 'weekday' WHEN p IN ('hour','hh') THEN 'hour' WHEN p IN ('minute','mi','n') THEN 'minute'
  WHEN p IN ('second','ss','s') THEN 'second' WHEN p IN ('millisecond','ms') THEN 'millisecond' ELSE p END $$;
CREATE FUNCTION public.dateadd(p text, n float8, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT d + trunc(n) * CASE public.tsql_unit(p)
  WHEN 'year' THEN interval '1 year' WHEN 'quarter' THEN interval '3 month' WHEN 'month' THEN interval '1 month' WHEN 'week' THEN interval '7 day'
  WHEN 'hour' THEN interval '1 hour' WHEN 'minute' THEN interval '1 minute' WHEN 'second' THEN interval '1 second'
  WHEN 'millisecond' THEN interval '1 millisecond' ELSE interval '1 day' END $$;
CREATE FUNCTION public.datediff(p text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT (CASE public.tsql_unit(p)
  WHEN 'year' THEN date_part('year', b) - date_part('year', a)
  WHEN 'quarter' THEN date_part('year', b) * 4 + date_part('quarter', b) - date_part('year', a) * 4 - date_part('quarter', a)
  WHEN 'month' THEN date_part('year', b) * 12 + date_part('month', b) - date_part('year', a) * 12 - date_part('month', a)
  WHEN 'week' THEN floor((b::date - date '1899-12-31') / 7.0) - floor((a::date - date '1899-12-31') / 7.0)
  WHEN 'hour' THEN floor(date_part('epoch', date_trunc('hour', b)) / 3600) - floor(date_part('epoch', date_trunc('hour', a)) / 3600)
  WHEN 'minute' THEN floor(date_part('epoch', date_trunc('minute', b)) / 60) - floor(date_part('epoch', date_trunc('minute', a)) / 60)
  WHEN 'second' THEN floor(date_part('epoch', date_trunc('second', b))) - floor(date_part('epoch', date_trunc('second', a)))
  WHEN 'millisecond' THEN floor(date_part('epoch', b) * 1000) - floor(date_part('epoch', a) * 1000)
  ELSE b::date - a::date END)::integer $$;
CREATE FUNCTION public.datepart(p text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT (CASE public.tsql_unit(p)
  WHEN 'year' THEN date_part('year', d) WHEN 'quarter' THEN date_part('quarter', d) WHEN 'month' THEN date_part('month', d)
  WHEN 'dayofyear' THEN date_part('doy', d) WHEN 'weekday' THEN date_part('dow', d) + 1
  WHEN 'week' THEN floor((date_part('doy', d) + date_part('dow', date_trunc('year', d)) - 1) / 7) + 1
  WHEN 'hour' THEN date_part('hour', d) WHEN 'minute' THEN date_part('minute', d) WHEN 'second' THEN floor(date_part('second', d))
  WHEN 'millisecond' THEN floor(date_part('milliseconds', d))::integer % 1000 ELSE date_part('day', d) END)::integer $$;
CREATE FUNCTION public.datename(p text, d timestamp) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT CASE public.tsql_unit(p)
  WHEN 'month' THEN trim(to_char(d, 'Month')) WHEN 'weekday' THEN trim(to_char(d, 'Day')) ELSE public.datepart(p, d)::text END $$;
CREATE FUNCTION public.year(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT date_part('year', d)::integer $$;
CREATE FUNCTION public.month(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT date_part('month', d)::integer $$;
CREATE FUNCTION public.day(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT date_part('day', d)::integer $$;
CREATE FUNCTION public.eomonth(d timestamp) RETURNS date LANGUAGE sql IMMUTABLE AS $$ SELECT (date_trunc('month', d) + interval '1 month - 1 day')::date $$;

-- CONVERT with a style
CREATE FUNCTION public.tsql_fmt(style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT CASE style
  WHEN 1 THEN 'MM/DD/YY' WHEN 101 THEN 'MM/DD/YYYY' WHEN 2 THEN 'YY.MM.DD' WHEN 102 THEN 'YYYY.MM.DD' WHEN 3 THEN 'DD/MM/YY' WHEN 103 THEN 'DD/MM/YYYY'
  WHEN 4 THEN 'DD.MM.YY' WHEN 104 THEN 'DD.MM.YYYY' WHEN 5 THEN 'DD-MM-YY' WHEN 105 THEN 'DD-MM-YYYY' WHEN 8 THEN 'HH24:MI:SS' WHEN 108 THEN 'HH24:MI:SS'
  WHEN 10 THEN 'MM-DD-YY' WHEN 110 THEN 'MM-DD-YYYY' WHEN 11 THEN 'YY/MM/DD' WHEN 111 THEN 'YYYY/MM/DD' WHEN 12 THEN 'YYMMDD' WHEN 112 THEN 'YYYYMMDD'
  WHEN 20 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS' WHEN 21 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS'
  WHEN 126 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS' ELSE 'Mon DD YYYY HH12:MIAM' END $$;
CREATE FUNCTION public.tsql_tostr(d timestamp, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT to_char(d, public.tsql_fmt(style)) $$;
CREATE FUNCTION public.tsql_tostr(s text, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT s $$;
CREATE FUNCTION public.tsql_tostr(n numeric, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT n::text $$;
CREATE FUNCTION public.tsql_tostr(n float8, style integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT n::text $$;
CREATE FUNCTION public.tsql_todt(s text, style integer) RETURNS timestamp LANGUAGE sql STABLE AS
$$ SELECT CASE WHEN style IN (0, 100, 120, 121, 20, 21, 126) THEN s::timestamp ELSE to_timestamp(trim(s), public.tsql_fmt(style))::timestamp END $$;
CREATE FUNCTION public.tsql_todt(d timestamp, style integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$ SELECT d $$;

-- strings and numbers
CREATE FUNCTION public.len(s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim(s)) $$;
CREATE FUNCTION public.len(n numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT length(n::text) $$;
CREATE FUNCTION public.datalength(s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT octet_length(s) $$;
CREATE FUNCTION public.charindex(f text, s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT strpos(lower(s), lower(f)) $$;
CREATE FUNCTION public.charindex(f text, s text, st integer) RETURNS integer LANGUAGE sql IMMUTABLE AS
$$ SELECT CASE WHEN strpos(lower(substr(s, greatest(st, 1))), lower(f)) = 0 THEN 0 ELSE strpos(lower(substr(s, greatest(st, 1))), lower(f)) + greatest(st, 1) - 1 END $$;
CREATE FUNCTION public.space(n integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT repeat(' ', n) $$;
CREATE FUNCTION public.replicate(s text, n integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT repeat(s, n) $$;
CREATE FUNCTION public.square(x float8) RETURNS float8 LANGUAGE sql IMMUTABLE AS $$ SELECT x * x $$;
CREATE FUNCTION public.round(x float8, n integer) RETURNS float8 LANGUAGE sql IMMUTABLE AS $$ SELECT round(x::numeric, n)::float8 $$;
CREATE FUNCTION public.round(x numeric, n integer, f integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN f = 0 THEN round(x, n) ELSE trunc(x, n) END $$;
CREATE FUNCTION public.isnumeric(s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN s ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END $$;
CREATE FUNCTION public.str(x float8, l integer DEFAULT 10, d integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT lpad(round(x::numeric, d)::text, l) $$;
CREATE FUNCTION public.iif(c boolean, a anycompatible, b anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN c THEN a ELSE b END $$;
CREATE FUNCTION public.newid() RETURNS uuid LANGUAGE sql VOLATILE AS $$ SELECT gen_random_uuid() $$;

-- identity, objects, users
CREATE FUNCTION public.scope_identity() RETURNS numeric LANGUAGE plpgsql STABLE AS $$ BEGIN RETURN lastval(); EXCEPTION WHEN others THEN RETURN NULL; END $$;
CREATE FUNCTION public.tsql_reseed(t regclass) RETURNS void LANGUAGE plpgsql AS $$
DECLARE c text; m bigint; s regclass;
BEGIN
  SELECT attname INTO c FROM pg_attribute WHERE attrelid = t AND attidentity <> '' AND NOT attisdropped;
  IF c IS NULL THEN RETURN; END IF;
  s := pg_get_serial_sequence(t::text, c)::regclass;
  EXECUTE format('SELECT max(%I) FROM %s', c, t) INTO m;
  IF m >= (SELECT seqstart FROM pg_sequence WHERE seqrelid = s) THEN PERFORM setval(s, m); END IF;
END $$;
CREATE FUNCTION public.ident_current(t text) RETURNS numeric LANGUAGE plpgsql STABLE AS $$
DECLARE c text; r regclass := to_regclass(lower(replace(replace(t, '[', ''), ']', '')));
BEGIN
  SELECT attname INTO c FROM pg_attribute WHERE attrelid = r AND attidentity <> '' AND NOT attisdropped;
  RETURN (SELECT last_value FROM pg_sequences WHERE schemaname || '.' || sequencename = pg_get_serial_sequence(r::text, c));
END $$;
CREATE FUNCTION public.object_id(n text, k text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT coalesce(to_regclass(lower(replace(replace(regexp_replace(n, '^(\[?tempdb\]?\.\[?\w*\]?\.)', ''), '[', ''), ']', '')))::oid::bigint::integer,
    (SELECT 1000000 + length(p.name) FROM public.tsql_procs p WHERE p.name = lower(CASE WHEN position('.' IN n) = 0 THEN 'dbo.' ELSE '' END || replace(replace(n, '[', ''), ']', '')))) $$;
CREATE FUNCTION public.suser_sname() RETURNS text LANGUAGE sql STABLE AS $$ SELECT session_user::text $$;
CREATE FUNCTION public.suser_name() RETURNS text LANGUAGE sql STABLE AS $$ SELECT session_user::text $$;
CREATE FUNCTION public.user_name() RETURNS text LANGUAGE sql STABLE AS $$ SELECT current_user::text $$;
CREATE FUNCTION public.db_name() RETURNS text LANGUAGE sql STABLE AS $$ SELECT coalesce((SELECT v FROM public.tsql_meta WHERE k = 'name'), current_database()) $$;

-- the catalog views the code reads as SQL Server has them
CREATE VIEW sys.database_principals AS
  SELECT r.oid::bigint::integer AS principal_id, r.rolname::citext AS name,
         (CASE WHEN r.rolcanlogin THEN 'S' ELSE 'R' END)::citext AS type,
         (CASE WHEN r.rolcanlogin THEN 'SQL_USER' ELSE 'DATABASE_ROLE' END)::citext AS type_desc
  FROM pg_roles r WHERE r.rolname !~ '^pg_' AND r.rolname <> 'postgres';
CREATE VIEW sys.database_role_members AS
  SELECT m.roleid::bigint::integer AS role_principal_id, m.member::bigint::integer AS member_principal_id FROM pg_auth_members m;
CREATE FUNCTION public.tsql_name(n name) RETURNS citext LANGUAGE sql STABLE AS $$ SELECT coalesce((SELECT t.name FROM public.tsql_names t WHERE t.lname = n::text), n::text)::citext $$;
CREATE VIEW sys.schemas AS SELECT n.oid::bigint::integer AS schema_id, public.tsql_name(n.nspname) AS name FROM pg_namespace n;
CREATE VIEW sys.foreign_keys AS
  SELECT c.oid::bigint::integer AS object_id, public.tsql_name(c.conname) AS name, cl.relnamespace::bigint::integer AS schema_id,
         c.conrelid::bigint::integer AS parent_object_id, c.confrelid::bigint::integer AS referenced_object_id,
         c.conindid::bigint::integer AS key_index_id
  FROM pg_constraint c JOIN pg_class cl ON cl.oid = c.conrelid WHERE c.contype = 'f';
CREATE VIEW sys.foreign_key_columns AS
  SELECT c.oid::bigint::integer AS constraint_object_id, k.n::integer AS constraint_column_id,
         c.conrelid::bigint::integer AS parent_object_id, k.a::integer AS parent_column_id,
         c.confrelid::bigint::integer AS referenced_object_id, c.confkey[k.n::integer]::integer AS referenced_column_id
  FROM pg_constraint c CROSS JOIN LATERAL unnest(c.conkey) WITH ORDINALITY AS k(a, n) WHERE c.contype = 'f';
CREATE VIEW sys.indexes AS
  SELECT i.indrelid::bigint::integer AS object_id, i.indexrelid::bigint::integer AS index_id, public.tsql_name(c.relname) AS name,
         i.indisprimary AS is_primary_key, i.indisunique AS is_unique
  FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid;
CREATE VIEW sys.columns AS
  SELECT a.attrelid::bigint::integer AS object_id, a.attnum::integer AS column_id, public.tsql_name(a.attname) AS name,
         a.attidentity <> '' AS is_identity, a.attgenerated <> '' AS is_computed
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relkind IN ('r','v','p');
CREATE VIEW sys.objects AS
  SELECT c.oid::bigint::integer AS object_id, public.tsql_name(c.relname) AS name, n.oid::bigint::integer AS schema_id,
         (CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END)::citext AS type
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('r','v','p') AND n.nspname NOT IN ('pg_catalog','information_schema','public','sys');
CREATE VIEW sys.tables AS SELECT * FROM sys.objects WHERE type = 'U';
GRANT USAGE ON SCHEMA sys TO PUBLIC;
GRANT SELECT ON ALL TABLES IN SCHEMA sys TO PUBLIC;

-- INFORMATION_SCHEMA as SQL Server has it (T-SQL names and types, case-insensitive), read as INFORMATION_SCHEMA.X
CREATE SCHEMA tsql_information_schema;
CREATE VIEW tsql_information_schema.tables AS
  SELECT public.db_name()::citext AS table_catalog, public.tsql_name(n.nspname) AS table_schema, public.tsql_name(c.relname) AS table_name,
         (CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'BASE TABLE' END)::citext AS table_type
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE c.relkind IN ('r','v','p') AND n.nspname NOT IN ('pg_catalog','information_schema','public','sys','tsql_information_schema','pg_toast') AND n.nspname NOT LIKE 'pg_temp%';
CREATE VIEW tsql_information_schema.columns AS
  SELECT public.db_name()::citext AS table_catalog, public.tsql_name(n.nspname) AS table_schema, public.tsql_name(c.relname) AS table_name,
         public.tsql_name(a.attname) AS column_name, (row_number() OVER (PARTITION BY c.oid ORDER BY a.attnum))::integer AS ordinal_position,
         pg_get_expr(d.adbin, d.adrelid)::citext AS column_default, (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::citext AS is_nullable,
         (CASE WHEN t.typname LIKE 't\_%' THEN substr(t.typname, 3) ELSE CASE t.typname WHEN 'int4' THEN 'int' WHEN 'int2' THEN 'smallint' WHEN 'int8' THEN 'bigint'
           WHEN 'numeric' THEN 'decimal' WHEN 'float8' THEN 'float' WHEN 'float4' THEN 'real' WHEN 'timestamp' THEN 'datetime2' WHEN 'date' THEN 'date'
           WHEN 'time' THEN 'time' WHEN 'uuid' THEN 'uniqueidentifier' WHEN 'bytea' THEN 'varbinary' WHEN 'bool' THEN 'bit' ELSE 'nvarchar' END END)::citext AS data_type,
         (CASE WHEN t.typname IN ('citext','text') THEN -1 WHEN a.atttypmod > 4 AND t.typname IN ('varchar','bpchar') THEN a.atttypmod - 4 END)::integer AS character_maximum_length,
         (CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN ((a.atttypmod - 4) >> 16) WHEN t.typname = 'int4' THEN 10 END)::integer AS numeric_precision,
         (CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN ((a.atttypmod - 4) & 65535) WHEN t.typname = 'int4' THEN 0 END)::integer AS numeric_scale
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace JOIN pg_type t ON t.oid = a.atttypid
  LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
  WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relkind IN ('r','v','p') AND n.nspname NOT IN ('pg_catalog','information_schema','public','sys','tsql_information_schema','pg_toast') AND n.nspname NOT LIKE 'pg_temp%';
GRANT USAGE ON SCHEMA tsql_information_schema TO PUBLIC;
GRANT SELECT ON ALL TABLES IN SCHEMA tsql_information_schema TO PUBLIC;
