#!/bin/bash
set -e
cd "$(dirname "$0")/.."
dotnet build tests/ZalbeRio.Tests/ZalbeRio.Tests.csproj
rm -f tests/ZalbeRio.Tests/bin/Debug/net48/Test.db
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/ZalbeRio.Tests/bin/Debug/net48/ZalbeRio.Tests.dll
