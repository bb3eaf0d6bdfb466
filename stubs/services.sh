#!/usr/bin/env bash
# Starts what the setup's jobs need on this machine (stand-ins named in README.md):
# MariaDB with a sample database, the ODBC data source file that ODBCINI names,
# the SQL Server stand-in and the licence server stand-in. Safe to run again.
set -e
here=$(cd "$(dirname "$0")" && pwd)
run=/tmp/cb-database
mkdir -p "$run"

# MariaDB and the sample database
service mariadb start >/dev/null
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS scan;
CREATE USER IF NOT EXISTS 'scan'@'localhost' IDENTIFIED BY 'scan';
GRANT ALL ON scan.* TO 'scan'@'localhost';
CREATE TABLE IF NOT EXISTS scan.documents (id INT AUTO_INCREMENT PRIMARY KEY, doc_name VARCHAR(100), customer VARCHAR(100),
	amount DECIMAL(10,2), doc_date DATE, file_name VARCHAR(255), line_no INT, item VARCHAR(100), image LONGBLOB);
CREATE TABLE IF NOT EXISTS scan.customers (customer_id VARCHAR(20) PRIMARY KEY, name VARCHAR(100), created DATETIME, logo BLOB);
SQL

# The ODBC data source
cat > "$run/odbc.ini" <<'INI'
[ScanDb]
Driver = MariaDB Unicode
Server = localhost
Database = scan
INI

# The licence server stand-in on port 8731 (refuses every activation)
license_exe="$here/LicenseServer/bin/Debug/net48/LicenseServer.exe"
[ -f "$license_exe" ] || dotnet build -nologo -v q "$here/LicenseServer/LicenseServer.csproj" >/dev/null
if ! (exec 3<>/dev/tcp/localhost/8731) 2>/dev/null; then
	nohup mono "$license_exe" 8731 > "$run/license.log" 2>&1 &
	for i in $(seq 50); do (exec 3<>/dev/tcp/localhost/8731) 2>/dev/null && break; sleep 0.2; done
fi

# The SQL Server stand-in on port 14330 (TDS, each login and batch goes to MariaDB)
sqlserver_exe="$here/SqlServer/bin/Debug/net48/SqlServer.exe"
[ -f "$sqlserver_exe" ] || dotnet build -nologo -v q "$here/SqlServer/SqlServer.csproj" >/dev/null
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
	nohup mono "$sqlserver_exe" 14330 > "$run/sqlserver.log" 2>&1 &
	for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
