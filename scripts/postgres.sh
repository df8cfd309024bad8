#!/usr/bin/env bash
# Starts the PostgreSQL server that stands in for SQL Server (see stubs/SqlServer): a server of
# our own, run as user postgres, listening on 127.0.0.1 only, with its data in a folder of its own.
# Usage: scripts/postgres.sh start|stop. Port: GSTBILLING_PGPORT (default 5433).
set -euo pipefail
PORT="${GSTBILLING_PGPORT:-5433}"
DIR="${GSTBILLING_PGDATA:-/tmp/gstbilling-pg-$PORT}"
BIN="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1)"
run() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
case "${1:-start}" in
  start)
    if [ ! -s "$DIR/PG_VERSION" ]; then
      mkdir -p "$DIR"
      [ "$(id -u)" = 0 ] && chown postgres:postgres "$DIR"
      run "$BIN/initdb" -D "$DIR" -U postgres --auth=trust -E UTF8 --locale=C >/dev/null
    fi
    if ! run "$BIN/pg_ctl" -D "$DIR" status >/dev/null 2>&1; then
      run "$BIN/pg_ctl" -D "$DIR" -l "$DIR/server.log" -w \
        -o "-c listen_addresses=127.0.0.1 -p $PORT -k /tmp" start >/dev/null
    fi
    echo "PostgreSQL on 127.0.0.1:$PORT ($DIR)"
    ;;
  stop)
    run "$BIN/pg_ctl" -D "$DIR" -m fast stop >/dev/null 2>&1 || true
    ;;
esac
