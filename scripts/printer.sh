#!/usr/bin/env bash
# Sets up printing for Mono's System.Drawing.Printing (libgdiplus asks CUPS through libcups):
# starts the CUPS scheduler when it is not running and adds a virtual PDF printer (Debian's
# cups-pdf, queue PDF) as the default printer when it is missing. A printed page lands as a PDF
# file in ~/PDF of the user who printed. Idempotent; it stops nothing.
set -uo pipefail
QUEUE=PDF
if ! command -v cupsd >/dev/null || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
  echo "printer.sh: cups and cups-pdf are not installed (see .ci/run); printing has no printer" >&2
  exit 0
fi
if ! lpstat -r 2>/dev/null | grep -q 'is running'; then
  if [ "$(id -u)" != 0 ]; then
    echo "printer.sh: the CUPS scheduler is not running and only root can start it" >&2
    exit 0
  fi
  cupsd
  for _ in $(seq 50); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.2; done
fi
if ! lpstat -v "$QUEUE" >/dev/null 2>&1; then
  lpadmin -p "$QUEUE" -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
fi
if lpstat -d 2>/dev/null | grep -q 'no system default'; then
  lpadmin -d "$QUEUE"
fi
echo "Printer: $(lpstat -d 2>/dev/null)"
