#!/usr/bin/env bash
# Stand-in for the shop's printer: Debian's CUPS with printer-driver-cups-pdf. Starts cupsd when it
# isn't running and adds the default printer PDF; each printed job lands as a PDF in ~/PDF.
# Running it twice is harmless.
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  (cupsd || /usr/sbin/cupsd) >/dev/null 2>&1
  for _ in $(seq 1 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null \
    || lpadmin -p PDF -E -v cups-pdf:/ -m everywhere 2>/dev/null \
    || lpadmin -p PDF -E -v cups-pdf:/
fi
lpadmin -d PDF
mkdir -p "$HOME/PDF"
