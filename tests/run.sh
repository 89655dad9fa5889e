#!/usr/bin/env bash
# Builds the program, its stand-ins and its tests, then runs the tests under Mono and Xvfb.
# Ends with the line "N passed, N failed"; exits non-zero when a step or a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
bash stubs/build.sh
dotnet build tests/tellaRio.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
results=tests/bin/results.xml
rm -f "$results"
set +e
MONO_IOMAP=all xvfb-run -a env LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so" \
    timeout 900 mono "$runner" tests/bin/Debug/net48/tellaRio.Tests.dll -noshadow -xml "$results"
rc=$?
set -e
[ -f "$results" ] || { echo "0 passed, 1 failed"; exit 1; }
passed=$(grep -o 'passed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
echo "$passed passed, $failed failed"
exit $rc
