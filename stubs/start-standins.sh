#!/bin/bash
# Starts (once) the services that stand in for the hosts these machines lack; see README.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Suite.sln -v q -nologo >/dev/null
# Intranet PHP scripts stand-in (stubs/IntranetStandIn), 127.0.0.1:8081
bash -c '</dev/tcp/127.0.0.1/8081' 2>/dev/null || { setsid nohup dotnet stubs/IntranetStandIn/bin/Debug/IntranetStandIn.dll >>/tmp/intranet-standin.log 2>&1 </dev/null & for i in $(seq 100); do bash -c '</dev/tcp/127.0.0.1/8081' 2>/dev/null && break; sleep 0.2; done; }
# 003 SyncService self-host, IIS's part (stubs/SyncServiceHost), 127.0.0.1:8080
bash -c '</dev/tcp/127.0.0.1/8080' 2>/dev/null || { setsid nohup mono stubs/SyncServiceHost/bin/Debug/SyncServiceHost.exe >>/tmp/syncservice-host.log 2>&1 </dev/null & for i in $(seq 100); do bash -c '</dev/tcp/127.0.0.1/8080' 2>/dev/null && break; sleep 0.2; done; }
