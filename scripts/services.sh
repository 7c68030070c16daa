#!/usr/bin/env bash
# Local services for TRANSPORTER: a MariaDB server with its own data folder (.data/mariadb) and the
# SQL Server stand-in (stubs/SqlServer, TDS on 127.0.0.1) that hands every statement to it.
# Idempotent: what is already set up or running is left as it is.
#
#   scripts/services.sh          set up and start (the default)
#   scripts/services.sh stop     stop the stand-in, MariaDB and the sign-in stand-in's KDC
#   scripts/services.sh status   say what is running
#
# Settings (environment):
#   SQLSERVER_PORT        TDS port of the stand-in (default 14330)
#   MARIADB_PORT          MariaDB's TCP port on 127.0.0.1 (default 3307)
#   TRANSPORTER_FIRSTRUN  1 = do not create the company database TRANSPORTER, so that the first-run
#                         setup screen (REGISTEREDORGANIZATION) creates it; run again without it to
#                         add the business schema beside what the screen created.
set -euo pipefail

ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
DATA="$ROOT/.data"
MDB="$DATA/mariadb"
CNF="$MDB/my.cnf"
SOCK="$MDB/mariadb.sock"
MARIADB_PORT=${MARIADB_PORT:-3307}
SQLSERVER_PORT=${SQLSERVER_PORT:-14330}
export SQLSERVER_PORT
STANDIN_DIR="$ROOT/stubs/SqlServer"
STANDIN_OUT="$DATA/sqlserver-bin"
STANDIN_DLL="$STANDIN_OUT/SqlServerStandIn.dll"
STANDIN_PID="$DATA/sqlserver.pid"
STANDIN_LOG="$DATA/sqlserver.log"
SCHEMA="$ROOT/src/Transporter/DATABASE/TRANSPORTER.sql"
COMPANY_DB=TRANSPORTER
# MariaDB account the stand-in signs in with (local test server only; see stubs/SqlServer/standin.conf).
STANDIN_DB_USER=standin
STANDIN_DB_PASSWORD=standin

port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
sql() { mariadb --defaults-file="$CNF" -u "$(id -un)" "$@"; }
mariadb_up() { mariadb-admin --defaults-file="$CNF" -u "$(id -un)" ping >/dev/null 2>&1; }

write_cnf() {
  mkdir -p "$MDB"
  cat > "$CNF" <<CNF
[client-server]
socket = $SOCK
port = $MARIADB_PORT

[mariadbd]
user = $(id -un)
datadir = $MDB/data
pid-file = $MDB/mariadbd.pid
log-error = $DATA/mariadb.log
bind-address = 127.0.0.1
skip-name-resolve
lower_case_table_names = 1
character-set-server = utf8mb4
collation-server = utf8mb4_general_ci
innodb_buffer_pool_size = 64M
CNF
}

start_mariadb() {
  write_cnf
  if [ ! -d "$MDB/data/mysql" ]; then
    echo "services: initialising MariaDB in $MDB/data"
    mariadb-install-db --defaults-file="$CNF" --user="$(id -un)" --datadir="$MDB/data" \
      --auth-root-authentication-method=socket --skip-test-db >"$DATA/mariadb-install.log" 2>&1 \
      || { cat "$DATA/mariadb-install.log" >&2; exit 1; }
  fi
  if ! mariadb_up; then
    echo "services: starting MariaDB on 127.0.0.1:$MARIADB_PORT"
    (cd "$MDB" && setsid nohup mariadbd --defaults-file="$CNF" >>"$DATA/mariadb.log" 2>&1 < /dev/null &)
    for _ in $(seq 1 150); do mariadb_up && break; sleep 0.2; done
    mariadb_up || { echo "services: MariaDB did not start; see $DATA/mariadb.log" >&2; tail -20 "$DATA/mariadb.log" >&2; exit 1; }
  fi
  sql -e "CREATE DATABASE IF NOT EXISTS master;
    CREATE USER IF NOT EXISTS '$STANDIN_DB_USER'@'127.0.0.1' IDENTIFIED BY '$STANDIN_DB_PASSWORD';
    CREATE USER IF NOT EXISTS '$STANDIN_DB_USER'@'localhost' IDENTIFIED BY '$STANDIN_DB_PASSWORD';
    GRANT ALL PRIVILEGES ON *.* TO '$STANDIN_DB_USER'@'127.0.0.1' WITH GRANT OPTION;
    GRANT ALL PRIVILEGES ON *.* TO '$STANDIN_DB_USER'@'localhost' WITH GRANT OPTION;"
}

