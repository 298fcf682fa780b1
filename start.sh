#!/usr/bin/env bash
# Starts the data services stand-in and the program, headless, with the sample feed folder.
# Build first: dotnet build RaltaLix.slnx -c Release
cd "$(dirname "$0")"
export STUB_FEED="${STUB_FEED:-$PWD/stubs/feed}"
mono stubs/StubServer/bin/Release/net48/StubServer.exe --url "${STUB_URL:-http://localhost:8086/}" &
stub=$!
trap 'kill $stub' EXIT
xvfb-run -a mono src/bin/Release/net48/RaltaLix.exe
