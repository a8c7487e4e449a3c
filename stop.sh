#!/usr/bin/env bash
# Stops what ./start.sh started, by the pids it left in run/.
cd "$(dirname "$0")/run" 2>/dev/null || exit 0
for name in nginx fastcgi postgres; do
    [ -f $name.pid ] && kill "$(cat $name.pid)" 2>/dev/null
    rm -f $name.pid
done
exit 0
