#!/usr/bin/env bash
# Starts CUPS and adds the cups-pdf queue PDF, this machine's printer, when they are missing;
# root's PDFs land in /root/PDF.
set -e
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpoptions -d PDF >/dev/null
