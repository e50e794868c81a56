#!/bin/bash
# Installs what the build, the tests and the host need, starts PostgreSQL on this machine and
# creates the project's database from src/schema.sql. It can run again without harm.
set -e
cd "$(dirname "$0")"
missing=""
for package in mono-devel mono-fastcgi-server4 nginx-light postgresql; do
	dpkg -s "$package" 2>/dev/null | grep -q "^Status: install ok installed" || missing="$missing $package"
done
if [ -n "$missing" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
# A server that was killed leaves its socket lock behind, and that lock stops the next start.
su postgres -c "pg_isready -q" || rm -f /var/run/postgresql/.s.PGSQL.5432.lock
service postgresql start
until su postgres -c "pg_isready -q"; do sleep 1; done
psql_admin() { su postgres -c "psql -tAc \"$1\""; }
[ "$(psql_admin "SELECT 1 FROM pg_roles WHERE rolname = 'program'")" = 1 ] || psql_admin "CREATE ROLE program LOGIN PASSWORD 'program'"
[ "$(psql_admin "SELECT 1 FROM pg_database WHERE datname = 'program'")" = 1 ] || psql_admin "CREATE DATABASE program OWNER program"
PGPASSWORD=program PGOPTIONS="--client-min-messages=warning" psql -h localhost -U program -d program -q -v ON_ERROR_STOP=1 -f src/schema.sql
