#!/usr/bin/env bash
# Builds everything and runs the tests: the database stand-in is started first, the tests run
# under Mono and Xvfb, with the virtual PDF printer set up (scripts/printer.sh) and %windir%
# and TZDIR pointing at the stand-in Windows folder (scripts/windows.sh).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
. scripts/windows.sh
# The settings the tests save (Mono keeps them under XDG_DATA_HOME) start afresh each run.
export XDG_DATA_HOME="$(mktemp -d)"
# So does the file dialog's remembered folder (Mono keeps it in ~/.mono/mwf_config): one left
# from a removed checkout makes the dialog refuse the file a test picks.
rm -f "$HOME/.mono/mwf_config"
scripts/postgres.sh start
scripts/printer.sh
xvfb-run -a dotnet test tests/GstBilling.Tests "$@"
