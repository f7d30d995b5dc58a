# Shared by start.sh and test.sh (sourced): installs the Debian packages, starts PostgreSQL and
# loads the schema, builds the site and serves it with fastcgi-mono-server4 behind nginx.
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9123}
RUN=$ROOT/.run
STARTED_DB=

install_packages() {
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-devel mono-fastcgi-server4 nginx-light postgresql chromium curl
}

sql() {
    PGPASSWORD=shiftmaster psql -h 127.0.0.1 -U shiftmaster -d shiftmaster -v ON_ERROR_STOP=1 -q "$@"
}

# Starts the cluster unless it runs, makes the role and database of Web.config, loads the schema.
start_database() {
    if ! pg_lsclusters -h | grep -q '^15 *main .*online'; then
        pg_ctlcluster 15 main start
        STARTED_DB=1
    fi
    until pg_isready -q -h 127.0.0.1; do sleep 1; done
    runuser -u postgres -- psql -q -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'shiftmaster')
        THEN CREATE ROLE shiftmaster LOGIN PASSWORD 'shiftmaster'; END IF; END \$\$"
    runuser -u postgres -- psql -Atqc "SELECT 1 FROM pg_database WHERE datname = 'shiftmaster'" | grep -q 1 \
        || runuser -u postgres -- createdb -O shiftmaster shiftmaster
    sql -f "$ROOT/db/schema.sql"
}

start_site() {
    dotnet build --nologo -v quiet "$ROOT/ShiftMaster.csproj"
    mkdir -p "$RUN"
    cat > "$RUN/nginx.conf" <<CONF
user root;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
    access_log off;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $ROOT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF
    fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$FASTCGI_PORT > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    nginx -c "$RUN/nginx.conf" -p "$RUN"
    # The first request compiles the pages; wait until the site answers.
    for _ in $(seq 1 120); do
        curl -fs -o /dev/null "http://127.0.0.1:$PORT/src/ShiftPatternServer.aspx" && return 0
        sleep 1
    done
    echo "the site did not start; see $RUN/fastcgi.log" >&2
    return 1
}

stop_services() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -p "$RUN" -s quit 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
    [ -n "$STARTED_DB" ] && pg_ctlcluster 15 main stop || true
}
