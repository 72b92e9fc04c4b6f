#!/usr/bin/env bash
# Starts every stand-in the tests and the program use, each on 127.0.0.1 only. Installs nothing.
# Ports: MariaDB 3306, SQL Server stand-in TCP 1433 (+ SQL Browser UDP 1434),
# gateway 8090, CRM 8091, track-and-trace services 8092.
set -euo pipefail
cd "$(dirname "$0")"

# --- SQL Server stand-in (MariaDB + stubs/SqlServer) ---
SQLRUN="${STUBS_RUN:-/tmp/enterprise-stubs}/mariadb"
mkdir -p "$SQLRUN"
mdb() { mariadb --no-defaults --socket="$SQLRUN/mysqld.sock" -u "$(id -un)" "$@"; }
if ! mdb -e 'select 1' >/dev/null 2>&1; then
  [ -d "$SQLRUN/data/mysql" ] || mariadb-install-db --no-defaults --datadir="$SQLRUN/data" \
    --user="$(id -un)" --auth-root-authentication-method=socket >"$SQLRUN/install.log" 2>&1
  nohup mariadbd --no-defaults --datadir="$SQLRUN/data" --socket="$SQLRUN/mysqld.sock" \
    --pid-file="$SQLRUN/mysqld.pid" --bind-address=127.0.0.1 --port=3306 --user="$(id -un)" \
    --sql-mode=MSSQL,NO_BACKSLASH_ESCAPES --lower-case-table-names=0 --character-set-server=utf8mb4 \
    --log-error="$SQLRUN/mariadb.log" >/dev/null 2>&1 &
  for _ in $(seq 60); do mdb -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
  mdb -e 'select 1' >/dev/null 2>&1 || { tail -20 "$SQLRUN/mariadb.log"; exit 1; }
fi
mdb -e "CREATE USER IF NOT EXISTS 'sa'@'127.0.0.1' IDENTIFIED BY 'Sa_Pass123';
  CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY 'Sa_Pass123';
  GRANT ALL ON *.* TO 'sa'@'127.0.0.1' WITH GRANT OPTION; GRANT ALL ON *.* TO 'sa'@'localhost' WITH GRANT OPTION;"
for f in ../0*/db/*.sql; do [ -e "$f" ] || continue; mdb < "$f"; done
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  dotnet build SqlServer/SqlServer.csproj -c Release -o "$SQLRUN/stub" -nologo -v q >"$SQLRUN/build.log" 2>&1 \
    || { cat "$SQLRUN/build.log"; exit 1; }
  nohup dotnet "$SQLRUN/stub/SqlServer.dll" 1433 1434 3306 >"$SQLRUN/stub.log" 2>&1 &
  for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.5; done
  (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null || { cat "$SQLRUN/stub.log"; exit 1; }
fi

# --- e-invoicing gateway (stubs/ZatcaGateway) ---
GWRUN="${STUBS_RUN:-/tmp/enterprise-stubs}/gateway"
if ! (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null; then
  mkdir -p "$GWRUN"
  dotnet build ZatcaGateway/ZatcaGateway.csproj -c Release -o "$GWRUN/stub" -nologo -v q >"$GWRUN/build.log" 2>&1 \
    || { cat "$GWRUN/build.log"; exit 1; }
  nohup mono "$GWRUN/stub/ZatcaGateway.exe" 8090 >"$GWRUN/stub.log" 2>&1 &
  for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null && break; sleep 0.5; done
  (exec 3<>/dev/tcp/127.0.0.1/8090) 2>/dev/null || { cat "$GWRUN/stub.log"; exit 1; }
fi

# --- CRM web API (stubs/Crm) ---
CRMRUN="${STUBS_RUN:-/tmp/enterprise-stubs}/crm"
if ! (exec 3<>/dev/tcp/127.0.0.1/8091) 2>/dev/null; then
  mkdir -p "$CRMRUN"
  dotnet build Crm/Crm.csproj -c Release -o "$CRMRUN/stub" -nologo -v q >"$CRMRUN/build.log" 2>&1 \
    || { cat "$CRMRUN/build.log"; exit 1; }
  nohup dotnet "$CRMRUN/stub/Crm.dll" 8091 >"$CRMRUN/stub.log" 2>&1 &
  for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/8091) 2>/dev/null && break; sleep 0.5; done
  (exec 3<>/dev/tcp/127.0.0.1/8091) 2>/dev/null || { cat "$CRMRUN/stub.log"; exit 1; }
fi

# --- track-and-trace SOAP services (stubs/RsdServices) ---
RSDRUN="${STUBS_RUN:-/tmp/enterprise-stubs}/rsd"
if ! (exec 3<>/dev/tcp/127.0.0.1/8092) 2>/dev/null; then
  mkdir -p "$RSDRUN"
  dotnet build RsdServices/RsdServices.csproj -c Release -o "$RSDRUN/stub" -nologo -v q >"$RSDRUN/build.log" 2>&1 \
    || { cat "$RSDRUN/build.log"; exit 1; }
  nohup dotnet "$RSDRUN/stub/RsdServices.dll" 8092 >"$RSDRUN/stub.log" 2>&1 &
  for _ in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/8092) 2>/dev/null && break; sleep 0.5; done
  (exec 3<>/dev/tcp/127.0.0.1/8092) 2>/dev/null || { cat "$RSDRUN/stub.log"; exit 1; }
fi
