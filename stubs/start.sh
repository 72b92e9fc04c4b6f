#!/usr/bin/env bash
# Starts every stand-in the tests and the program use, each on 127.0.0.1 only. Installs nothing.
# Ports: MariaDB 3306, SQL Server stand-in TCP 1433 (+ SQL Browser UDP 1434),
# gateway 8090, CRM 8091, track-and-trace services 8092.
set -euo pipefail
cd "$(dirname "$0")"

# --- SQL Server stand-in (MariaDB + stubs/SqlServer) ---

# --- e-invoicing gateway (stubs/ZatcaGateway) ---

# --- CRM web API (stubs/Crm) ---

# --- track-and-trace SOAP services (stubs/RsdServices) ---
