#!/bin/bash
# ./run.sh serves src/ on 127.0.0.1:$PORT (8080 when unset) through fastcgi-mono-server4 and nginx.
# ./run.sh test serves a copy of it with a fresh database of test data and runs the tests against it.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q Cylaza.Mediware.CAS
dotnet build -nologo -v q stubs/Microsoft.VisualBasic
tmp=$(mktemp -d)
site=$PWD/src
port=${PORT:-8080}
if [ "$1" = test ]; then
    cp -rL src "$tmp/site"
    site=$tmp/site
    rm -f "$site/App_Data/cas.db"
    port=8091
fi
if [ ! -f "$site/App_Data/cas.db" ]; then
    sqlite3 "$site/App_Data/cas.db" < src/App_Data/schema.sql
    if [ "$1" = test ]; then
        sqlite3 "$site/App_Data/cas.db" < tests/data.sql
    fi
fi
fport=$((port + 1000))
cat > "$tmp/nginx.conf" <<CONF
daemon off; pid $tmp/nginx.pid; error_log $tmp/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $tmp/b; fastcgi_temp_path $tmp/f; proxy_temp_path $tmp/p;
  uwsgi_temp_path $tmp/u; scgi_temp_path $tmp/s;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      fastcgi_pass 127.0.0.1:$fport;
      include /etc/nginx/fastcgi.conf;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fport &
pids=$!
trap 'kill $pids 2>/dev/null; wait; rm -rf "$tmp"' EXIT
if [ "$1" != test ]; then
    echo "Serving http://127.0.0.1:$port/"
    nginx -c "$tmp/nginx.conf"
    exit
fi
nginx -c "$tmp/nginx.conf" &
pids="$pids $!"
for i in $(seq 60); do
    (echo > /dev/tcp/127.0.0.1/$fport) 2>/dev/null && break
    sleep 1
done
SITE_URL=http://127.0.0.1:$port SITE_DB=$site/App_Data/cas.db dotnet test tests
