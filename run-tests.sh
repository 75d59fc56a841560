#!/bin/bash
# Builds the whole suite and runs all tests under Mono, with the stand-ins of stubs/ running.
set -euo pipefail
cd "$(dirname "$0")"
export LANG=et_EE.UTF-8 MONO_IOMAP=all
bash stubs/start-standins.sh
xvfb-run -a dotnet test Suite.sln "$@"
