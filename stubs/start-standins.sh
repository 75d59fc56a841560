#!/bin/bash
# Starts (once) the services that stand in for the hosts these machines lack; see README.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Suite.sln -v q -nologo >/dev/null

# PLC stand-in (stubs/PlcStandIn): FINS on UDP 9600 and the Unitronics peer on TCP 20256, any 127.0.0.x.
if ! (exec 3<>/dev/tcp/127.0.0.1/20256) 2>/dev/null; then
  nohup dotnet stubs/PlcStandIn/bin/Debug/PlcStandIn.dll --unitronics 20256 >stubs/PlcStandIn/bin/plc-standin.log 2>&1 &
  for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/20256) 2>/dev/null && break; sleep 0.2; done
fi
