#!/usr/bin/env bash
# Builds ShopBox, makes its database from App_Data/ShopBox.sql if it is missing, and serves the site
# (fastcgi-mono-server4 behind nginx) on http://127.0.0.1:8080/ until it is stopped (Ctrl-C).
set -e
cd "$(dirname "$0")"
dotnet build src/ShopBox/ShopBox.csproj
[ -f src/ShopBox/App_Data/ShopBox.db ] || sqlite3 src/ShopBox/App_Data/ShopBox.db < src/ShopBox/App_Data/ShopBox.sql
mkdir -p .run
fastcgi-mono-server4 /applications=/:"$PWD/src/ShopBox" /socket=tcp:127.0.0.1:9000 > .run/fastcgi.log 2>&1 &
fastcgi=$!
nginx -c "$PWD/nginx.conf" -p "$PWD/" &
nginx=$!
trap 'kill $fastcgi $nginx 2>/dev/null' EXIT
echo "ShopBox answers on http://127.0.0.1:8080/"
wait
