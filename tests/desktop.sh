#!/bin/bash
# Builds the desktop app and its tests, runs the tests with Mono under Xvfb
# and prints "N passed, N failed" from the xunit results.
set -e
cd "$(dirname "$0")/.."

dotnet build src/Escritorio/Escritorio.csproj -nologo -v q
dotnet build tests/Escritorio.Tests/Escritorio.Tests.csproj -nologo -v q

nuget="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
out=tests/Escritorio.Tests/bin/Debug/net48
xml="$(mktemp --suffix=.xml)"

set +e
xvfb-run -a -s "-screen 0 1600x1000x24" \
    mono "$nuget/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    "$out/Escritorio.Tests.dll" -parallel none -noshadow -xml "$xml"
set -e

python3 - "$xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
passed, failed = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors"))
print("%d passed, %d failed" % (passed, failed))
sys.exit(1 if failed or passed == 0 else 0)
PY
