#!/bin/bash
# Stand-in for the ERP's database server: starts the local MariaDB if it is not running and loads a
# fresh `selneza` database from stubs/sql/*.sql (the ERP's own tables) and the project's SYZ9000.sql.
# With --keep (start.sh) an existing `selneza` database is kept as it is.
set -e
cd "$(dirname "$0")/.."
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
    setsid mysqld_safe </dev/null >/dev/null 2>&1 &
    for i in $(seq 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 0.5; done
fi
if [ "${1:-}" = --keep ] && mariadb -uroot -e 'USE selneza' 2>/dev/null; then exit 0; fi
mariadb -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'selneza'@'localhost' IDENTIFIED BY 'selneza';
CREATE USER IF NOT EXISTS 'selneza'@'127.0.0.1' IDENTIFIED BY 'selneza';
DROP DATABASE IF EXISTS selneza;
CREATE DATABASE selneza CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
GRANT ALL PRIVILEGES ON selneza.* TO 'selneza'@'localhost';
GRANT ALL PRIVILEGES ON selneza.* TO 'selneza'@'127.0.0.1';
SQL
shopt -s nullglob
for f in stubs/sql/*.sql Selneza.Asp.BL.Sys/sql/SYZ9000.sql; do
    mariadb -uroot --default-character-set=utf8mb4 selneza < "$f" || { echo "db.sh: $f failed" >&2; exit 1; }
done
echo "selneza database loaded"
