#!/usr/bin/env bash
# Builds every project and runs the tests under Mono (Windows Forms needs a display: xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build example/PATExample.csproj -nologo -v q
dotnet build tests/PATConfigurator.Tests.csproj -nologo -v q
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')"
runner="${packages%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
timeout 1800 xvfb-run -a mono "$runner" tests/bin/Debug/net48/PATConfigurator.Tests.dll -noappdomain
