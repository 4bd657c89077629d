#!/usr/bin/env bash
# Starts MariaDB if it is not running, creates the three databases (Unicorn, licence, JTL-Wawi)
# and the login of the service's .config, and loads the schema files that the parts ship (*/sql/*.sql).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
# JTL-Wawi's SQL Server finds tables whatever the case of their names; MariaDB does so with this setting.
conf=/etc/mysql/mariadb.conf.d/99-draderel.cnf
if [ -d /etc/mysql/mariadb.conf.d ] && [ ! -f "$conf" ]; then
  printf '[mysqld]\nlower_case_table_names=1\n' > "$conf"
  mysqladmin ping --silent >/dev/null 2>&1 && { service mariadb stop >/dev/null 2>&1 || mysqladmin -uroot shutdown; }
fi
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || service mysql start >/dev/null 2>&1 || { mkdir -p /run/mysqld; chown mysql:mysql /run/mysqld; (mysqld_safe >/dev/null 2>&1 &); }
  for _ in $(seq 1 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS draderel_unicorn;
CREATE DATABASE IF NOT EXISTS draderel_licence;
CREATE DATABASE IF NOT EXISTS draderel_wawi;
CREATE USER IF NOT EXISTS 'draderel'@'localhost' IDENTIFIED BY 'draderel';
CREATE USER IF NOT EXISTS 'draderel'@'127.0.0.1' IDENTIFIED BY 'draderel';
GRANT ALL ON draderel_unicorn.* TO 'draderel'@'localhost', 'draderel'@'127.0.0.1';
GRANT ALL ON draderel_licence.* TO 'draderel'@'localhost', 'draderel'@'127.0.0.1';
GRANT ALL ON draderel_wawi.* TO 'draderel'@'localhost', 'draderel'@'127.0.0.1';
SQL
for db in unicorn licence wawi; do
  # a part's further files (<db>_*.sql) first: for a table both files name, their column types win
  for f in "$root"/*/sql/"$db"_*.sql "$root"/*/sql/"$db".sql; do
    [ -f "$f" ] && mysql -uroot "draderel_$db" < "$f"
  done
done
echo "MariaDB ready: draderel_unicorn, draderel_licence, draderel_wawi"
