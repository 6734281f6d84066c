#!/bin/bash
# Starts PostgreSQL 15 on 127.0.0.1:5432 (the stand-in for the SQL Server behind the application server),
# makes role p040 (password p040), then creates the databases p040 (local) and p040top (head office) when
# they are missing (with --reset: drops and recreates them) and loads db/schema.sql, then db/data.sql
# (if present) into each, and db/data-top.sql (if present) into p040top only. Data typed in stays without
# --reset. Idempotent; run as root (or as postgres). Installs postgresql-15 if missing.
set -euo pipefail
PGVER=15; CLUSTER=main; PORT=5432
DBUSER=p040; DBPASS=p040
DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"

if ! command -v pg_ctlcluster >/dev/null || [ ! -x /usr/lib/postgresql/$PGVER/bin/postgres ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql-$PGVER >/dev/null
fi
if ! pg_lsclusters -h | awk '{print $1"/"$2}' | grep -qx "$PGVER/$CLUSTER"; then
  pg_createcluster --port "$PORT" "$PGVER" "$CLUSTER" -- --auth-local=peer --auth-host=scram-sha-256 >/dev/null
fi
if ! pg_lsclusters -h | awk -v v="$PGVER" -v c="$CLUSTER" '$1==v && $2==c {print $4}' | grep -q online; then
  pg_ctlcluster -o "-c listen_addresses=127.0.0.1" "$PGVER" "$CLUSTER" start
fi
for i in $(seq 1 30); do pg_isready -q -h 127.0.0.1 -p "$PORT" && break; sleep 1; done
pg_isready -q -h 127.0.0.1 -p "$PORT"

as_postgres() {
  if [ "$(id -un)" = postgres ]; then psql -X -q -v ON_ERROR_STOP=1 -p "$PORT" "$@"
  else su postgres -c "psql -X -q -v ON_ERROR_STOP=1 -p $PORT $*"; fi
}
as_postgres <<SQL
SET client_min_messages = warning;
DO \$\$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$DBUSER') THEN
    CREATE ROLE $DBUSER LOGIN PASSWORD '$DBPASS';
  ELSE
    ALTER ROLE $DBUSER LOGIN PASSWORD '$DBPASS';
  END IF;
END \$\$;
SQL
if [ "${1:-}" != "--reset" ] && as_postgres -Atc "\"select 1 from pg_database where datname='p040top'\"" | grep -q 1; then
  echo "PostgreSQL $PGVER ready on 127.0.0.1:$PORT (databases p040, p040top kept)"
  exit 0
fi
as_postgres <<SQL
SET client_min_messages = warning;
DROP DATABASE IF EXISTS p040 WITH (FORCE);
DROP DATABASE IF EXISTS p040top WITH (FORCE);
CREATE DATABASE p040 OWNER $DBUSER ENCODING 'UTF8' TEMPLATE template0;
CREATE DATABASE p040top OWNER $DBUSER ENCODING 'UTF8' TEMPLATE template0;
SQL

load() {  # load <database> <file>
  [ -f "$2" ] || return 0
  PGPASSWORD=$DBPASS PGOPTIONS='-c client_min_messages=warning' \
    psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PORT" -U "$DBUSER" -d "$1" -f "$2" >/dev/null
}
for db in p040 p040top; do
  load "$db" "$DIR/schema.sql"
  load "$db" "$DIR/data.sql"
done
load p040top "$DIR/data-top.sql"
echo "PostgreSQL $PGVER ready on 127.0.0.1:$PORT (databases p040, p040top)"
