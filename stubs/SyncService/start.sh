#!/bin/bash
# Stand-in for the remote department's sync web service SyncService (not the real service; see
# Program.cs): starts it on 127.0.0.1:$SYNCSTUB_PORT (default 8733) under Mono if nothing answers
# there. Idempotent. It reaches the department's database through the SQL Server stand-in
# (stubs/SqlServer/start.sh). Settings: SYNCSTUB_PORT, SYNCSTUB_CONNECTION, SYNCSTUB_LOG (default
# /tmp/sync-service-stand-in.log).
set -e
DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PORT="${SYNCSTUB_PORT:-8733}"
LOG="${SYNCSTUB_LOG:-/tmp/sync-service-stand-in.log}"
up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
BIN="$DIR/bin/Debug/net48/SyncService.exe"
[ -f "$BIN" ] || dotnet build "$DIR/SyncService.csproj" -nologo -v q
if up "$PORT"; then exit 0; fi
PID=$(cd "$DIR" && { SYNCSTUB_PORT="$PORT" nohup mono "$BIN" >"$LOG" 2>&1 & echo $!; })
for i in $(seq 1 60); do
  if up "$PORT"; then exit 0; fi
  kill -0 "$PID" 2>/dev/null || break
  sleep 0.5
done
echo "SyncService stand-in did not start on port $PORT; its log ($LOG):" >&2
cat "$LOG" >&2
exit 1
