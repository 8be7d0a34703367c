#!/usr/bin/env bash
# Builds everything (library, GarvaNia, the stand-in, the tests) and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build GarvaNia.sln -c Release -nologo -v q
bash stubs/ManagementServer/trust-cert.sh
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/GarvaNia.Tests/bin/Release/net48/GarvaNia.Tests.dll -noshadow -parallel none
