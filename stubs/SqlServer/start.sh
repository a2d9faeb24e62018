#!/bin/bash
# Starts the SQL Server stand-in (stubs/SqlServer: TDS on 127.0.0.1, ZYDB and StatDB kept in
# SQLite files) in the background and waits until it accepts connections. A database that does
# not exist in DBDIR yet is made from db/<name>.sql and db/<name>.seed.sql.
#   usage: stubs/SqlServer/start.sh [PORT=1433] [DBDIR=bin/sqlserver]
#   stop:  kill $(cat DBDIR/sqlserver.pid)
# The seed points StatDB at 127.0.0.1:1433; on another port, update switch_globals.statDB_Port.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(cd "$here/../.." && pwd)"
port="${1:-1433}"
dbdir="${2:-$root/bin/sqlserver}"
exe="$root/bin/SqlServerStandIn.exe"
[ -f "$exe" ] || dotnet build "$here/SqlServerStandIn.csproj" -nologo -v q -clp:ErrorsOnly
mkdir -p "$dbdir"
log="$dbdir/sqlserver.log"
mono "$exe" "$port" "$dbdir" "$root/db" > "$log" 2>&1 &
pid=$!
echo "$pid" > "$dbdir/sqlserver.pid"
for _ in $(seq 1 150); do
  if grep -q "ready" "$log"; then
    echo "SQL Server stand-in (pid $pid) on 127.0.0.1:$port, databases in $dbdir"
    exit 0
  fi
  kill -0 "$pid" 2>/dev/null || break
  sleep 0.2
done
cat "$log" >&2
echo "SQL Server stand-in did not start" >&2
exit 1
