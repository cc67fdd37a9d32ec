#!/usr/bin/env bash
# Starts screen UID02155A: builds src/, creates the database when it is missing, then runs
# ASP.NET under fastcgi-mono-server4 behind nginx on 127.0.0.1:$PORT until it is stopped.
set -e
cd "$(dirname "$0")"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-9055}"
dotnet build src/Ixlelin.UserPanel.csproj -nologo -v q
mkdir -p src/App_Data
if [ ! -f src/App_Data/ixlelin.db ]; then
  cat stubs/Ixlelin.Framework/framework.sql db/schema.sql db/UID02155A.sql db/sample.sql | sqlite3 src/App_Data/ixlelin.db
fi
run=$(mktemp -d)
chmod 755 "$run"
sed "s#@RUN@#$run#g; s#@ROOT@#$PWD/src#; s#@PORT@#$PORT#; s#@FCGI_PORT@#$FCGI_PORT#" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:"$FCGI_PORT" &
fcgi=$!
nginx -c "$run/nginx.conf" -p "$run" &
web=$!
trap 'kill $fcgi $web 2>/dev/null; wait; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "UID02155A: http://127.0.0.1:$PORT/UID02155A.aspx?ZZLiveBlock=DEMO"
wait -n
