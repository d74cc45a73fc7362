#!/usr/bin/env bash
# Builds every project and runs the tests under Mono inside a virtual X display, with the
# desktop's stand-ins (stubs/xdg-open) first on PATH.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build FrontEnd.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
PATH="$PWD/stubs:$PATH" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noappdomain "$@"
