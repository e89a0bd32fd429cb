#!/bin/bash
# Stand-in for the store's Microsoft SQL Server: starts PostgreSQL (Debian's package) in a data
# folder of its own, loads the schema the server's SQL needs, and starts the TDS listener.
# Usage: stubs/SqlServer/start.sh [sample-rows.sql ...]   (idempotent: a running part is kept)
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
ROOT="$(cd "$HERE/../.." && pwd)"
PGBIN="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
PGDATA="${MART_PGDATA:-/tmp/mart-pgdata}"
PGPORT="${MART_PGPORT:-55432}"
DB="${MART_PGDB:-mart}"
INI="$ROOT/003_MARTPDASERVER/CONFIG.INI"
ini() { [ -f "$INI" ] && sed -n "s/^$1=//p" "$INI" | tr -d '\r' | head -1; }
TDSPORT="${MART_DB_PORT:-$(ini DB_PORT)}"; TDSPORT="${TDSPORT:-1433}"
DBNAME="$(ini DB_NAME)"; DBNAME="${DBNAME:-MART}"
DBUSER="$(ini DB_USER)"; DBUSER="${DBUSER:-sa}"
DBPASS="$(ini DB_PASSWORD)"

if [ -z "$PGBIN" ]; then apt-get install -y postgresql >/dev/null; PGBIN="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"; fi
asuser() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if [ ! -f "$PGDATA/PG_VERSION" ]; then
  mkdir -p "$PGDATA"; [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
  asuser "$PGBIN/initdb" -D "$PGDATA" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! asuser "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
  asuser "$PGBIN/pg_ctl" -D "$PGDATA" -w -l "$PGDATA/server.log" \
    -o "-h 127.0.0.1 -p $PGPORT -k /tmp" start >/dev/null
fi
PSQL=("$PGBIN/psql" -h 127.0.0.1 -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -q)
# The database is made anew whenever the set-up or the schema changed.
SQLS=("$ROOT/003_MARTPDASERVER/db/tsql.sql" "$ROOT/003_MARTPDASERVER/db/schema.sql")
SUM="$(cat "${SQLS[@]}" | md5sum | cut -d' ' -f1)"
if [ "$(cat "$PGDATA/mart.schema" 2>/dev/null)" != "$SUM" ]; then
  "${PSQL[@]}" -d postgres -c "DROP DATABASE IF EXISTS $DB WITH (FORCE)" -c "CREATE DATABASE $DB"
  "${PSQL[@]}" -d "$DB" -f "${SQLS[0]}" -f "${SQLS[1]}"
  echo "$SUM" > "$PGDATA/mart.schema"
fi
for f in "$@"; do "${PSQL[@]}" -d "$DB" -f "$f"; done

EXE="$HERE/bin/SqlServer.exe"
[ -f "$EXE" ] || dotnet build "$HERE/SqlServer.csproj" -nologo -v q >/dev/null
if ! (exec 3<>"/dev/tcp/127.0.0.1/$TDSPORT") 2>/dev/null; then
  nohup mono "$EXE" "$TDSPORT" "$DBNAME" "$DBUSER" "$DBPASS" \
    "Host=127.0.0.1;Port=$PGPORT;Username=postgres;Database=$DB" >"$PGDATA/tds.log" 2>&1 &
  for i in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$TDSPORT") 2>/dev/null && break; sleep 0.2; done
fi
echo "SQL Server stand-in on 127.0.0.1:$TDSPORT (PostgreSQL $PGPORT, database $DB)"
