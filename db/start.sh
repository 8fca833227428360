#!/usr/bin/env bash
# Starts MariaDB on loopback with a data directory of its own, then creates the Purchasing
# database and its user from the settings and loads the schema. Running it again keeps the data.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${DBO_PORT:-3306}
database=${DBO_DATABASE:-Purchasing}
user=${DBO_USER:-dbogen}
password=${DBO_PASSWORD:-dbogen}
data=${DBO_DATADIR:-/tmp/dbogenerator-mariadb}
socket=$data/mariadb.sock

if ! mariadb-admin --socket="$socket" ping >/dev/null 2>&1; then
	if [ ! -d "$data/mysql" ]; then
		mkdir -p "$data"
		mariadb-install-db --user=root --datadir="$data" --auth-root-authentication-method=socket >"$data/install.log" 2>&1
	fi
	setsid mariadbd --user=root --datadir="$data" --socket="$socket" --pid-file="$data/mariadb.pid" \
		--bind-address=127.0.0.1 --port="$port" --log-error="$data/error.log" </dev/null >/dev/null 2>&1 &
	for _ in $(seq 60); do
		mariadb-admin --socket="$socket" ping >/dev/null 2>&1 && break
		sleep 1
	done
fi

mariadb --socket="$socket" <<SQL
CREATE DATABASE IF NOT EXISTS \`$database\`;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$password';
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$password';
GRANT ALL ON *.* TO '$user'@'localhost';
GRANT ALL ON *.* TO '$user'@'127.0.0.1';
SQL
mariadb --socket="$socket" "$database" <"$here/Purchasing.sql"
echo "MariaDB is on 127.0.0.1:$port, database $database, user $user"
