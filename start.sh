#!/usr/bin/env bash
# Starts the site at http://127.0.0.1:8080/ with the SQL Server stand-in on 127.0.0.1:14330 (database file
# $DB, by default data/DatabaseHospital.db, kept between starts). Ctrl-C stops all of it.
# NO_BUILD=1 skips the builds (the tests build first).
set -e
cd "$(dirname "$0")"
root=$PWD
DB=${DB:-$root/data/DatabaseHospital.db}
run=$(dirname "$DB")/nginx
mkdir -p "$run"
if [ -z "${NO_BUILD:-}" ]; then
    dotnet build src -v q -nologo
    dotnet build stubs/SqlServer -v q -nologo
fi
trap 'trap - EXIT INT TERM; kill 0 2>/dev/null' EXIT INT TERM
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$DB" 14330 src/App_Data/DatabaseHospital.sql &
rm -f /tmp/WebApplication5.fastcgi.sock
fastcgi-mono-server4 /applications=/:"$root/src/" /socket=unix:/tmp/WebApplication5.fastcgi.sock &
nginx -p "$run" -c "$root/nginx.conf" -e stderr &
echo "site: http://127.0.0.1:8080/Defualt.aspx"
wait
