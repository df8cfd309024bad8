// SQL Server replacement on PostgreSQL: what PostgreSQL can define for itself of SQL Server's
// dialect (its functions GETDATE, LEN, CHARINDEX, DATEDIFF, ..., the CONVERT styles, string +,
// BIT compared with numbers, the sys catalog views). Defined once in each database, the first time
// a connection reaches it (sys.definitions_version tells which version is in place).
using System;
using System.Collections.Generic;
using Npgsql;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Installs, once per database and process, the SQL functions, operators, casts and views that
    /// let rewritten T-SQL run on PostgreSQL. Ensure keys each database by host, port and name in
    /// the shared done set. On the first visit it asks whether sys.definitions_version exists and
    /// reports at least Version. Only if it does not, it runs Script in a transaction that first
    /// takes an advisory lock, so concurrent installers wait for one another. CastSetting runs on
    /// every first visit, and then the key is recorded. Forget removes every key for a database
    /// name, so the next Ensure checks that database again. Raising Version makes databases with an
    /// older version receive Script again.
    /// </summary>
    internal static class TSqlDefinitions
    {
        private const int Version = 7;
        private static readonly HashSet<string> done = new HashSet<string>();

        internal static void Ensure(NpgsqlConnection con)
        {
            string key = con.Host + ":" + con.Port + "/" + con.Database;
            lock (done)
            {
                if (done.Contains(key))
                {
                    return;
                }
            }
            using (var cmd = new NpgsqlCommand("SELECT CASE WHEN to_regproc('sys.definitions_version') IS NULL THEN 0 ELSE 1 END", con))
            {
                bool present = Convert.ToInt32(cmd.ExecuteScalar()) == 1;
                if (present)
                {
                    cmd.CommandText = "SELECT sys.definitions_version()";
                    present = Convert.ToInt32(cmd.ExecuteScalar()) >= Version;
                }
                if (!present)
                {
                    using (var tx = con.BeginTransaction())
                    {
                        cmd.CommandText = "SELECT pg_advisory_xact_lock(7154321)";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = Script.Replace("@VERSION", Version.ToString());
                        cmd.ExecuteNonQuery();
                        tx.Commit();
                    }
                }
                // A restored database brings the definitions but not this setting of the catalog.
                cmd.CommandText = CastSetting;
                cmd.ExecuteNonQuery();
            }
            lock (done)
            {
                done.Add(key);
            }
        }

        internal static void Forget(string database)
        {
            lock (done)
            {
                done.RemoveWhere(k => k.EndsWith("/" + database, StringComparison.Ordinal));
            }
        }

        private const string CastSetting = "UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype AND castcontext <> 'a'";

        /// <summary>
        /// Equality and inequality of two strings ignore case and trailing spaces here. The
        /// ordering comparisons &lt;, &gt;, &lt;= and &gt;= between strings are still PostgreSQL's
        /// own, so they keep case, unlike under SQL Server's default collation.
        /// </summary>
        private const string Script = @"
CREATE SCHEMA IF NOT EXISTS sys;

-- BIT columns are boolean: numbers are given to them and compared with them as on SQL Server.
CREATE OR REPLACE FUNCTION sys.bool_eq_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION sys.bool_ne_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION sys.int_eq_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 = ($1 <> 0)';
CREATE OR REPLACE FUNCTION sys.int_ne_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $2 <> ($1 <> 0)';
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = sys.bool_eq_int); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = sys.bool_ne_int); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = sys.int_eq_bool); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = sys.int_ne_bool); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- Strings are equal as under SQL Server's default collation: case and trailing spaces aside.
-- Connections put public before pg_catalog in the search path, so = and <> of two strings are these.
CREATE OR REPLACE FUNCTION sys.ci_eq(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $f$SELECT lower(rtrim($1, ' ')) OPERATOR(pg_catalog.=) lower(rtrim($2, ' '))$f$;
CREATE OR REPLACE FUNCTION sys.ci_ne(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $f$SELECT lower(rtrim($1, ' ')) OPERATOR(pg_catalog.<>) lower(rtrim($2, ' '))$f$;
CREATE OR REPLACE FUNCTION sys.ci_eq(character, character) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.ci_eq($1::text, $2::text)';
CREATE OR REPLACE FUNCTION sys.ci_ne(character, character) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.ci_ne($1::text, $2::text)';
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = text, RIGHTARG = text, FUNCTION = sys.ci_eq, RESTRICT = eqsel, JOIN = eqjoinsel); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = text, RIGHTARG = text, FUNCTION = sys.ci_ne, RESTRICT = neqsel, JOIN = neqjoinsel); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = character, RIGHTARG = character, FUNCTION = sys.ci_eq, RESTRICT = eqsel, JOIN = eqjoinsel); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = character, RIGHTARG = character, FUNCTION = sys.ci_ne, RESTRICT = neqsel, JOIN = neqjoinsel); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- String + string.
DO $$ BEGIN CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- A string compared with a number is read as a number (an empty one as 0), as SQL Server converts it.
CREATE OR REPLACE FUNCTION sys.text_num_cmp(text, numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $1 IS NULL OR $2 IS NULL THEN NULL ELSE sign(coalesce(nullif(trim($1), ''''), ''0'')::numeric - $2)::integer END';
CREATE OR REPLACE FUNCTION sys.text_eq_num(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($1, $2) = 0';
CREATE OR REPLACE FUNCTION sys.text_ne_num(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($1, $2) <> 0';
CREATE OR REPLACE FUNCTION sys.text_lt_num(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($1, $2) < 0';
CREATE OR REPLACE FUNCTION sys.text_gt_num(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($1, $2) > 0';
CREATE OR REPLACE FUNCTION sys.text_le_num(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($1, $2) <= 0';
CREATE OR REPLACE FUNCTION sys.text_ge_num(text, numeric) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($1, $2) >= 0';
CREATE OR REPLACE FUNCTION sys.num_eq_text(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($2, $1) = 0';
CREATE OR REPLACE FUNCTION sys.num_ne_text(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($2, $1) <> 0';
CREATE OR REPLACE FUNCTION sys.num_lt_text(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($2, $1) > 0';
CREATE OR REPLACE FUNCTION sys.num_gt_text(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($2, $1) < 0';
CREATE OR REPLACE FUNCTION sys.num_le_text(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($2, $1) >= 0';
CREATE OR REPLACE FUNCTION sys.num_ge_text(numeric, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT sys.text_num_cmp($2, $1) <= 0';
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sys.text_eq_num); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sys.text_ne_num); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.< (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sys.text_lt_num); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.> (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sys.text_gt_num); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<= (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sys.text_le_num); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.>= (LEFTARG = text, RIGHTARG = numeric, FUNCTION = sys.text_ge_num); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sys.num_eq_text); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sys.num_ne_text); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.< (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sys.num_lt_text); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.> (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sys.num_gt_text); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<= (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sys.num_le_text); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.>= (LEFTARG = numeric, RIGHTARG = text, FUNCTION = sys.num_ge_text); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- Dates.
CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp(3)';
CREATE OR REPLACE FUNCTION public.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE OR REPLACE FUNCTION public.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE OR REPLACE FUNCTION public.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';
CREATE OR REPLACE FUNCTION public.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE lower($1)
  WHEN 'year' THEN extract(year FROM $2) WHEN 'yy' THEN extract(year FROM $2) WHEN 'yyyy' THEN extract(year FROM $2)
  WHEN 'quarter' THEN extract(quarter FROM $2) WHEN 'qq' THEN extract(quarter FROM $2) WHEN 'q' THEN extract(quarter FROM $2)
  WHEN 'month' THEN extract(month FROM $2) WHEN 'mm' THEN extract(month FROM $2) WHEN 'm' THEN extract(month FROM $2)
  WHEN 'dayofyear' THEN extract(doy FROM $2) WHEN 'dy' THEN extract(doy FROM $2) WHEN 'y' THEN extract(doy FROM $2)
  WHEN 'weekday' THEN extract(dow FROM $2) + 1 WHEN 'dw' THEN extract(dow FROM $2) + 1
  WHEN 'week' THEN extract(week FROM $2) WHEN 'wk' THEN extract(week FROM $2) WHEN 'ww' THEN extract(week FROM $2)
  WHEN 'hour' THEN extract(hour FROM $2) WHEN 'hh' THEN extract(hour FROM $2)
  WHEN 'minute' THEN extract(minute FROM $2) WHEN 'mi' THEN extract(minute FROM $2) WHEN 'n' THEN extract(minute FROM $2)
  WHEN 'second' THEN floor(extract(second FROM $2)) WHEN 'ss' THEN floor(extract(second FROM $2)) WHEN 's' THEN floor(extract(second FROM $2))
  ELSE extract(day FROM $2) END::integer $f$;
CREATE OR REPLACE FUNCTION public.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE
  WHEN lower($1) IN ('year', 'yy', 'yyyy') THEN extract(year FROM $3) - extract(year FROM $2)
  WHEN lower($1) IN ('quarter', 'qq', 'q') THEN (extract(year FROM $3) * 4 + extract(quarter FROM $3)) - (extract(year FROM $2) * 4 + extract(quarter FROM $2))
  WHEN lower($1) IN ('month', 'mm', 'm') THEN (extract(year FROM $3) * 12 + extract(month FROM $3)) - (extract(year FROM $2) * 12 + extract(month FROM $2))
  WHEN lower($1) IN ('week', 'wk', 'ww') THEN floor(($3::date - date '1899-12-31') / 7.0) - floor(($2::date - date '1899-12-31') / 7.0)
  WHEN lower($1) IN ('hour', 'hh') THEN extract(epoch FROM date_trunc('hour', $3) - date_trunc('hour', $2)) / 3600
  WHEN lower($1) IN ('minute', 'mi', 'n') THEN extract(epoch FROM date_trunc('minute', $3) - date_trunc('minute', $2)) / 60
  WHEN lower($1) IN ('second', 'ss', 's') THEN extract(epoch FROM date_trunc('second', $3) - date_trunc('second', $2))
  ELSE $3::date - $2::date END::integer $f$;
CREATE OR REPLACE FUNCTION public.dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
SELECT $3 + CASE
  WHEN lower($1) IN ('year', 'yy', 'yyyy') THEN make_interval(years => trunc($2)::integer)
  WHEN lower($1) IN ('quarter', 'qq', 'q') THEN make_interval(months => 3 * trunc($2)::integer)
  WHEN lower($1) IN ('month', 'mm', 'm') THEN make_interval(months => trunc($2)::integer)
  WHEN lower($1) IN ('week', 'wk', 'ww') THEN make_interval(weeks => trunc($2)::integer)
  WHEN lower($1) IN ('hour', 'hh') THEN make_interval(hours => trunc($2)::integer)
  WHEN lower($1) IN ('minute', 'mi', 'n') THEN make_interval(mins => trunc($2)::integer)
  WHEN lower($1) IN ('second', 'ss', 's') THEN make_interval(secs => trunc($2))
  ELSE make_interval(days => trunc($2)::integer) END $f$;
-- A datetime is a number of days from 1900-01-01 when cast to or from a number.
CREATE OR REPLACE FUNCTION sys.datetime_to_float(timestamp) RETURNS double precision LANGUAGE sql IMMUTABLE AS $f$SELECT extract(epoch FROM $1 - timestamp '1900-01-01') / 86400.0$f$;
CREATE OR REPLACE FUNCTION sys.float_to_datetime(double precision) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$SELECT timestamp '1900-01-01' + $1 * interval '1 day'$f$;
DO $$ BEGIN CREATE CAST (timestamp AS double precision) WITH FUNCTION sys.datetime_to_float(timestamp); EXCEPTION WHEN duplicate_object THEN NULL; END $$;
DO $$ BEGIN CREATE CAST (double precision AS timestamp) WITH FUNCTION sys.float_to_datetime(double precision); EXCEPTION WHEN duplicate_object THEN NULL; END $$;
-- datetime + number of days.
CREATE OR REPLACE FUNCTION sys.datetime_plus_days(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$SELECT $1 + $2 * interval '1 day'$f$;
CREATE OR REPLACE FUNCTION sys.datetime_minus_days(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$SELECT $1 - $2 * interval '1 day'$f$;
DO $$ BEGIN CREATE OPERATOR public.+ (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = sys.datetime_plus_days); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.- (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = sys.datetime_minus_days); EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- CONVERT(VARCHAR(n), value, style): the date styles; other values print plainly.
CREATE OR REPLACE FUNCTION sys.convert_style(timestamp, integer) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE $2
  WHEN 0 THEN sys.convert_style($1, 100)
  WHEN 100 THEN to_char($1, 'Mon ') || lpad(to_char($1, 'FMDD'), 2) || to_char($1, ' YYYY ') || lpad(to_char($1, 'FMHH12'), 2) || to_char($1, ':MIAM')
  WHEN 1 THEN to_char($1, 'MM/DD/YY') WHEN 101 THEN to_char($1, 'MM/DD/YYYY')
  WHEN 2 THEN to_char($1, 'YY.MM.DD') WHEN 102 THEN to_char($1, 'YYYY.MM.DD')
  WHEN 3 THEN to_char($1, 'DD/MM/YY') WHEN 103 THEN to_char($1, 'DD/MM/YYYY')
  WHEN 4 THEN to_char($1, 'DD.MM.YY') WHEN 104 THEN to_char($1, 'DD.MM.YYYY')
  WHEN 5 THEN to_char($1, 'DD-MM-YY') WHEN 105 THEN to_char($1, 'DD-MM-YYYY')
  WHEN 6 THEN to_char($1, 'DD Mon YY') WHEN 106 THEN to_char($1, 'DD Mon YYYY')
  WHEN 7 THEN to_char($1, 'Mon DD, YY') WHEN 107 THEN to_char($1, 'Mon DD, YYYY')
  WHEN 8 THEN to_char($1, 'HH24:MI:SS') WHEN 108 THEN to_char($1, 'HH24:MI:SS')
  WHEN 10 THEN to_char($1, 'MM-DD-YY') WHEN 110 THEN to_char($1, 'MM-DD-YYYY')
  WHEN 11 THEN to_char($1, 'YY/MM/DD') WHEN 111 THEN to_char($1, 'YYYY/MM/DD')
  WHEN 12 THEN to_char($1, 'YYMMDD') WHEN 112 THEN to_char($1, 'YYYYMMDD')
  WHEN 14 THEN to_char($1, 'HH24:MI:SS:MS') WHEN 114 THEN to_char($1, 'HH24:MI:SS:MS')
  WHEN 20 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS') WHEN 120 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS')
  WHEN 21 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS') WHEN 121 THEN to_char($1, 'YYYY-MM-DD HH24:MI:SS.MS')
  WHEN 126 THEN to_char($1, 'YYYY-MM-DD""T""HH24:MI:SS.MS')
  ELSE sys.convert_style($1, 100) END $f$;
CREATE OR REPLACE FUNCTION sys.convert_style(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE OR REPLACE FUNCTION sys.convert_style(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE OR REPLACE FUNCTION sys.convert_style(double precision, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
-- CONVERT(DATETIME, text, style): a day-first style reads day first.
CREATE OR REPLACE FUNCTION sys.parse_style(text, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN $2 IN (3, 4, 5, 103, 104, 105) THEN to_timestamp($1, 'DD/MM/YYYY HH24:MI:SS')::timestamp
  WHEN $2 IN (1, 101, 10, 110) THEN to_timestamp($1, 'MM/DD/YYYY HH24:MI:SS')::timestamp
  ELSE $1::timestamp END $f$;

-- Strings.
CREATE OR REPLACE FUNCTION public.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$SELECT length(rtrim($1, ' '))$f$;
CREATE OR REPLACE FUNCTION public.len(anyelement) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$SELECT length(rtrim($1::text, ' '))$f$;
CREATE OR REPLACE FUNCTION public.charindex(text, text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT strpos($2, $1)';
CREATE OR REPLACE FUNCTION public.charindex(text, text, integer) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN strpos(substr($2, greatest($3, 1)), $1) = 0 THEN 0 ELSE strpos(substr($2, greatest($3, 1)), $1) + greatest($3, 1) - 1 END $f$;
CREATE OR REPLACE FUNCTION public.stuff(text, integer, integer, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT overlay($1 placing $4 from $2 for $3)';
CREATE OR REPLACE FUNCTION public.space(integer) RETURNS text LANGUAGE sql IMMUTABLE AS $f$SELECT repeat(' ', $1)$f$;
CREATE OR REPLACE FUNCTION public.isnumeric(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $f$
SELECT CASE WHEN $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' THEN 1 ELSE 0 END $f$;
CREATE OR REPLACE FUNCTION public.isnumeric(numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT 1';
CREATE OR REPLACE FUNCTION public.str(double precision, integer DEFAULT 10, integer DEFAULT 0) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
SELECT lpad(round($1::numeric, $3)::text, $2)$f$;
CREATE OR REPLACE FUNCTION public.left(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT left($1::text, $2)';
CREATE OR REPLACE FUNCTION public.right(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT right($1::text, $2)';

-- Numbers.
CREATE OR REPLACE FUNCTION public.round(double precision, integer) RETURNS double precision LANGUAGE sql IMMUTABLE AS 'SELECT round($1::numeric, $2)::double precision';
CREATE OR REPLACE FUNCTION public.round(numeric, integer, integer) RETURNS numeric LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $3 = 0 THEN round($1, $2) ELSE trunc($1, $2) END';

-- Catalog.
CREATE OR REPLACE FUNCTION public.db_name() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_database()::text';
CREATE OR REPLACE FUNCTION public.object_id(text, text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $f$
SELECT c.oid::integer FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
WHERE n.nspname = 'public' AND c.relname = lower(regexp_replace(regexp_replace($1, '^.*\.', ''), '[\[\]""]', '', 'g'))$f$;
CREATE OR REPLACE FUNCTION public.col_length(text, text) RETURNS integer LANGUAGE sql STABLE AS $f$
SELECT CASE WHEN a.atttypmod > 4 AND a.attlen = -1 THEN a.atttypmod - 4 ELSE a.attlen::integer END
FROM pg_attribute a WHERE a.attrelid = public.object_id($1) AND a.attname = lower($2) AND NOT a.attisdropped$f$;
CREATE OR REPLACE FUNCTION sys.identity_reset(text) RETURNS void LANGUAGE plpgsql AS $f$
DECLARE r record;
BEGIN
  FOR r IN SELECT a.attname FROM pg_attribute a WHERE a.attrelid = lower($1)::regclass AND a.attidentity <> '' LOOP
    EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), coalesce((SELECT max(%I) FROM %I), 0) + 1, false)', lower($1), r.attname, r.attname, lower($1));
  END LOOP;
END $f$;
CREATE OR REPLACE VIEW sys.databases AS
  SELECT datname::text AS name, oid::integer AS database_id, 'ONLINE'::text AS state_desc, now()::timestamp AS create_date
  FROM pg_database WHERE datallowconn AND datname NOT IN ('postgres', 'template0', 'template1');
CREATE OR REPLACE VIEW sys.objects AS
  SELECT upper(c.relname) AS name, c.oid::integer AS object_id, CASE c.relkind WHEN 'v' THEN 'V' WHEN 'i' THEN 'IX' ELSE 'U' END::text AS type,
    CASE c.relkind WHEN 'v' THEN 'VIEW' ELSE 'USER_TABLE' END::text AS type_desc, 1 AS schema_id
  FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'p');
CREATE OR REPLACE VIEW sys.tables AS SELECT * FROM sys.objects WHERE type = 'U';
CREATE OR REPLACE VIEW sys.views AS SELECT * FROM sys.objects WHERE type = 'V';
CREATE OR REPLACE VIEW sys.columns AS
  SELECT a.attrelid::integer AS object_id, upper(a.attname) AS name, a.attnum::integer AS column_id,
    (NOT a.attnotnull) AS is_nullable, (a.attidentity <> '') AS is_identity
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
  WHERE n.nspname = 'public' AND a.attnum > 0 AND NOT a.attisdropped;
CREATE OR REPLACE VIEW sys.indexes AS
  SELECT i.indrelid::integer AS object_id, upper(c.relname) AS name, i.indisunique AS is_unique, i.indisprimary AS is_primary_key
  FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid;
CREATE OR REPLACE VIEW sys.database_files AS
  SELECT current_database()::text AS name, (pg_database_size(current_database()) / 8192)::integer AS size, 0 AS type,
    current_setting('data_directory') || '/' || lower(current_database()) || '.mdf' AS physical_name;
CREATE OR REPLACE FUNCTION sys.definitions_version() RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT @VERSION';
";
    }
}
