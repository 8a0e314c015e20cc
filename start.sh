#!/usr/bin/env bash
# Builds and starts the program, under Xvfb when there is no display.
set -e
cd "$(dirname "$0")"
bash tools/cups-pdf.sh
dotnet build src/DicomPrintServer.csproj -nologo -v q
if [ -n "${DISPLAY:-}" ]; then
  exec mono src/bin/Debug/net48/DicomPrintServer.exe
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono src/bin/Debug/net48/DicomPrintServer.exe
