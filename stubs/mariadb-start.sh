#!/bin/sh
# Stand-in for SQL Server: starts Debian's MariaDB for the SyriTia Import module on
# 127.0.0.1:3306 (data under /tmp), with database and user "syritia" (password "syritia")
# and the tables of src/schema.sql. Safe to run twice.
set -e
DIR=/tmp/syritia-mariadb
SCHEMA="$(dirname "$0")/../src/schema.sql"
if [ ! -d $DIR/data/mysql ]; then
  mkdir -p $DIR
  mariadb-install-db --no-defaults --datadir=$DIR/data --user="$(id -un)" --auth-root-authentication-method=normal >$DIR/install.log
fi
if ! mariadb-admin --socket=$DIR/sock -uroot ping >/dev/null 2>&1; then
  mariadbd --no-defaults --datadir=$DIR/data --socket=$DIR/sock --bind-address=127.0.0.1 --port=3306 \
    --user="$(id -un)" --pid-file=$DIR/pid >$DIR/server.log 2>&1 &
  for i in $(seq 60); do mariadb-admin --socket=$DIR/sock -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb --socket=$DIR/sock -uroot -e "CREATE DATABASE IF NOT EXISTS syritia;
  CREATE USER IF NOT EXISTS 'syritia'@'127.0.0.1' IDENTIFIED BY 'syritia';
  GRANT ALL ON syritia.* TO 'syritia'@'127.0.0.1';"
mariadb --socket=$DIR/sock -uroot syritia <"$SCHEMA"
