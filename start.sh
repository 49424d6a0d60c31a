#!/usr/bin/env bash
# Starts the program: the SQL Server stand-in first (stubs/SqlServer) and the UniC10 service stand-in
# (stubs/UniC10Service), then ID_Office_360 under Mono (under xvfb-run where there is no display).
# Settings: SQL_PORT, SQL_USER, SQL_PASSWORD, SQL_DATA, UNIC10_PORT, UNIC10_DATA.
set -euo pipefail
cd "$(dirname "$0")"
SQL_PORT=${SQL_PORT:-1433}
SQL_USER=${SQL_USER:-sa}
SQL_PASSWORD=${SQL_PASSWORD:-IDOffice360!}
SQL_DATA=${SQL_DATA:-$HOME/.local/share/ID_Office_360/sqlserver}
UNIC10_PORT=${UNIC10_PORT:-8733}
UNIC10_DATA=${UNIC10_DATA:-$HOME/.local/share/ID_Office_360/unic10.json}

dotnet build ID_Office_360.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
dotnet build stubs/UniC10Service/UniC10Service.csproj -nologo -v q
mkdir -p "$(dirname "$UNIC10_DATA")"
[ -f "$UNIC10_DATA" ] || cp stubs/UniC10Service/unic10.json "$UNIC10_DATA"

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --data "$SQL_DATA" --port "$SQL_PORT" --user "$SQL_USER" --password "$SQL_PASSWORD" &
server=$!
mono stubs/UniC10Service/bin/Debug/net48/UniC10Service.exe --data "$UNIC10_DATA" --port "$UNIC10_PORT" &
unic10=$!
trap 'kill $server $unic10 2>/dev/null' EXIT
sleep 2

export MONO_IOMAP=all
run=(mono bin/Debug/net48/ID_Office_360.exe "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}"); fi
"${run[@]}"
