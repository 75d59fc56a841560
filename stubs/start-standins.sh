#!/bin/bash
# Starts (once) the services that stand in for the hosts these machines lack; see README.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Suite.sln -v q -nologo

# PLC stand-in (stubs/PlcStandIn): FINS on UDP 9600 and the Unitronics peer on TCP 20256, any 127.0.0.x.
if ! (exec 3<>/dev/tcp/127.0.0.1/20256) 2>/dev/null; then
  nohup dotnet stubs/PlcStandIn/bin/Debug/PlcStandIn.dll --unitronics 20256 >stubs/PlcStandIn/bin/plc-standin.log 2>&1 &
  for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/20256) 2>/dev/null && break; sleep 0.2; done
fi
# Label printers (006 PrivaRix): CUPS queues named as the printer settings, printing to PDF
# through cups-pdf (files in ~/PDF of the printing user, see /etc/cups/cups-pdf.conf).
cups_up() { lpstat -r 2>/dev/null | grep -qx "scheduler is running"; }
cups_up || { cupsd; for i in $(seq 50); do cups_up && break; sleep 0.2; done; }
for printer in ZDesigner_GK420t NORVANIX_Label; do
  lpstat -p "$printer" >/dev/null 2>&1 || lpadmin -p "$printer" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
done
# SQL Server stand-in (stubs/SqlServerStandIn): PostgreSQL first (user postgres, password
# postgres, over TCP on 127.0.0.1), then the TDS server on 127.0.0.1:1433, which loads database/*.sql.
pg_ctlcluster 15 main start >/dev/null 2>&1 || true
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
if ! (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    nohup dotnet stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll > /tmp/sqlserver-standin.log 2>&1 &
    for i in $(seq 150); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi

# Intranet PHP scripts stand-in (stubs/IntranetStandIn), 127.0.0.1:8081
bash -c '</dev/tcp/127.0.0.1/8081' 2>/dev/null || { setsid nohup dotnet stubs/IntranetStandIn/bin/Debug/IntranetStandIn.dll >>/tmp/intranet-standin.log 2>&1 </dev/null & for i in $(seq 100); do bash -c '</dev/tcp/127.0.0.1/8081' 2>/dev/null && break; sleep 0.2; done; }
# 003 SyncService self-host, IIS's part (stubs/SyncServiceHost), 127.0.0.1:8080
bash -c '</dev/tcp/127.0.0.1/8080' 2>/dev/null || { setsid nohup mono stubs/SyncServiceHost/bin/Debug/SyncServiceHost.exe >>/tmp/syncservice-host.log 2>&1 </dev/null & for i in $(seq 100); do bash -c '</dev/tcp/127.0.0.1/8080' 2>/dev/null && break; sleep 0.2; done; }
