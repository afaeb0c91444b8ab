#!/usr/bin/env bash
# Builds everything and runs the xunit tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v:q
export MONO_IOMAP=all
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
set +e
xvfb-run -a mono "$runner" tests/alleBex.Tests/bin/Debug/net48/alleBex.Tests.dll -parallel none | tee /tmp/alleBex-tests.log
code=${PIPESTATUS[0]}
set -e
summary=$(grep -E "Total: [0-9]+" /tmp/alleBex-tests.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Errors: ([0-9]+), Failed: ([0-9]+).*/\1+\2/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
failed=$((failed))
echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $code
