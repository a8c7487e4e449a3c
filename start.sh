#!/usr/bin/env bash
# Starts the payee-group page: PostgreSQL (if down), role, database and schema, the build,
# then fastcgi-mono-server4 and nginx on 127.0.0.1 in the background. ./stop.sh stops what this started.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8088}
FASTCGI_PORT=${FASTCGI_PORT:-9088}
RUN=$PWD/run
WEB=$PWD/src/Source/Web
URL=http://127.0.0.1:$PORT/Pages/tsbPayeeGroupData/Default.aspx
mkdir -p "$RUN"

if ! pg_isready -q -h localhost; then
    service postgresql start
    until pg_isready -q -h localhost; do sleep 1; done
    head -1 /var/run/postgresql/*.pid > "$RUN/postgres.pid"
fi
sql() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'tsbpayee'")" = 1 ] || sql "CREATE ROLE tsbpayee LOGIN PASSWORD 'tsbpayee'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname = 'tsbpayee'")" = 1 ] || sql "CREATE DATABASE tsbpayee OWNER tsbpayee"
PGPASSWORD=tsbpayee PGOPTIONS=--client-min-messages=warning psql -q -h localhost -U tsbpayee -d tsbpayee -v ON_ERROR_STOP=1 -f src/Source/Database/schema.sql

dotnet build "$WEB/Web.csproj" -nologo -v q

cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $WEB;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF
nohup fastcgi-mono-server4 /applications=/:"$WEB"/ /socket=tcp:127.0.0.1:$FASTCGI_PORT > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf"

for i in $(seq 120); do
    curl -sf -o /dev/null "$URL" && break
    sleep 1
done
curl -sf -o /dev/null "$URL" || { echo "the page does not answer: see $RUN/fastcgi.log" >&2; exit 1; }
echo "$URL"
