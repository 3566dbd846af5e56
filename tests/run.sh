#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono (WinForms under Xvfb);
# the last line it prints is "N passed, N failed".
set -e
cd "$(dirname "$0")/.."
dotnet build AddonExpress.sln -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mkdir -p TestResults
set +e
xvfb-run -a mono "$runner" bin/AddonExpress.Tests.dll -noshadow -parallel none -xml TestResults/results.xml
code=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('TestResults/results.xml').getroot().find('assembly')
print('%s passed, %s failed' % (a.get('passed'), int(a.get('failed')) + int(a.get('errors'))))
PY
exit $code
