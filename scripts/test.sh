#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (in a virtual display when none is set).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build KonsultApp.slnx -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
run=(env MONO_IOMAP=all mono "$runner" tests/KonsultApp.Tests/bin/Debug/net48/KonsultApp.Tests.dll -noappdomain -parallel none "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"
