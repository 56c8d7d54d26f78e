#!/bin/bash
# The web site on http://localhost:8080/ with all that it needs: `./web.sh start` builds it and starts
# PostgreSQL, the SQL Server stand-in (stubs/SqlServer), fastcgi-mono-server4 and nginx; `./web.sh stop` stops them.
set -e
cd "$(dirname "$0")"
run=/tmp/SilverlightDailyReport
mkdir -p $run
case "$1" in
start)
    dotnet build -nologo -v q stubs/SqlServer
    dotnet build -nologo -v q SilverlightDailyReport.Web
    pg_ctlcluster 15 main start 2>/dev/null || true
    runuser -u postgres -- createuser "$(id -un)" 2>/dev/null || true
    runuser -u postgres -- createdb -O "$(id -un)" DRTest 2>/dev/null || true
    dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 "Host=/var/run/postgresql;Database=DRTest" \
        SilverlightDailyReport.Web/DRTest.sql > $run/sqlserver.log 2>&1 &
    echo $! > $run/sqlserver.pid
    (cd $run && exec fastcgi-mono-server4 /applications=/:"$OLDPWD/SilverlightDailyReport.Web" /socket=tcp:127.0.0.1:9000) > $run/fastcgi.log 2>&1 &
    echo $! > $run/fastcgi.pid
    nginx -p "$PWD/" -c nginx.conf
    for i in $(seq 120); do
        curl -sf -o /dev/null http://localhost:8080/Default.aspx && echo "web site on http://localhost:8080/" && exit 0
        sleep 1
    done
    echo "the web site did not answer; see $run" >&2
    exit 1
    ;;
stop)
    nginx -p "$PWD/" -c nginx.conf -s stop || true
    kill "$(cat $run/fastcgi.pid)" "$(cat $run/sqlserver.pid)" 2>/dev/null || true
    pg_ctlcluster 15 main stop || true
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
