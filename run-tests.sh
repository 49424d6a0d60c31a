#!/usr/bin/env bash
# Builds the program, its tests and the server stand-ins, starts them (the SQL Server stand-in on an
# empty data folder, the UniC10 service on a copy of its data file), then runs the tests under Mono (under Xvfb where there is no display), 30 minutes at the most.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/ID_Office_360.Tests.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
dotnet build stubs/UniC10Service/UniC10Service.csproj -nologo -v q

export SQL_TEST_PORT=${SQL_TEST_PORT:-14331}
export SQL_TEST_PASSWORD='Test-Pw1!'
data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --data "$data" --port "$SQL_TEST_PORT" --password "$SQL_TEST_PASSWORD" > "$data/server.log" 2>&1 &
server=$!
export UNIC10_TEST_PORT=${UNIC10_TEST_PORT:-18734}
export UNIC10_TEST_DATA="$data/unic10.json"
cp stubs/UniC10Service/unic10.json "$UNIC10_TEST_DATA"
mono stubs/UniC10Service/bin/Debug/net48/UniC10Service.exe --data "$UNIC10_TEST_DATA" --port "$UNIC10_TEST_PORT" > "$data/unic10.log" 2>&1 &
unic10=$!
trap 'kill $server $unic10 2>/dev/null; rm -rf "$data"' EXIT
for port in $SQL_TEST_PORT $UNIC10_TEST_PORT; do
  for _ in $(seq 1 100); do (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
done

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
run=(mono "$runner" tests/bin/Debug/net48/ID_Office_360.Tests.dll -parallel none -noshadow -appdomains denied)
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
out=$(mktemp)
status=0
timeout 1800 "${run[@]}" | tee "$out" || status=$?
# The plain closing line: N passed, N failed
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$out" |
  awk '{ t+=$1; e+=$2; f+=$3; s+=$4 } END { printf "tests: %d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }'
rm -f "$out"
exit $status
