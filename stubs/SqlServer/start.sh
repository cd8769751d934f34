#!/bin/bash
# Stand-in for Microsoft SQL Server (test stand-in, not the real server): starts PostgreSQL and the
# stand-in (TDS on 127.0.0.1:$SQLSTUB_PORT, default 1433) if they are not running. Idempotent.
# Settings: SQLSTUB_PORT, SQLSTUB_DB_DIR (default: the repository's db/), SQLSTUB_PG (admin connection
# string, default Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres), SQLSTUB_TRACE=1,
# SQLSTUB_LOG (default /tmp/sqlserver-stand-in.log).
set -e
DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PORT="${SQLSTUB_PORT:-1433}"
LOG="${SQLSTUB_LOG:-/tmp/sqlserver-stand-in.log}"
PGPW="${SQLSTUB_PGPASSWORD:-postgres}"
export SQLSTUB_PG="${SQLSTUB_PG:-Host=127.0.0.1;Port=5432;Username=postgres;Password=$PGPW}"
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

# PostgreSQL 15, cluster main
if ! pg_lsclusters -h 2>/dev/null | grep -q '^15 *main'; then pg_createcluster 15 main >/dev/null; fi
if ! pg_lsclusters -h | grep -q '^15 *main .*online'; then pg_ctlcluster 15 main start; fi
for i in $(seq 1 30); do up 5432 && break; sleep 1; done
if ! PGPASSWORD="$PGPW" psql -h 127.0.0.1 -U postgres -d postgres -Atqc 'select 1' >/dev/null 2>&1; then
  (cd / && su postgres -c "psql -qc \"ALTER ROLE postgres PASSWORD '$PGPW'\"")
fi

# the stand-in: built when missing or older than its sources
BIN="$DIR/bin/Release/net10.0/SqlServer.dll"
if [ ! -f "$BIN" ] || [ -n "$(find "$DIR" -maxdepth 1 \( -name '*.cs' -o -name '*.sql' -o -name '*.csproj' \) -newer "$BIN")" ]; then
  dotnet build "$DIR/SqlServer.csproj" -c Release -nologo -v q >"$LOG.build" 2>&1 || { cat "$LOG.build"; exit 1; }
fi
if up "$PORT"; then exit 0; fi
PID=$(cd "$DIR" && { nohup dotnet "$BIN" --port "$PORT" >"$LOG" 2>&1 & echo $!; })
for i in $(seq 1 120); do
  if up "$PORT"; then exit 0; fi
  kill -0 "$PID" 2>/dev/null || break
  sleep 0.5
done
echo "SQL Server stand-in did not start on port $PORT; its log ($LOG):" >&2
cat "$LOG" >&2
exit 1
