#!/usr/bin/env bash
# Installs MariaDB when it is missing, starts it, creates each database named (sysato_sys when none is)
# with the user sysato, and loads the schema src/schema.sql into it anew: the tables start empty.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mariadbd >/dev/null && [ ! -x /usr/sbin/mariadbd ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q mariadb-server
fi
mysqladmin ping >/dev/null 2>&1 || service mariadb start
[ $# -gt 0 ] || set -- sysato_sys
for db in "$@"; do
  mysql -e "CREATE DATABASE IF NOT EXISTS $db CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'sysato'@'localhost' IDENTIFIED BY 'sysato';
    GRANT ALL ON $db.* TO 'sysato'@'localhost';"
  mysql "$db" < src/schema.sql
done
