#!/bin/bash
# Lays a fresh database from the schema and rows.csv, runs the start command and checks both jobs through HTTP.
cd "$(dirname "$0")/.."
db=src/App_Data/ReportData.db
url=http://127.0.0.1:8080/GridUpdate.aspx
[ -f $db ] && mv $db $db.keep
sqlite3 $db < src/App_Data/ReportData.sql
sqlite3 $db ".import --csv tests/rows.csv ReportData"
./start.sh & pid=$!
trap 'kill $pid; wait; rm $db; [ -f $db.keep ] && mv $db.keep $db' EXIT
passed=0
failed=0
check()
{
    if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $1: got '$2', want '$3'"; fi
}
grid()
{
    echo $(curl -s $url | grep '<td>' | sed -E 's/<input [^>]*checked[^>]*>/on/; s/<input[^>]*>/off/; s/<[^>]+>/ /g')
}
toggle()
{
    curl -s -o /dev/null -w %{http_code} -H 'Content-Type: application/json' -d "{\"eid\": $1}" $url/UpdateIsData
}
for i in $(seq 120); do curl -sf -o /dev/null $url && break; sleep 1; done
check grid "$(grid)" "3 False off 2 False off 1 True on"
check "False to True" "$(toggle 2) $(grid)" "200 3 False off 2 True on 1 True on"
toggle 1 > /dev/null
check "True to False" "$(grid)" "3 False off 2 True on 1 False off"
check "unknown eid" "$(toggle 99) $(grid)" "200 3 False off 2 True on 1 False off"
sqlite3 $db "drop table ReportData"
check "failed toggle" "$(toggle 1)" 500
echo "$passed passed, $failed failed"
[ $failed = 0 ]
