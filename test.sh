#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs all tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/WpcDevice/WpcDevice.csproj -nologo -v q
dotnet build tests/WPC.Tests/WPC.Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all xvfb-run -a -s '-screen 0 1280x1024x24' mono "$runner" tests/WPC.Tests/bin/Debug/net48/WPC.Tests.dll -parallel none
