#!/usr/bin/env bash
# Restores and builds all that is in the build, then runs every test under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Nice.sln -c Debug -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
rm -f TestResults/results.xml
rc=0
timeout 1800 mono "$runner" tests/Nice.Tests/bin/Debug/net48/Nice.Tests.dll -noshadow -parallel none -xml TestResults/results.xml "$@" || rc=$?
# Under Mono the runner may report a timed-out unload of the test domain after every test has run; the results file
# decides then.
if [ "$rc" -ne 0 ] && [ -f TestResults/results.xml ] && python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
a = list(ET.parse('TestResults/results.xml').getroot().iter('assembly'))
sys.exit(0 if a and all(int(x.get('total', 0)) > 0 and int(x.get('failed', 1)) == 0 and int(x.get('errors', 0) or 0) == 0 for x in a) else 1)
PY
then
  rc=0
fi
exit $rc
