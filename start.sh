#!/usr/bin/env bash
# Starts PostgreSQL (a private cluster on 127.0.0.1 holding TestDatabase) and the site behind
# nginx on 127.0.0.1:8080, then prints its address. `bash start.sh stop` stops all three.
set -e
cd "$(dirname "$0")"
site=$PWD/TelerikMvcApplication3
pg=/tmp/TelerikMvcApplication3-pg
bin=/usr/lib/postgresql/15/bin
if [ "$1" = stop ]; then
  nginx -p "$site/" -c nginx.conf -s stop || true
  pkill -f fastcgi-mono-server4 || true
  runuser -u postgres -- $bin/pg_ctl -D $pg -m fast stop || true
  exit
fi
if [ ! -d $pg ]; then
  install -d -o postgres $pg
  runuser -u postgres -- $bin/initdb -D $pg -A trust -U postgres > /dev/null
fi
runuser -u postgres -- $bin/pg_ctl -D $pg status > /dev/null ||
  runuser -u postgres -- $bin/pg_ctl -D $pg -w -l $pg/log -o "-c listen_addresses=127.0.0.1 -k $pg" start > /dev/null
if createdb -h 127.0.0.1 -U postgres TestDatabase 2> /dev/null; then
  psql -h 127.0.0.1 -U postgres -d TestDatabase -q -f TelerikMvcApplication3Models/src/TestDatabase.sql
fi
mkdir -p "$site/run"
nohup fastcgi-mono-server4 /applications=/:"$site/src" /socket=tcp:127.0.0.1:9000 > "$site/run/fastcgi.log" 2>&1 &
nginx -p "$site/" -c nginx.conf
until (echo > /dev/tcp/127.0.0.1/9000) 2> /dev/null; do sleep 1; done
echo "The site is at http://127.0.0.1:8080/"
