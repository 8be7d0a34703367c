#!/usr/bin/env bash
# Builds everything (library, GarvaNia, the tests), starts the management-server stand-in
# (stubs/ManagementServer/start.sh) and runs the tests under Mono against it.
set -euo pipefail
cd "$(dirname "$0")/.."
export STANDIN_ADDRESS="${STANDIN_ADDRESS:-localhost}" STANDIN_HTTPS_PORT="${STANDIN_HTTPS_PORT:-8443}" STANDIN_HTTP_PORT="${STANDIN_HTTP_PORT:-8080}"
export STANDIN_STATE="${STANDIN_STATE:-$HOME/.cache/management-server-stand-in-tests}"
dotnet build GarvaNia.sln -c Release -nologo -v q -clp:ErrorsOnly
bash stubs/ManagementServer/start.sh
trap 'kill "$(cat "$STANDIN_STATE/standin.pid")" 2>/dev/null || true' EXIT
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/GarvaNia.Tests/bin/Release/net48/GarvaNia.Tests.dll -noshadow -parallel none
