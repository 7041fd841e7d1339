#!/bin/bash
# Builds and starts the SQL Server stand-in (Program.cs) in the background, unless its port already
# answers, and waits until it does. Log: $SQLSERVER_LOG (default /tmp/sqlserver-standin.log).
set -e
cd "$(dirname "$0")"
PORT=$(grep -o '"Port": *[0-9]*' appsettings.json | grep -o '[0-9]*$')
up() { (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; }
up && exit 0
dotnet build -c Release -nologo -v q
setsid dotnet bin/Release/SqlServer.dll > "${SQLSERVER_LOG:-/tmp/sqlserver-standin.log}" 2>&1 < /dev/null &
for i in $(seq 60); do up && exit 0; sleep 0.5; done
echo "SQL Server stand-in did not start on port $PORT" >&2
exit 1
