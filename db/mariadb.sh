#!/usr/bin/env bash
# Starts a private MariaDB on 127.0.0.1:3399 (data and socket under .mariadb/) when none
# answers there, and loads db/schema.sql into the database `raldevik` when it is missing.
# --reset drops the database first, so the schema and its seed are loaded anew.
set -e
cd "$(dirname "$0")/.."
dir="$PWD/.mariadb"
client() { mariadb --protocol=TCP -h 127.0.0.1 -P 3399 -u root "$@"; }
if ! client -e 'SELECT 1' >/dev/null 2>&1; then
    if [ ! -d "$dir/data/mysql" ]; then
        mkdir -p "$dir/data"
        mariadb-install-db --user=root --datadir="$dir/data" --auth-root-authentication-method=normal >"$dir/install.log" 2>&1
    fi
    mariadbd --no-defaults --user=root --datadir="$dir/data" --socket="$dir/mysqld.sock" \
        --bind-address=127.0.0.1 --port=3399 --skip-log-bin --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >"$dir/server.log" 2>&1 &
    for i in $(seq 60); do client -e 'SELECT 1' >/dev/null 2>&1 && break; sleep 1; done
fi
[ "$1" = "--reset" ] && client -e 'DROP DATABASE IF EXISTS raldevik'
if ! client -e 'USE raldevik' >/dev/null 2>&1; then
    client -e "CREATE DATABASE raldevik; CREATE USER IF NOT EXISTS 'raldevik'@'127.0.0.1' IDENTIFIED BY 'raldevik'; GRANT ALL ON raldevik.* TO 'raldevik'@'127.0.0.1';"
    client raldevik < db/schema.sql
fi
