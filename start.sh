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
for PIDFILE in obj/fastcgi.pid obj/nginx.pid; do
    if [ -f $PIDFILE ]; then kill "$(cat $PIDFILE)" 2>/dev/null || true; fi
done
sleep 1
fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:"$FCGI_PORT" > obj/fastcgi.log 2>&1 &
echo $! > obj/fastcgi.pid
sed -e "s/8080/$PORT/" -e "s/9000/$FCGI_PORT/" nginx.conf > obj/nginx.conf
nginx -p "$ROOT/" -c obj/nginx.conf
for i in $(seq 60); do
    curl -sf -o /dev/null "http://localhost:$PORT/stubs/SignIn.aspx" && break
    sleep 1
done

echo "Sign in at http://localhost:$PORT/stubs/SignIn.aspx"
