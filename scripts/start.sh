#!/usr/bin/env bash
# Starts PostgreSQL and the SQL Server stand-in when they are not running, then GarlaTo (built first
# if needed), under xvfb-run when there is no display.
set -euo pipefail
cd "$(dirname "$0")/.."
# the culture the program (and the other department's sync service) is written for: dd.MM.yyyy, decimal comma
export LANG=ru_RU.UTF-8
exe=GarlaTo/bin/Debug/net48/GarlaTo.exe
[ -f "$exe" ] || dotnet build GarlaTo.sln -nologo -v:q
bash stubs/SqlServer/start.sh
# another department's sync service (Приход: Передать в отделение)
bash stubs/SyncService/start.sh
export MONO_IOMAP=all
# the program reads its files (RulesCalculation.xml, TypePayments.xml, …) from the folder it runs in
cd "$(dirname "$exe")"
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono GarlaTo.exe "$@"
fi
exec mono GarlaTo.exe "$@"
