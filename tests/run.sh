#!/usr/bin/env bash
# Builds the whole solution and runs every test under mono and a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Quoting4Act.slnx -nologo -v q
runner=$(ls -d "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export XDG_CONFIG_HOME=$(mktemp -d) HOME=$(mktemp -d)
cd tests/Quoting4Act.Tests/bin/Debug/net48
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" Quoting4Act.Tests.dll -parallel none "$@"
