#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1:$PORT (default 8080): nginx in front of Mono's FastCGI server.
set -eu
top="$(cd "$(dirname "$0")" && pwd)"
port="${PORT:-8080}"
fcgi=$((port + 1000))
dotnet build "$top/src"
db="$top/src/App_Data/aspnetdb.sqlite"
[ -f "$db" ] || sqlite3 "$db" < "$top/src/App_Data/aspnetdb.sql"
run="$(mktemp -d)"
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log $run/access.log;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$port;
        root $top/src;
        index Default.aspx;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$top/src/" /socket=tcp:127.0.0.1:$fcgi &
pids=$!
nginx -c "$run/nginx.conf" -g 'daemon off;' &
pids="$pids $!"
trap 'kill $pids 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
echo "DrillDownDemo on http://127.0.0.1:$port/"
wait -n
