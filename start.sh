#!/usr/bin/env bash
# Builds the site, then starts MariaDB (creating the WEBADMIN database, its login and schema),
# Mono's FastCGI server and nginx on 127.0.0.1, and prints the sign-in address.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}

dotnet build -nologo -v q

mysqladmin ping -s >/dev/null 2>&1 || service mariadb start >/dev/null
mysql -e "CREATE DATABASE IF NOT EXISTS WEBADMIN;
    CREATE USER IF NOT EXISTS 'webadmin'@'localhost' IDENTIFIED BY 'webadmin';
    GRANT ALL ON WEBADMIN.* TO 'webadmin'@'localhost';"
mysql WEBADMIN < db/schema.sql

mkdir -p obj
if [ -f obj/fastcgi.pid ]; then kill "$(cat obj/fastcgi.pid)" 2>/dev/null || true; fi
if [ -f obj/nginx.pid ]; then kill "$(cat obj/nginx.pid)" 2>/dev/null || true; fi
sleep 1
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:"$FCGI_PORT" > obj/fastcgi.log 2>&1 &
echo $! > obj/fastcgi.pid
sed -e "s/8080/$PORT/" -e "s/9000/$FCGI_PORT/" nginx.conf > obj/nginx.conf
nginx -p "$ROOT/" -c obj/nginx.conf

echo "Sign in at http://localhost:$PORT/stubs/SignIn.aspx"
