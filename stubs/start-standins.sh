#!/bin/bash
# Starts (once) the services that stand in for the hosts these machines lack; see README.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Suite.sln -v q -nologo >/dev/null

# SQL Server stand-in (stubs/SqlServerStandIn): PostgreSQL first (user postgres, password
# postgres, over TCP on 127.0.0.1), then the TDS server on 127.0.0.1:1433, which loads database/*.sql.
pg_ctlcluster 15 main start >/dev/null 2>&1 || true
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
if ! (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    nohup dotnet stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll > /tmp/sqlserver-standin.log 2>&1 &
    for i in $(seq 150); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
