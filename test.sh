#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/YES.Tests.csproj -c Debug -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all YES_DATA="$PWD/stubs/data" MONO_REGISTRY_PATH="$PWD/stubs/registry" PATH="$PWD/stubs/browser:$PATH"
log=$(mktemp)
# In the runner's own domain: unloading a test domain makes Mono finalize the windows still open, whose tool strips
# then lay out against fonts and a display connection already gone, and the run ends without its summary.
# Mono itself now and then aborts (or hangs) in its runtime; a run that ends without its summary is run once more.
for try in 1 2; do
  status=0
  timeout 600 xvfb-run -a mono "$runner" tests/bin/Debug/net48/YES.Tests.dll -noshadow -parallel none -appdomains denied | tee "$log" || status=$?
  grep -q "TEST EXECUTION SUMMARY" "$log" && break
done
# The closing line in the plain form: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
  awk '{ print $1 - $2 - $3 - $4 " passed, " $2 + $3 " failed, " $4 " skipped" }'
rm -f "$log"
exit $status
