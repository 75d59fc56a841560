#!/bin/bash
# Starts (once) the services that stand in for the hosts these machines lack; see README.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Suite.sln -v q -nologo >/dev/null
