#!/usr/bin/env bash
# Restores and builds all that is in the build, then runs every test under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Nice.sln -c Debug -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
timeout 1800 mono "$runner" tests/Nice.Tests/bin/Debug/net48/Nice.Tests.dll -noshadow -parallel none -xml TestResults/results.xml "$@"
