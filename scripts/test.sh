#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (in a virtual display when none is set).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build KonsultApp.slnx -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
run=(env MONO_IOMAP=all mono "$runner" tests/KonsultApp.Tests/bin/Debug/net48/KonsultApp.Tests.dll -noappdomain -parallel none "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
log=$(mktemp)
status=0
"${run[@]}" | tee "$log" || status=$?
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
    { read -r total errors failed skipped && echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"; }
rm -f "$log"
exit $status
