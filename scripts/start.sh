#!/usr/bin/env bash
# Builds the program and starts it under Mono (and Xvfb when there is no display), with the
# database stand-in running, the virtual PDF printer set up (scripts/printer.sh), and %windir%
# and TZDIR pointing at the stand-in Windows folder (scripts/windows.sh).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
. scripts/windows.sh
scripts/postgres.sh start
scripts/printer.sh
dotnet build GstBilling.csproj -v q -nologo
# From the program's own folder, as Windows starts it: the folders it makes beside it (the closing
# backup's) stay out of the sources.
cd bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono GstBilling.exe; else xvfb-run -a mono GstBilling.exe; fi
