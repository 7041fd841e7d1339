#!/bin/bash
# Starts MariaDB (Debian's mariadb-server) on 127.0.0.1 for the SQL Server stand-in, if it is not
# running, and creates the site's database and user if they are missing (run as root).
# Arguments: .sql files to load, in order, only when the database is created here.
set -e
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
  setsid mysqld_safe --bind-address=127.0.0.1 --port=3306 >/dev/null 2>&1 < /dev/null &
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
  mysqladmin ping >/dev/null
fi
if [ -z "$(mysql -N -e "SHOW DATABASES LIKE 'dratavio'")" ]; then
  mysql -e "CREATE DATABASE dratavio CHARACTER SET utf8mb4"
  for f in "$@"; do mysql --default-character-set=utf8mb4 dratavio < "$f"; done
fi
for h in 127.0.0.1 localhost; do
  mysql -e "CREATE USER IF NOT EXISTS 'dratavio'@'$h' IDENTIFIED BY 'dratavio'; GRANT ALL ON dratavio.* TO 'dratavio'@'$h'"
done
