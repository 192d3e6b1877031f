#!/usr/bin/env bash
# Starts the LANDANEX database: MariaDB in Oracle mode in a private data directory, on 127.0.0.1 at the
# port of the connection string in App.config, and loads schema.sql and seed.sql into it.
# Idempotent: a server already answering on that port with the schema loaded is left as it is, and a data
# directory that holds the schema keeps its rows when the server is started again.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
config="${1:-$here/../App.config}"
conn="$(grep -o 'connectionString="[^"]*"' "$config" | head -1)"
setting() { echo "$conn" | grep -o "$1=[^;\"]*" | head -1 | cut -d= -f2; }
port="$(setting Port)"; db="$(setting Database)"; user="$(setting 'User ID')"; password="$(setting Password)"
port="${port:-3310}"
data="${LANDANEX_DB_DIR:-/tmp/landanex-db-$port}"
client() { mariadb --protocol=tcp -h127.0.0.1 -P"$port" -u"$user" -p"$password" "$@"; }

loaded() { [ "$(client -N "$db" -e "select count(*) from t_causer" 2>/dev/null || echo 0)" -gt 0 ]; }
if loaded; then
  echo "LANDANEX database already running on 127.0.0.1:$port"
  exit 0
fi

if ! mariadb-admin --protocol=socket --socket="$data/mysqld.sock" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --no-defaults --datadir="$data" --user="$(id -un)" \
      --auth-root-authentication-method=normal --skip-test-db >"$data/install.log" 2>&1
  fi
  nohup mariadbd --no-defaults --datadir="$data" --user="$(id -un)" --socket="$data/mysqld.sock" \
    --pid-file="$data/mysqld.pid" --bind-address=127.0.0.1 --port="$port" \
    --sql-mode=ORACLE,EMPTY_STRING_IS_NULL --lower-case-table-names=1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_bin \
    --log-error="$data/mariadb.log" </dev/null >/dev/null 2>&1 &
  for _ in $(seq 60); do
    mariadb-admin --protocol=socket --socket="$data/mysqld.sock" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
  if loaded; then
    echo "LANDANEX database started on 127.0.0.1:$port with its data (in $data)"
    exit 0
  fi
fi

root() { mariadb --protocol=socket --socket="$data/mysqld.sock" -uroot "$@"; }
root -e "DROP DATABASE IF EXISTS $db; CREATE DATABASE $db CHARACTER SET utf8mb4 COLLATE utf8mb4_bin;
  CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$password';
  GRANT ALL ON $db.* TO '$user'@'127.0.0.1';"
root --default-character-set=utf8mb4 "$db" <"$here/schema.sql"
root --default-character-set=utf8mb4 "$db" <"$here/seed.sql"
echo "LANDANEX database started on 127.0.0.1:$port (data in $data)"
