#!/usr/bin/env bash
# Installs what a new Debian machine lacks, starts PostgreSQL and the SQL Server stand-in
# (stubs/SqlServer), builds the solution and runs tests/ under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
for p in mono-devel xvfb xauth postgresql; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
dotnet build GarlaTo.sln -nologo -v:q
bash stubs/SqlServer/start.sh
export MONO_IOMAP=all
# the culture the program is written for (dd.MM.yyyy, decimal comma); dotnet's own messages stay English
export LANG=ru_RU.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
out=$(mktemp)
set +e
xvfb-run -a -s "-screen 0 1280x800x24" dotnet test tests/GarlaTo.Tests.csproj --no-build 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$out" | tail -n 1
rm -f "$out"
exit "$rc"
