-- Set-up for the SQL Server stand-in (stubs/SqlServer): what the server's T-SQL needs from
-- PostgreSQL, defined once, so its statements run unchanged where PostgreSQL can take them.

-- T-SQL type names
CREATE DOMAIN datetime AS timestamp(3);
CREATE DOMAIN image AS bytea;

-- GETDATE(), and GETDATE()-n / +n (days)
CREATE FUNCTION getdate() RETURNS timestamp(3) LANGUAGE sql STABLE
  AS 'SELECT statement_timestamp()::timestamp(3)';
CREATE FUNCTION tsql_minus_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE
  AS 'SELECT $1 - $2 * interval ''1 day''';
CREATE FUNCTION tsql_plus_days(timestamp, numeric) RETURNS timestamp LANGUAGE sql IMMUTABLE
  AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE OPERATOR - (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql_minus_days);
CREATE OPERATOR + (LEFTARG = timestamp, RIGHTARG = numeric, FUNCTION = tsql_plus_days);

-- DATEADD(part, n, date): the stand-in quotes the date part
CREATE FUNCTION dateadd(text, numeric, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE
  AS $$SELECT $3 + $2 * CASE upper($1) WHEN 'YEAR' THEN interval '1 year' WHEN 'YY' THEN interval '1 year'
       WHEN 'MONTH' THEN interval '1 month' WHEN 'MM' THEN interval '1 month'
       WHEN 'HOUR' THEN interval '1 hour' WHEN 'MINUTE' THEN interval '1 minute' WHEN 'MI' THEN interval '1 minute'
       WHEN 'SECOND' THEN interval '1 second' ELSE interval '1 day' END$$;

-- ISNULL: same-kind values; a string with a number is taken as the number (as T-SQL compares it)
CREATE FUNCTION isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE
  AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION isnull(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION isnull(text, integer) RETURNS numeric LANGUAGE sql IMMUTABLE
  AS 'SELECT coalesce(nullif(trim($1), '''')::numeric, $2)';

-- CONVERT(VARCHAR[(n)], x[, style]) and CONVERT(INT, x); the stand-in calls these
CREATE FUNCTION tsql_varchar(timestamp, integer) RETURNS text LANGUAGE sql IMMUTABLE
  AS $$SELECT to_char($1, CASE $2 WHEN 112 THEN 'YYYYMMDD' WHEN 120 THEN 'YYYY-MM-DD HH24:MI:SS'
       WHEN 121 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 23 THEN 'YYYY-MM-DD' WHEN 108 THEN 'HH24:MI:SS'
       WHEN 102 THEN 'YYYY.MM.DD' WHEN 111 THEN 'YYYY/MM/DD' ELSE 'Mon DD YYYY HH12:MIAM' END)$$;
CREATE FUNCTION tsql_varchar(numeric, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE FUNCTION tsql_varchar(double precision, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';
CREATE FUNCTION tsql_varchar(text, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1';
CREATE FUNCTION tsql_int(numeric) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT trunc($1)::integer';
CREATE FUNCTION tsql_int(text) RETURNS integer LANGUAGE sql IMMUTABLE
  AS 'SELECT coalesce(trunc(nullif(trim($1), '''')::numeric), 0)::integer';

-- String functions
CREATE FUNCTION replicate(text, integer) RETURNS text LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $2 < 0 THEN NULL ELSE repeat($1, $2) END';
CREATE FUNCTION datalength(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT octet_length($1)';
CREATE FUNCTION len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';

-- '+' between strings
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- Arithmetic and comparisons of a string with a number or a date convert the string, as T-SQL does
DO $$
DECLARE op text; t text;
BEGIN
  FOREACH t IN ARRAY ARRAY['numeric', 'timestamp'] LOOP
    FOREACH op IN ARRAY ARRAY['=', '<>', '<', '>', '<=', '>='] LOOP
      EXECUTE format('CREATE FUNCTION tsql_cmp_%s_%s(text, %s) RETURNS boolean LANGUAGE sql IMMUTABLE AS ''SELECT $1::%s %s $2''',
        t, md5(op), t, t, op);
      EXECUTE format('CREATE FUNCTION tsql_cmp_%s_%s(%s, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS ''SELECT $1 %s $2::%s''',
        t, md5(op || 'r'), t, op, t);
      EXECUTE format('CREATE OPERATOR %s (LEFTARG = text, RIGHTARG = %s, FUNCTION = tsql_cmp_%s_%s)', op, t, t, md5(op));
      EXECUTE format('CREATE OPERATOR %s (LEFTARG = %s, RIGHTARG = text, FUNCTION = tsql_cmp_%s_%s)', op, t, t, md5(op || 'r'));
    END LOOP;
  END LOOP;
  FOREACH op IN ARRAY ARRAY['+', '-', '*', '/'] LOOP
    EXECUTE format('CREATE FUNCTION tsql_num_%s(text, numeric) RETURNS numeric LANGUAGE sql IMMUTABLE AS ''SELECT $1::numeric %s $2''', md5(op), op);
    EXECUTE format('CREATE FUNCTION tsql_num_%s(numeric, text) RETURNS numeric LANGUAGE sql IMMUTABLE AS ''SELECT $1 %s $2::numeric''', md5(op || 'r'), op);
    EXECUTE format('CREATE OPERATOR %s (LEFTARG = text, RIGHTARG = numeric, FUNCTION = tsql_num_%s)', op, md5(op));
    EXECUTE format('CREATE OPERATOR %s (LEFTARG = numeric, RIGHTARG = text, FUNCTION = tsql_num_%s)', op, md5(op || 'r'));
  END LOOP;
END $$;

CREATE SCHEMA dbo;
