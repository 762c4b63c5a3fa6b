#!/usr/bin/env bash
# Builds both programs, the stand-ins and the tests, then runs all tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build UVpad.sln -nologo -v q
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/* tests/bin/
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" mono tests/bin/xunit.console.exe tests/bin/Tests.dll -noshadow -parallel none "$@"
