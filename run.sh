#!/usr/bin/env bash
# Sets up and serves the site: `bash run.sh` serves http://127.0.0.1:8080/Admin/Adminhome.aspx until Ctrl-C;
# `bash run.sh test` runs the tests against it instead, then stops it.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-devel mono-fastcgi-server4 nginx-light mariadb-server; do
    dpkg -s $p > /dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
# MariaDB is stopped again at the end only if this script started it.
stop_mariadb=""
if ! service mariadb status > /dev/null; then
    service mariadb start
    stop_mariadb="service mariadb stop"
fi
mysql -e "CREATE DATABASE IF NOT EXISTS program; CREATE USER IF NOT EXISTS 'program'@'%' IDENTIFIED BY 'program';
    GRANT ALL ON program.* TO 'program'@'%';"
mysql program < App_Data/schema.sql
dotnet build Program.csproj
fastcgi-mono-server4 /applications=/:"$PWD" /socket=tcp:127.0.0.1:9000 > fastcgi.log 2>&1 &
fastcgi=$!
nginx -p "$PWD" -c nginx.conf > nginx.log 2>&1 &
web=$!
trap "kill $web $fastcgi; $stop_mariadb" EXIT
# The first request compiles the site.
for i in $(seq 120); do
    curl -sf http://127.0.0.1:8080/Admin/Adminhome.aspx > /dev/null && break
    sleep 1
done
if [ "$1" = test ]; then
    dotnet test tests
else
    echo "Serving http://127.0.0.1:8080/Admin/Adminhome.aspx (Ctrl-C stops it)"
    wait
fi
