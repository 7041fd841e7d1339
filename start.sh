#!/usr/bin/env bash
# Starts the whole site on this machine: MariaDB (schema, procedures and seed loaded on a first
# start), the SQL Server stand-in, the SMTP server, fastcgi-mono-server4 and nginx.
# Usage: ./start.sh [stop]   The site answers at http://127.0.0.1:8080/ (RESET_DB=1 reloads the database from the scripts).
set -u
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN=$ROOT/.run
mkdir -p "$RUN"
export MONO_IOMAP=all

stop() {
  [ -f "$RUN/nginx.pid" ] && nginx -p "$ROOT/" -c 003_Dratavio/host/nginx.conf -s stop 2>/dev/null
  for name in fastcgi smtp; do
    [ -f "$RUN/$name.pid" ] && kill "$(cat "$RUN/$name.pid")" 2>/dev/null
    rm -f "$RUN/$name.pid"
  done
  pkill -f fastcgi-mono-server4.exe 2>/dev/null
  pkill -f "bin/Release/SqlServer.dll" 2>/dev/null
  sleep 1
}
wait_port() { for _ in $(seq 1 "${2:-60}"); do (echo > /dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 1; done; echo "port $1 did not open"; return 1; }

if [ "${1:-}" = "stop" ]; then stop; exit 0; fi
stop

# Build the site when its assemblies are missing.
[ -f "$ROOT/003_Dratavio/src/bin/Dratavio.dll" ] || dotnet build "$ROOT/Dratavio.sln" -nologo -v q || exit 1

# Database and the SQL Server stand-in in front of it. RESET_DB=1 (./test.sh) starts from the seed again.
[ "${RESET_DB:-0}" = "1" ] && mysqladmin ping >/dev/null 2>&1 && mysql -e "DROP DATABASE IF EXISTS dratavio"
bash "$ROOT/stubs/SqlServer/start-db.sh" "$ROOT"/003_Dratavio/src/App_Data/Database/*.sql || exit 1
SQLSERVER_LOG="$RUN/standin.log" bash "$ROOT/stubs/SqlServer/start.sh" || exit 1

# Mail: every message lands in .run/mail (a maildir).
mkdir -p "$RUN/mail/tmp" "$RUN/mail/new" "$RUN/mail/cur"
nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$RUN/mail" > "$RUN/smtp.log" 2>&1 &
echo $! > "$RUN/smtp.pid"

# The ASP.NET application under Mono, and nginx in front of it.
nohup fastcgi-mono-server4 /applications=/:"$ROOT/003_Dratavio/src" /socket=tcp:127.0.0.1:9000 /printlog=true /loglevels=Standard > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
wait_port 9000 || exit 1
nginx -p "$ROOT/" -c 003_Dratavio/host/nginx.conf || exit 1
wait_port 8080 || exit 1
wait_port 2525 || exit 1
# The first request compiles the pages; make it here.
curl -s -o /dev/null -m 300 http://127.0.0.1:8080/ || true
echo "Dratavio is running at http://127.0.0.1:8080/  (admin: http://127.0.0.1:8080/Dangnhap; stop: ./start.sh stop)"
