#!/usr/bin/env bash
# Builds, tests and starts the program on this machine. See README.md.
#   ./run.sh test   build everything and run the tests (prints "N passed, N failed")
#   ./run.sh web    start the web application (and all it needs) on http://127.0.0.1:8080/
#   ./run.sh sync   start the sync web service on http://127.0.0.1:8081/cogService.asmx
#   ./run.sh stop   stop everything run.sh started
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN=$ROOT/.run
DB_PORT=3307 STANDIN_PORT=8093 SMTP_PORT=2525 WEB_PORT=${WEB_PORT:-8080} SYNC_PORT=${SYNC_PORT:-8081}
MAIL=${RALREVIO_MAIL:-/tmp/ralrevio-mail}
export MONO_IOMAP=all
mkdir -p "$RUN"

install() {
  local missing=()
  command -v mono >/dev/null || missing+=(mono-complete)
  command -v fastcgi-mono-server4 >/dev/null || missing+=(mono-fastcgi-server4)
  command -v nginx >/dev/null || missing+=(nginx-light)
  command -v mariadbd >/dev/null || missing+=(mariadb-server)
  [ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || missing+=(libgdiplus)
  if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
  fi
}

build() {
  for p in 001_Ralrevio/Ralrevio.csproj 002_jalvemex/jalvemex.csproj 003_RalrevioBusiness/Ralrevio.Business.csproj \
           006_RalrevioEntityModel/Ralrevio.EntityModel.csproj 008_Ralrevio/Ralrevio.Business.Alt.csproj \
           009_RalrevioClientServiceRequest/Ralrevio.Client.ServiceRequest.csproj tests/Tests.csproj; do
    if [ -f "$ROOT/$p" ]; then dotnet build "$ROOT/$p" -nologo -v q > "$RUN/build.log" || { grep -E "error" "$RUN/build.log" | sort -u; exit 1; }; fi
  done
}

running() { [ -f "$RUN/$1.pid" ] && kill -0 "$(cat "$RUN/$1.pid")" 2>/dev/null; }
listening() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }

db() {
  listening $DB_PORT && return
  if [ ! -d "$RUN/mysql/mysql" ]; then
    mariadb-install-db --user=root --datadir="$RUN/mysql" --auth-root-authentication-method=normal >/dev/null
  fi
  mariadbd --user=root --datadir="$RUN/mysql" --socket="$RUN/mysql.sock" --port=$DB_PORT --bind-address=127.0.0.1 \
    --pid-file="$RUN/mariadb.pid" --log-error="$RUN/mariadb.log" --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci &
  for _ in $(seq 60); do mariadb --socket="$RUN/mysql.sock" -uroot -e "select 1" >/dev/null 2>&1 && break; sleep 1; done
  mariadb --socket="$RUN/mysql.sock" -uroot -e "CREATE USER IF NOT EXISTS 'ralrevio'@'127.0.0.1' IDENTIFIED BY 'ralrevio'; GRANT ALL ON *.* TO 'ralrevio'@'127.0.0.1'; FLUSH PRIVILEGES;"
}

standins() {
  listening $STANDIN_PORT || { python3 "$ROOT/stubs/standins.py" $STANDIN_PORT > "$RUN/standins.log" 2>&1 & echo $! > "$RUN/standins.pid"; }
  listening $SMTP_PORT || { python3 -W ignore "$ROOT/stubs/smtp_sink.py" $SMTP_PORT "$MAIL" > "$RUN/smtp.log" 2>&1 & echo $! > "$RUN/smtp.pid"; }
}

site() { # name webroot port
  local name=$1 webroot=$2 port=$3 fcgi=$(( $3 + 1000 ))
  running "$name-fcgi" && kill "$(cat "$RUN/$name-fcgi.pid")" && sleep 1
  [ -f "$RUN/$name-nginx.pid" ] && kill "$(cat "$RUN/$name-nginx.pid")" 2>/dev/null && sleep 1 || true
  fastcgi-mono-server4 /applications=/:"$webroot" /socket=tcp:127.0.0.1:$fcgi > "$RUN/$name-fcgi.log" 2>&1 &
  echo $! > "$RUN/$name-fcgi.pid"
  mkdir -p "$RUN/$name-nginx"
  cat > "$RUN/$name-nginx.conf" <<CONF
pid $RUN/$name-nginx.pid;
error_log $RUN/$name-nginx/error.log;
events {}
http {
  access_log $RUN/$name-nginx/access.log;
  client_body_temp_path $RUN/$name-nginx; fastcgi_temp_path $RUN/$name-nginx;
  proxy_temp_path $RUN/$name-nginx; uwsgi_temp_path $RUN/$name-nginx; scgi_temp_path $RUN/$name-nginx;
  client_max_body_size 10m;
  server {
    listen 127.0.0.1:$port;
    root "$webroot";
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$fcgi;
    }
  }
}
CONF
  nginx -c "$RUN/$name-nginx.conf" -p "$RUN/$name-nginx"
  for _ in $(seq 120); do [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/")" != 502 ] && break; sleep 1; done
}

case "${1:-}" in
  test)
    install; build; db; standins
    site web "$ROOT/001_Ralrevio/src" $WEB_PORT
    [ -f "$ROOT/002_jalvemex/src/cogService.asmx" ] && site sync "$ROOT/002_jalvemex/src" $SYNC_PORT
    export RALREVIO_MAIL=$MAIL WEB_PORT SYNC_PORT
    cd "$ROOT/tests/bin" && mono "$(ls -d "$HOME"/.nuget/packages/xunit.runner.console/2.9.3/tools/net472)/xunit.console.exe" Tests.dll -noshadow -xml "$RUN/results.xml" | tee "$RUN/test.log" || true
    python3 - "$RUN/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
p, f, s = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0)), int(a.get('skipped'))
print(f"{p} passed, {f} failed" + (f", {s} skipped" if s else ""))
sys.exit(1 if f or not p else 0)
PY
    ;;
  web)
    install; build; db; standins
    site web "$ROOT/001_Ralrevio/src" $WEB_PORT
    echo "web application: http://127.0.0.1:$WEB_PORT/  (mail that it sends: $MAIL)"
    ;;
  sync)
    install; build; db
    site sync "$ROOT/002_jalvemex/src" $SYNC_PORT
    echo "sync service: http://127.0.0.1:$SYNC_PORT/cogService.asmx"
    ;;
  stop)
    for f in "$RUN"/*.pid; do [ -e "$f" ] && kill "$(cat "$f")" 2>/dev/null; rm -f "$f"; done; true
    ;;
  *) sed -n 2,7p "$0"; exit 2 ;;
esac
