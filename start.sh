#!/usr/bin/env bash
# Starts the program: the SQL Server stand-in first (stubs/SqlServer), then ID_Office_360 under Mono
# (under xvfb-run where there is no display). Settings: SQL_PORT, SQL_USER, SQL_PASSWORD, SQL_DATA.
set -euo pipefail
cd "$(dirname "$0")"
SQL_PORT=${SQL_PORT:-1433}
SQL_USER=${SQL_USER:-sa}
SQL_PASSWORD=${SQL_PASSWORD:-IDOffice360!}
SQL_DATA=${SQL_DATA:-$HOME/.local/share/ID_Office_360/sqlserver}

dotnet build ID_Office_360.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --data "$SQL_DATA" --port "$SQL_PORT" --user "$SQL_USER" --password "$SQL_PASSWORD" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 2

export MONO_IOMAP=all
run=(mono bin/Debug/net48/ID_Office_360.exe "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}"); fi
"${run[@]}"
