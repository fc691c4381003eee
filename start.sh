#!/bin/bash
# Builds, lays the database when missing, and serves http://127.0.0.1:8080/GridUpdate.aspx until stopped.
cd "$(dirname "$0")"
dotnet build -v q GridUpdate.csproj || exit 1
[ -f src/App_Data/ReportData.db ] || sqlite3 src/App_Data/ReportData.db < src/App_Data/ReportData.sql
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD/" -c nginx.conf &
wait
