#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, headless.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build RaltaLix.slnx -c Release -nologo -v q
packages="$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')"
timeout 1200 xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/RaltaLix.Tests/bin/Release/net48/RaltaLix.Tests.dll -noshadow "$@"