load_schema() {
  if [ "${TRANSPORTER_FIRSTRUN:-0}" = "1" ]; then
    if [ -n "$(sql -N -e "SHOW DATABASES LIKE '$(echo $COMPANY_DB | tr A-Z a-z)'")" ]; then
      echo "services: TRANSPORTER_FIRSTRUN=1, but database $COMPANY_DB exists already (the setup screen will say so)"
    else
      echo "services: TRANSPORTER_FIRSTRUN=1, leaving database $COMPANY_DB to the first-run setup screen"
    fi
    return
  fi
  if [ ! -f "$SCHEMA" ]; then
    echo "services: no $SCHEMA, company database left as it is"
    return
  fi
  # The schema is loaded when the database lacks any table the script creates (a new server, or a
  # database the first-run screen made with only its setup tables).
  local wanted have
  wanted=$(grep -oiE 'create[[:space:]]+table([[:space:]]+if[[:space:]]+not[[:space:]]+exists)?[[:space:]]+`?[A-Za-z0-9_]+' "$SCHEMA" \
    | awk '{print tolower($NF)}' | tr -d '`' | sort -u)
  local n_wanted
  n_wanted=$(printf '%s\n' "$wanted" | grep -c . || true)
  local list
  list=$(printf "'%s'," $wanted); list=${list%,}
  have=0
  if [ "$n_wanted" -gt 0 ]; then
    have=$(sql -N -e "SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA='$(echo $COMPANY_DB | tr A-Z a-z)' AND LOWER(TABLE_NAME) IN ($list)")
  fi
  if [ "$n_wanted" -eq 0 ] || [ "$have" -lt "$n_wanted" ]; then
    echo "services: loading $SCHEMA into $COMPANY_DB ($have of $n_wanted tables present)"
    sql -e "CREATE DATABASE IF NOT EXISTS $COMPANY_DB"
    sql "$COMPANY_DB" < "$SCHEMA"
  fi
}

standin_stale() {
  [ ! -f "$STANDIN_DLL" ] || [ -n "$(find "$STANDIN_DIR" \( -name '*.cs' -o -name '*.csproj' -o -name '*.conf' \) -not -path '*/obj/*' -not -path '*/bin/*' -newer "$STANDIN_DLL" | head -1)" ]
}

build_standin() {
  echo "services: building the SQL Server stand-in"
  dotnet build "$STANDIN_DIR/SqlServerStandIn.csproj" -c Release -o "$STANDIN_OUT" -nologo -v q >"$DATA/sqlserver-build.log" 2>&1 \
    || { cat "$DATA/sqlserver-build.log" >&2; exit 1; }
  touch "$STANDIN_DLL"
}

standin_running() { [ -f "$STANDIN_PID" ] && kill -0 "$(cat "$STANDIN_PID")" 2>/dev/null; }

stop_standin() {
  if standin_running; then
    kill "$(cat "$STANDIN_PID")" 2>/dev/null || true
    for _ in $(seq 1 50); do standin_running || break; sleep 0.1; done
  fi
  rm -f "$STANDIN_PID"
}

start_standin() {
  # A source newer than the build: rebuilt, and a running stand-in restarted on the new build.
  if standin_stale; then
    stop_standin
    build_standin
  fi
  if port_open "$SQLSERVER_PORT"; then
    standin_running || echo "services: port $SQLSERVER_PORT already answers (a stand-in started by hand?); left as it is"
    return
  fi
  echo "services: starting the SQL Server stand-in on 127.0.0.1:$SQLSERVER_PORT"
  SQLSERVER_MARIADB="Server=127.0.0.1;Port=$MARIADB_PORT;User ID=$STANDIN_DB_USER;Password=$STANDIN_DB_PASSWORD" \
    setsid nohup dotnet "$STANDIN_DLL" >>"$STANDIN_LOG" 2>&1 < /dev/null &
  echo $! > "$STANDIN_PID"
  for _ in $(seq 1 100); do port_open "$SQLSERVER_PORT" && break; sleep 0.2; done
  port_open "$SQLSERVER_PORT" || { echo "services: the stand-in did not start; see $STANDIN_LOG" >&2; tail -20 "$STANDIN_LOG" >&2; exit 1; }
}

stop_all() {
  stop_standin
  if [ -f "$CNF" ] && mariadb_up; then
    mariadb-admin --defaults-file="$CNF" -u "$(id -un)" shutdown || true
  fi
  # The sign-in stand-in's KDC (started by stubs/Kerberos/realm.sh), so a new .data/ can start its own.
  [ -f "$DATA/krb5/kdc.pid" ] && kill "$(cat "$DATA/krb5/kdc.pid")" 2>/dev/null && rm -f "$DATA/krb5/kdc.pid"
  echo "services: stopped"
}

mkdir -p "$DATA"
case "${1:-start}" in
  start)
    start_mariadb
    load_schema
    start_standin
    echo "services: MariaDB 127.0.0.1:$MARIADB_PORT, SQL Server stand-in 127.0.0.1:$SQLSERVER_PORT (log $STANDIN_LOG)"
    ;;
  stop) stop_all ;;
  status)
    if [ -f "$CNF" ] && mariadb_up; then echo "MariaDB: running"; else echo "MariaDB: stopped"; fi
    if standin_running; then echo "stand-in: running (pid $(cat "$STANDIN_PID"))"; else echo "stand-in: stopped"; fi
    ;;
  *) echo "usage: $0 [start|stop|status]" >&2; exit 2 ;;
esac
