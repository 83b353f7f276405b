#!/usr/bin/env bash
# Part of the SQL Server stand-in: starts the local MariaDB that stands in for SQL Server
# and (re)creates the databases kasse, kasse_enc and warenwirtschaft with user kasse/kasse.
set -euo pipefail

PORT="${KASSE_DB_PORT:-3316}"
DIR="${KASSE_DB_DIR:-/tmp/kasse-standin-db}"
DATA="$DIR/data"
SOCK="$DIR/mysqld.sock"
LOG="$DIR/mysqld.log"
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
SCHEMA="$HERE/../src/Datenbank"
KEYS="$HERE/standin-keys.sql"

fail() { echo "start-db.sh: $*" >&2; exit 1; }
ping_db() { mariadb-admin --no-defaults --socket="$SOCK" -uroot ping >/dev/null 2>&1; }
sql() { mariadb --no-defaults --socket="$SOCK" -uroot "$@"; }

mkdir -p "$DIR"

if ! ping_db; then
    if [ ! -d "$DATA/mysql" ]; then
        mariadb-install-db --no-defaults --user=root --datadir="$DATA" \
            --auth-root-authentication-method=socket --skip-test-db \
            --lower-case-table-names=1 >"$DIR/install.log" 2>&1 \
            || fail "mariadb-install-db failed, see $DIR/install.log"
    fi
    setsid /usr/sbin/mariadbd --no-defaults --user=root --datadir="$DATA" \
        --bind-address=127.0.0.1 --port="$PORT" --socket="$SOCK" \
        --pid-file="$DIR/mysqld.pid" --log-error="$LOG" \
        --lower-case-table-names=1 \
        --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
        </dev/null >/dev/null 2>&1 &
    pid=$!
    for _ in $(seq 1 60); do
        ping_db && break
        kill -0 "$pid" 2>/dev/null || break
        sleep 0.5
    done
    ping_db || fail "MariaDB did not come up on port $PORT, see $LOG"
fi

for db in kasse kasse_enc warenwirtschaft; do
    sql -e "DROP DATABASE IF EXISTS \`$db\`; CREATE DATABASE \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;" \
        || fail "could not create database $db"
done
sql kasse <"$SCHEMA/Schema.sql" || fail "Schema.sql failed on kasse"
sql kasse <"$KEYS" || fail "standin-keys.sql failed on kasse"
sql kasse_enc <"$SCHEMA/Schema.sql" || fail "Schema.sql failed on kasse_enc"
sql kasse_enc <"$SCHEMA/SchemaVerschluesselt.sql" || fail "SchemaVerschluesselt.sql failed on kasse_enc"
sql kasse_enc <"$KEYS" || fail "standin-keys.sql failed on kasse_enc"

sql -e "
CREATE USER IF NOT EXISTS 'kasse'@'localhost' IDENTIFIED BY 'kasse';
CREATE USER IF NOT EXISTS 'kasse'@'127.0.0.1' IDENTIFIED BY 'kasse';
ALTER USER 'kasse'@'localhost' IDENTIFIED BY 'kasse';
ALTER USER 'kasse'@'127.0.0.1' IDENTIFIED BY 'kasse';
GRANT ALL PRIVILEGES ON kasse.* TO 'kasse'@'localhost', 'kasse'@'127.0.0.1';
GRANT ALL PRIVILEGES ON kasse_enc.* TO 'kasse'@'localhost', 'kasse'@'127.0.0.1';
GRANT ALL PRIVILEGES ON warenwirtschaft.* TO 'kasse'@'localhost', 'kasse'@'127.0.0.1';
FLUSH PRIVILEGES;" || fail "could not create user kasse"

echo "SQL Server stand-in ready: MariaDB on 127.0.0.1:$PORT, databases kasse, kasse_enc, warenwirtschaft (user kasse/kasse)"
