#!/usr/bin/env bash
# Builds the whole solution and runs every test under mono and a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Quoting4Act.slnx -nologo -v q
runner=$(ls -d "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export XDG_CONFIG_HOME=$(mktemp -d) HOME=$(mktemp -d)
cd tests/Quoting4Act.Tests/bin/Debug/net48
rc=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" Quoting4Act.Tests.dll -parallel none "$@" | tee /dev/stderr \
  | sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' > summary.txt || rc=$?
read -r total errors failed skipped < summary.txt || true
echo; echo "Tests: $((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
exit $rc
