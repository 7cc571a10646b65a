#!/usr/bin/env bash
# Builds the solution and runs the tests with mono under Xvfb, beside IxsaTia.exe (its databases,
# native stand-ins, templates and settings); prints the xunit summary.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build IxsaTia.sln -nologo -v q -clp:ErrorsOnly
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: *//')
# The runner sits beside the program too, so that Application.StartupPath is the program's folder.
cp "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.{console.exe,console.exe.config,runner.reporters.net452.dll,runner.utility.net452.dll} IxsaTia/bin/Debug/
cd IxsaTia/bin/Debug
TEMP="${TEMP:-/tmp}" MONO_IOMAP=all timeout 2400 xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe IxsaTia.Tests.dll -parallel none -noshadow "$@"
