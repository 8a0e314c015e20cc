#!/usr/bin/env bash
# Builds the program and its tests and runs them under Xvfb, with the cups-pdf queue in place.
set -eo pipefail
cd "$(dirname "$0")/.."
bash tools/cups-pdf.sh
dotnet build tests/DicomPrintServer.Tests/DicomPrintServer.Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/DicomPrintServer.Tests/bin/Debug/net48/DicomPrintServer.Tests.dll | tee /tmp/xunit-summary.txt
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/xunit-summary.txt |
  awk '{ printf "%d passed, %d failed, %d skipped\n", $1 - $2 - $3 - $4, $2 + $3, $4 }'
