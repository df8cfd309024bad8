#!/usr/bin/env bash
# Builds everything and runs the tests: the database stand-in is started first, the tests run
# under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
scripts/postgres.sh start
xvfb-run -a dotnet test tests/GstBilling.Tests "$@"
